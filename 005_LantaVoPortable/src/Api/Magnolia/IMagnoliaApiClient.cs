/*
 * Merchants are found by a free query string. Top destinations take an optional language that
 * defaults to null.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using LantaVo.Portable.Api.Magnolia.Model;
using LantaVo.Portable.Models.Common;

namespace LantaVo.Portable.Api.Magnolia
{
    public interface IMagnoliaApiClient
    {
        Task<IEnumerable<MerchantResponse>> QueryMerchantsAsync(string queryString);

        Task<IEnumerable<TopDestination>> GetTopDestinations(string? language = null);
    }
}
