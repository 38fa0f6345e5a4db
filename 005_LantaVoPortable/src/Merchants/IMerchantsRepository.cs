/*
 * Caches merchant lists keyed by page number and city; Load returns one page inside a
 * RequestResult, and Clear takes only a city, so clearing works per city.
 */
using System.Collections.Generic;
using System.Dynamic;
using LantaVo.Portable.Common;
using LantaVo.Portable.Legacy;
using Newtonsoft.Json.Linq;

namespace LantaVo.Portable.Merchants
{
    public interface IMerchantsRepository
    {
        void Save(IList<Merchant> merchants, int pageNumber, City city);
        RequestResult<IList<Merchant>> Load(int pageNumber, City city);
        void Clear(City city);
    }
}
