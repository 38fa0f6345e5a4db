using LantaVo.iOS.Views.More.GeoFence;

namespace LantaVo.iOS.Views.Discover.DiscoverGeoFence
{
    /// <summary>
    /// Row for one shop near a geofence: the same heading, distance and address layout as the
    /// customs and refund point rows.
    /// </summary>
    public class DiscoverMerchantGeoFenceLandingLocationCell : MoreCustomsRefundGeoFenceLandingLocationCell
    {
        public DiscoverMerchantGeoFenceLandingLocationCell() : base(nameof(DiscoverMerchantGeoFenceLandingLocationCell))
        {
        }
    }
}
