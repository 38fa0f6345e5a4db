using System.Collections.Generic;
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

        /// <summary>
        /// The coupons offered in the app's language; loaded once unless forceRefresh is set.
        /// </summary>
        Task<IList<Coupon>> GetCouponsAsync(bool forceRefresh);

        /// <summary>
        /// The merchants with the given ids, nearest first when a position is given.
        /// </summary>
        Task<DiscoverCityMerchants> GetCouponMerchantsAsync(string[] merchantIds, string latitude, string longitude);
    }
}
