/*
 * Supplies the merchant city list asynchronously and unwrapped, unlike
 * IOnlineMerchantCitiesService, which returns a RequestResult.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using LantaVo.Portable.Common;

namespace LantaVo.Portable.Merchants
{
    public interface IMerchantCitiesService
    {
        Task<IList<City>> GetMerchantCitiesAsync();
    }
}
