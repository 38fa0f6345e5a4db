/*
 * Finds one page of merchants for a city, given page number and size.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace LantaVo.Portable.Merchants
{
    public interface IMerchantsService
    {
        Task<IList<Merchant>> FindMerchantsAsync(int pageNumber, int pageSize, City city);
    }
}
