/*
 * Loads the city list, and the merchants of one city; the location is optional and defaults to
 * null.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using LantaVo.Portable.Common;
using LantaVo.Portable.Models.Discover;

namespace LantaVo.Portable.Discover.Services.Merchants
{
    public interface IDiscoverMerchantService
    {
        Task<IList<DiscoverCity>> GetCitiesAsync();

        Task<DiscoverCityMerchants> GetCityMerchantsAsync(DiscoverCity city, IGeoLocation currentLocation = null);
    }
}
