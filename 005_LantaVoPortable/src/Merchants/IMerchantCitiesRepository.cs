/*
 * Stores merchant cities; reads come back wrapped in RequestResult rather than as a bare list.
 */
using System.Collections.Generic;
using LantaVo.Portable.Legacy;

namespace LantaVo.Portable.Merchants
{
    public interface IMerchantCitiesRepository
    {
        void Save(IList<City> cities);
        RequestResult<IList<City>> GetMerchantCities();
    }
}
