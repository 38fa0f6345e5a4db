/*
 * Implements IMerchantService against Salesforce. The three query methods forward to a single
 * DiscoverSalesForceMerchantQueryBuilder held for the client's lifetime.
 * ExecuteSalesForceQueryAsync sends a finished query through ISalesForceApiClient. On success, it
 * parses the JSON records into DiscoverMerchant items; on any other status, it throws
 * UnexpectedApiResponseException with the status, the reason and the body.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using LantaVo.Portable.Api;
using LantaVo.Portable.Api.SalesForce;
using LantaVo.Portable.Api.SalesForce.Model;
using LantaVo.Portable.Common;
using LantaVo.Portable.Models.Discover;
using LantaVo.Portable.Services.Merchants.SalesForce.Queries;
using ISalesForceApiClient = LantaVo.Portable.Api.SalesForce.ISalesForceApiClient;

namespace LantaVo.Portable.Services.Merchants.SalesForce;

public class SalesForceClient(ISalesForceApiClient salesForceApiClient) : IMerchantService
{
    private readonly ISalesForceApiClient _salesForceApiClient = salesForceApiClient;
    private readonly DiscoverSalesForceMerchantQueryBuilder _discoverSalesForceMerchantQueryBuilder = new();

    public string GetQueryMerchantsForCity(DiscoverCity cityName, IGeolocation? location = null, string? unit = "km")
    {
        // Only the city name reaches the builder, so the country plays no part in the SOQL filter.
        return _discoverSalesForceMerchantQueryBuilder.GetMerchantsForCity(cityName.CityName, location, unit);
    }

    /// <summary>
    /// A null radius is replaced with NEARBY_RADIUS inside the builder.
    /// </summary>
    public string GetQueryMerchantsForByLocation(IGeolocation location, string? unit = "km", double? searchRadius = 5.0)
    {
        return _discoverSalesForceMerchantQueryBuilder.GetMerchantsForByLocation(location, unit!, searchRadius);
    }

    public string GetQueryMerchantsByIds(string[] ids, string? latitude = null, string? longitude = null, string? unit = "km")
    {
        return _discoverSalesForceMerchantQueryBuilder.GetMerchantsByIds(ids, latitude, longitude, unit);
    }

    /// <summary>
    /// Execute SalesForce query.
    /// </summary>
    public async Task<DiscoverCityMerchants?> ExecuteSalesForceQueryAsync(string query)
    {
        // The call cannot be cancelled, because CancellationToken.None is passed.
        var response = await _salesForceApiClient.QueryDataAsync(query, CancellationToken.None);

        if (response.IsSuccessStatusCode)
        {
            return await ParseDiscoverCityMerchantsAsync(await response.Content.ReadAsStringAsync());
        }

        // The body is read on failure so that the exception message carries the server's error
        // text.
        var responseContent = await response.Content.ReadAsStringAsync();
        throw new UnexpectedApiResponseException($"StatusCode: {response.StatusCode}, ReasonPhrase: {response.ReasonPhrase}, Message: {responseContent}");
    }

    public static Task<DiscoverCityMerchants?> ParseDiscoverCityMerchantsAsync(string responseContent)
    {
        // Deserialization runs on a thread-pool thread rather than the caller's thread.
        return Task.Run<DiscoverCityMerchants?>(() =>
        {
            var response = JsonConvert.DeserializeObject<SalesForceResponseRoot<SalesForceAccount>>(responseContent);

            return new DiscoverCityMerchants
            {
                Merchants = response!.Records.Select(m => new DiscoverMerchant
                {
                    SalesforceId = m.Attributes?.Url?.Split('/')?.Last(),
                    Address = [m.Street!, $"{m.PostalCode} {m.City}"],
                    BrandName = m.Brand?.Trim(),
                    Latitude = m.Latitude,
                    Longitude = m.Longitude,
                    MerchantName = m.StoreName?.Trim(),
                    Phone = m.Phone,
                    DistanceToOwnLocation = m.DistanceToOwnLocation,
                    TopBrands = m.TopBrands,
                }).ToList(),
            };
        });
    }
}
