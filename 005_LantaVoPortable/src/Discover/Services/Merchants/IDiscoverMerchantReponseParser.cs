/*
 * Turns a raw response body string, not the HTTP message, into a list of cities or into one city's
 * merchants, asynchronously.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using LantaVo.Portable.Models.Discover;

namespace LantaVo.Portable.Discover.Services.Merchants
{
    public interface IDiscoverMerchantReponseParser
    {
        Task<List<DiscoverCity>> ParseDiscoverCitiesAsync(string responseContent);
        Task<DiscoverCityMerchants> ParseDiscoverCityMerchantsAsync(string responseContent);
    }
}
