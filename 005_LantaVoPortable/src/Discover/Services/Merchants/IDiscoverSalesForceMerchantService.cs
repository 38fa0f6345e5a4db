using System.Threading.Tasks;
using LantaVo.Portable.Common;
using LantaVo.Portable.Models.Discover;

namespace LantaVo.Portable.Discover.Services.Merchants
{
    public interface IDiscoverSalesForceMerchantService : IDiscoverMerchantService
    {
        /// <summary>
        /// Abandons any merchant queries still in flight.
        /// </summary>
        void CancelRunningRequests();

        Task<DiscoverCityMerchants> GetNearbyMerchantsAsync(IGeoLocation geoLocation);
    }
}
