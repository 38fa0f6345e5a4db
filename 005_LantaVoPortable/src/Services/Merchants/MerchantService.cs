/*
 * Routes merchant query building and query execution to one of two back-end clients. The client is
 * picked once, in the constructor, from the merchant client setting in the local cache.
 * MerchantService forwards every call unchanged to that client and adds only the default distance
 * unit and nearby radius.
 */
using System;
using System.Threading.Tasks;
using LantaVo.Portable.Api.Magnolia;
using LantaVo.Portable.Api.SalesForce;
using LantaVo.Portable.Common;
using LantaVo.Portable.Models.Discover;
using LantaVo.Portable.Services.Merchants.Magnolia;
using LantaVo.Portable.Services.Merchants.SalesForce;
using LantaVo.Portable.Storage;

namespace LantaVo.Portable.Services.Merchants
{
    public class MerchantService : IMerchantService
    {
        /// <summary>
        /// Default unit passed to the client when a caller omits the unit argument.
        /// </summary>
        private const string DefaultDistanceUnit = "km";
        /// <summary>
        /// Default search radius for location queries. It is typed int but widened to the double?
        /// parameter.
        /// </summary>
        private const int DefaultNearbyRadius = 5;

        private readonly IMerchantService _merchantServiceClient;

        /// <summary>
        /// The builder receives both API clients, but only the one matching the cached setting is
        /// wrapped and kept.
        /// </summary>
        public MerchantService(ILocalCache localCache, IMagnoliaApiClient magnoliaApiClient, ISalesForceApiClient salesForceApiClient)
        {
            var builder = new MerchantServiceClientBuilder(magnoliaApiClient, salesForceApiClient);
            // The null-conditional chain makes a missing cache, settings object or merchants
            // section yield null, which selects the SalesForce client.
            _merchantServiceClient = builder.Build(localCache?.AppSettings?.Merchants?.Client);
        }

        public string GetQueryMerchantsForCity(DiscoverCity city, IGeolocation location = null, string unit = DefaultDistanceUnit)
        {
            return _merchantServiceClient.GetQueryMerchantsForCity(city, location, unit);
        }

        public string GetQueryMerchantsForByLocation(IGeolocation location, string unit = DefaultDistanceUnit, double? searchRadius = DefaultNearbyRadius)
        {
            return _merchantServiceClient.GetQueryMerchantsForByLocation(location, unit, searchRadius);
        }

        public string GetQueryMerchantsByIds(string[] ids, string latitude = null, string longitude = null, string unit = DefaultDistanceUnit)
        {
            return _merchantServiceClient.GetQueryMerchantsByIds(ids, latitude, longitude, unit);
        }

        /// <summary>
        /// Forwarded to whichever client was built, including the Magnolia one.
        /// </summary>
        public Task<DiscoverCityMerchants> ExecuteSalesForceQueryAsync(string query)
        {
            return _merchantServiceClient.ExecuteSalesForceQueryAsync(query);
        }
    }

    /// <summary>
    /// Turns a client name into an IMerchantService wrapping the matching API client.
    /// </summary>
    public class MerchantServiceClientBuilder
    {
        private readonly IMagnoliaApiClient _magnoliaApiClient;
        private readonly ISalesForceApiClient _salesForceApiClient;

        public MerchantServiceClientBuilder(IMagnoliaApiClient magnoliaApiClient, ISalesForceApiClient salesForceApiClient)
        {
            _magnoliaApiClient = magnoliaApiClient;
            _salesForceApiClient = salesForceApiClient;
        }

        public IMerchantService Build(string merchantClient)
        {
            // The match is case-insensitive only on "magnolia". Null, an empty string or any other
            // name, such as "Salesforce", falls through to SalesForceClient. The cast gives the
            // conditional operator a common result type.
            return merchantClient?.ToLower() == "magnolia"
                ? (IMerchantService)new MagnoliaClient(_magnoliaApiClient)
                : new SalesForceClient(_salesForceApiClient);
        }
    }
}
