/*
 * Same paged merchant lookup as IMerchantsService, but the list comes wrapped in a RequestResult,
 * the same shape IMerchantsRepository.Load returns.
 */
using System.Threading.Tasks;
using LantaVo.Portable.Common;
using LantaVo.Portable.Legacy;

namespace LantaVo.Portable.Merchants
{
    public interface IOnlineMerchantsService
    {
        Task<RequestResult<System.Collections.Generic.IList<Merchant>>> FindMerchantsAsync(int pageNumber, int pageSize, City city);
    }
}
