/*
 * Builds query strings for a merchant API reached through IMagnoliaApiClient and runs them,
 * turning the response into DiscoverCityMerchants. The three query methods each return plain
 * key=value pairs joined with '&'. A caller passes one of those strings to
 * ExecuteSalesForceQueryAsync, which sends it through the injected client and maps the reply with
 * ToDiscoverCityMerchants.
 */
using System.Threading.Tasks;
using LantaVo.Portable.Api.Magnolia;
using LantaVo.Portable.Common;
using LantaVo.Portable.Models;
using LantaVo.Portable.Models.Discover;
using LantaVo.Portable.Utilities;

namespace LantaVo.Portable.Services.Merchants.Magnolia;

public class MagnoliaClient : IMerchantService
{
    private readonly IMagnoliaApiClient _magnoliaApiClient;
    public MagnoliaClient(IMagnoliaApiClient magnoliaApiClient)
    {
        _magnoliaApiClient = magnoliaApiClient;
    }

    public string GetQueryMerchantsForCity(DiscoverCity cityName, IGeolocation? location = null, string? unit = "km")
    {
        // Coordinates are appended only when a location is given, producing for example
        // "&latitude=48.1&longitude=11.5"; otherwise nothing is added.
        var geolocation = location != null ? "&latitude=" + location.Latitude + "&longitude=" + location.Longitude : string.Empty;
        // The city name is passed through RemoveAccents, while the country name is inserted
        // unchanged.
        return $"country={cityName.CountryName}&city={cityName.CityName.RemoveAccents()}{geolocation}";
    }

    public string GetQueryMerchantsForByLocation(IGeolocation location, string? unit = "km", double? searchRadius = 5)
    {
        // Invariant formatting writes a '.' decimal separator whatever the current culture; a null
        // radius yields "radius=".
        return System.FormattableString.Invariant($"latitude={location.Latitude}&longitude={location.Longitude}&radius={searchRadius}");
    }

    public string GetQueryMerchantsByIds(string[] ids, string? latitude = null, string? longitude = null, string? unit = "km")
    {
        // Ids are joined with '|', so ["a","b"] gives "salesforceId=a|b" and an empty array gives
        // "salesforceId=".
        return "salesforceId=" + string.Join('|', ids);
    }

    public async Task<DiscoverCityMerchants?> ExecuteSalesForceQueryAsync(string query)
    {
        var response = await _magnoliaApiClient.QueryMerchantsAsync(query);
        return response.ToDiscoverCityMerchants();
    }
}
