/*
 * Fetches merchant cities asynchronously, returning a RequestResult wrapper instead of the plain
 * list IMerchantCitiesService gives.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using LantaVo.Portable.Common;
using LantaVo.Portable.Legacy;

namespace LantaVo.Portable.Merchants
{
    public interface IOnlineMerchantCitiesService
    {
        Task<RequestResult<IList<City>>> GetMerchantCitiesAsync();
    }
}
