/*
 * Fetches merchants live through Salesforce queries, and delegates the city list to the cached
 * static-file service. Coupons come from a static file and are kept in memory on this instance.
 * All queries pass through ExecuteSalesForceQueryAsync, which cancels any earlier query still
 * running, so a superseded call returns null instead of its result. CancelRunningRequests cancels
 * the current query the same way.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using LantaVo.Portable.Api;
using LantaVo.Portable.Common;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Models.Discover;
using LantaVo.Portable.Resources;
using Newtonsoft.Json;

namespace LantaVo.Portable.Discover.Services.Merchants
{
	public class DiscoverSalesForceMerchantService : IDiscoverSalesForceMerchantService
	{

		private ITrackingService _trackingService;
		private IDiscoverMerchantReponseParser _discoverMerchantReponseParser;

		private readonly IDiscoverMerchantService _discoverMerchantService;
		private readonly ISalesForceApiClient _salesForceApiClient;
		private readonly IDiscoverSalesForceMerchantQueryBuilder _discoverSalesForceMerchantQueryBuilder;

		/// <summary>
		/// Belongs to the most recent query. Each new query cancels it and replaces it.
		/// </summary>
		private CancellationTokenSource _requestCancellationTokenSource;

		private const string CouponsFilePath = "/content/{0}/coupons.json";
		private readonly IStaticFileClient _staticFileClient;
		private readonly IResourceService _resourceService;
		/// <summary>
		/// A separate builder used only to look up merchants by ID.
		/// </summary>
		private readonly LantaVo.Portable.Services.Merchants.SalesForce.Queries.DiscoverSalesForceMerchantQueryBuilder _merchantsByIdsQueryBuilder = new();
		/// <summary>
		/// Null until the first successful load, after which it is reused unless a refresh is
		/// forced.
		/// </summary>
		private IList<Coupon> _coupons;

		public DiscoverSalesForceMerchantService(ITrackingService trackingService,
			IDiscoverMerchantService discoverMerchantService,
			IDiscoverMerchantReponseParser discoverMerchantReponseParser,
			ISalesForceApiClient salesForceApiClient,
			IDiscoverSalesForceMerchantQueryBuilder discoverSalesForceMerchantQueryBuilder,
			IStaticFileClient staticFileClient,
			IResourceService resourceService)
		{
			_staticFileClient = staticFileClient;
			_resourceService = resourceService;
			_trackingService = trackingService;
			_discoverMerchantService = discoverMerchantService;
			_salesForceApiClient = salesForceApiClient;
			_discoverSalesForceMerchantQueryBuilder = discoverSalesForceMerchantQueryBuilder;
			_discoverMerchantReponseParser = discoverMerchantReponseParser;
		}

		public async Task<IList<DiscoverCity>> GetCitiesAsync()
		{
			return await _discoverMerchantService.GetCitiesAsync();
		}

		public async Task<DiscoverCityMerchants> GetCityMerchantsAsync(DiscoverCity city, IGeoLocation currentLocation = null)
		{
			// Merchants fetched here are not written to the local repository.
			var query = _discoverSalesForceMerchantQueryBuilder.GetMerchantsForCity(city.CityName, currentLocation);

			DiscoverCityMerchants discoverCityMerchants = await ExecuteSalesForceQueryAsync(query);

			if (discoverCityMerchants != null)
			{
				// Stamps the requested city onto the result, so its CountryCode and City match
				// what the file repository uses as its key.
				discoverCityMerchants.City = city.CityName;
				discoverCityMerchants.Country = city.CountryName;
				discoverCityMerchants.CountryCode = city.CountryCode;
			}

			return discoverCityMerchants;
		}

		public async Task<IList<Coupon>> GetCouponsAsync(bool forceRefresh)
		{
			// The cache is not keyed by language, so a language change keeps the old list until
			// forceRefresh is passed.
			if (_coupons != null && !forceRefresh)
				return _coupons;

			var response = await _staticFileClient.GetRequestAsync(string.Format(CouponsFilePath, _resourceService.CurrentLanguageCode));
			// Unlike the city and merchant methods, a failed status throws here instead of
			// returning null.
			if (!response.IsSuccessStatusCode)
				throw new UnexpectedApiResponseException($"Coupons: {response.StatusCode}");

			_coupons = JsonConvert.DeserializeObject<List<Coupon>>(await response.Content.ReadAsStringAsync());
			return _coupons;
		}

		public async Task<DiscoverCityMerchants> GetCouponMerchantsAsync(string[] merchantIds, string latitude, string longitude)
		{
			var query = _merchantsByIdsQueryBuilder.GetMerchantsByIds(merchantIds, latitude, longitude);
			// An empty query means there is nothing to look up, so null is returned without a
			// request.
			return string.IsNullOrEmpty(query) ? null : await ExecuteSalesForceQueryAsync(query);
		}

		private async Task<DiscoverCityMerchants> ExecuteSalesForceQueryAsync(string query)
		{
			// Cancelling the previous token makes that caller discard its response at the
			// IsCancellationRequested check.
			_requestCancellationTokenSource?.Cancel();
			_requestCancellationTokenSource = new CancellationTokenSource();
			CancellationToken cancellationToken = _requestCancellationTokenSource.Token;

			var httpResponseMessage = await _salesForceApiClient.QueryDataAsync(query, cancellationToken);

			// A response to a cancelled query is ignored, and the method returns null.
			if (!cancellationToken.IsCancellationRequested)
			{
				if (httpResponseMessage.IsSuccessStatusCode)
				{
					var content = await httpResponseMessage.Content.ReadAsStringAsync();
					DiscoverCityMerchants discoverCityMerchants = await _discoverMerchantReponseParser.ParseDiscoverCityMerchantsAsync(content);

					if (discoverCityMerchants != null)
					{
						return discoverCityMerchants;
					}
				}
				else
				{
					// The error body is logged with the status and reason, and then thrown, so
					// callers get an exception rather than null.
					string content = await httpResponseMessage.Content.ReadAsStringAsync();

					string tracking =
										$"StatusCode: {httpResponseMessage.StatusCode}, ReasonPhrase: {httpResponseMessage.ReasonPhrase}, Message: {content}";
					_trackingService.TrackApiResponse("SalesForceApi", tracking);
					throw new UnexpectedApiResponseException(tracking);
				}
			}
			// Also reached when the parser returns null for a successful response.
			return null;
		}

		public void CancelRunningRequests()
		{
			_requestCancellationTokenSource?.Cancel();

		}

		public async Task<DiscoverCityMerchants> GetNearbyMerchantsAsync(IGeoLocation geoLocation)
		{
			// A radius above 10 is divided by 1000 (2500 becomes 2.5), and a radius of 10 or less
			// uses NEARBY_RADIUS. A missing radius uses the builder's default of the same value.
			var query = geoLocation?.Radius != null
					? _discoverSalesForceMerchantQueryBuilder.GetMerchantsForByLocation(geoLocation, searchRadius: geoLocation.Radius > 10 ? geoLocation.Radius / 1000 : DiscoverSalesForceMerchantQueryBuilder.NEARBY_RADIUS)
					: _discoverSalesForceMerchantQueryBuilder.GetMerchantsForByLocation(geoLocation);

			return await ExecuteSalesForceQueryAsync(query);
		}
	}
}
