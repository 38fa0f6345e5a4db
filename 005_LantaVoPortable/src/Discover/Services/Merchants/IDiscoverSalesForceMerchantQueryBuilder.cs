/*
 * Builds query text for merchants in a named city or around a position; distances default to km
 * and the search radius defaults to 5.
 */
using LantaVo.Portable.Common;

namespace LantaVo.Portable.Discover.Services.Merchants
{
    public interface IDiscoverSalesForceMerchantQueryBuilder
    {
        string GetMerchantsForCity(string cityName, IGeoLocation location = null, string unit = "km");

        string GetMerchantsForByLocation(IGeoLocation location, string unit = "km", double? searchRadius = 5);
    }
}
