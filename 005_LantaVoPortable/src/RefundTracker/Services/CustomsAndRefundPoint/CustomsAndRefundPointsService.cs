/*
 * Supplies customs and refund points, refreshing them from the static file server when the cached
 * copy is missing or too old. It also derives a list of searchable cities and airports from them.
 * The repository holds the cached data, the preferences service holds the last fetch time as
 * ticks, and the parser converts the downloaded JSON. Any failure while refreshing is tracked, and
 * the cached copy, possibly null, is returned instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using LantaVo.Portable.Api;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Utilities;

namespace LantaVo.Portable.RefundTracker.Services.CustomsAndRefundPoint
{
	public class CustomsAndRefundPointsService : ICustomsAndRefundPointsService
	{
		private const string CountriesInfoStaticFilePathTemplate = "/{0}/customsrefunds/customsRefundPoints.json";

		private readonly ITrackingService _trackingService;
		private readonly ICustomsAndRefundPointsRepository _customsAndRefundPointsRepository;
		private readonly IStaticFileClient _staticFileClient;
		private readonly ICustomsAndRefundPointsReponseParser _customsAndRefundPointsReponseParser;
		private readonly IPreferencesService _preferencesService;
		private readonly IResourceService _resourceService;
		private readonly CustomsAndRefundPointSearchResultComparer _comparer = new CustomsAndRefundPointSearchResultComparer();

		public CustomsAndRefundPointsService(ITrackingService trackingService,
				ICustomsAndRefundPointsRepository customsAndRefundPointsRepository,
				IStaticFileClient staticFileClient,
				ICustomsAndRefundPointsReponseParser customsAndRefundPointsReponseParser,
				IPreferencesService preferencesService,
				IResourceService resourceService)
		{
			_trackingService = trackingService;
			_customsAndRefundPointsRepository = customsAndRefundPointsRepository;
			_staticFileClient = staticFileClient;
			_customsAndRefundPointsReponseParser = customsAndRefundPointsReponseParser;
			_preferencesService = preferencesService;
			_resourceService = resourceService;
		}

		/// <summary>
		/// Returns a list of customs and refunds points. Tries to fetch from server otherwise it uses a cache.
		/// </summary>
		/// <returns>CustomsAndRefundPointList model</returns>
		public async Task<Models.RefundTracker.CustomsAndRefundPoints> GetCustomsAndRefundPointsAsync()
		{
			var pointList = _customsAndRefundPointsRepository.GetCustomsAndRefundPoints();
			var lastFetch = GetLastFetchDate();

			// A refresh runs when no fetch time is stored, when no cached data exists, or when the
			// whole days since the last fetch exceed CACHE_INVALIDATION_IN_DAYS. TimeSpan.Days
			// truncates, so a gap of 3 days 20 hours counts as 3.
			if (!lastFetch.HasValue || ((DateTime.Now - lastFetch.Value).Days > ApiStaticConfiguration.CACHE_INVALIDATION_IN_DAYS || pointList == null))
			{
				// The language code picks the server folder: code de gives
				// /de/customsrefunds/customsRefundPoints.json.
				var staticFilePath = string.Format(CountriesInfoStaticFilePathTemplate, _resourceService.CurrentLanguageCode);

				try
				{
					var response = await _staticFileClient.GetRequestAsync(staticFilePath);
					if (response.IsSuccessStatusCode)
					{
						var responseCpontent = await response.Content.ReadAsStringAsync();
						var items = await _customsAndRefundPointsReponseParser.ParseCustomsAndRefundPointsAsync(responseCpontent);

						if (items != null)
						{
							// The fetch time is stored before the data is saved. It is written as
							// local-time ticks in a string, which is the form GetLastFetchDate
							// parses.
							_preferencesService.SaveDictionaryWithKey(SettingsKeys.CustomAndRefundPointSettings, new Dictionary<string, string>
							{
								{SettingsKeys.CustomAndRefundPointSettingsLastFetch, DateTime.Now.Ticks.ToString()}
							});

							_customsAndRefundPointsRepository.Save(items);

							return items;
						}
					}
				}
				catch (ApiConnectionFailureException ex)
				{
					// error connecting to static file server
					_trackingService.TrackException(string.Format("Static file server connection failure (CustomsAndRefundPointsService.GetCustomsAndRefundPointsAsync): {0}", ex.Message), false, ex);
				}
				catch (Exception ex)
				{
					// server sent invalid data
					_trackingService.TrackException(string.Format("Unexpected static file server response (CustomsAndRefundPointsService.GetCustomsAndRefundPointsAsync): ({0})", ex.Message), false, ex);
				}
			}

			// Reached on a non-success status, a null parse result or a caught exception, and
			// returns the previously cached points, which may be null.
			return pointList;
		}

		public async Task<IList<CustomsAndRefundPointSearchResult>> GetCitiesAndAirportsAsync()
		{
			List<CustomsAndRefundPointSearchResult> citiesAndAirports = null;
			var points = await GetCustomsAndRefundPointsAsync();

			if (points != null)
			{
				// Refund points and customs desks are merged into one list of the base type. The
				// result stays null when there are no points or the merged list has no items.
				var allDests = points.RefundPoints.Concat(points.CustomsDesks.OfType<CustomsAndRefundPointBase>()).ToList();

				if (allDests.HasItems())
				{
					// Places without an airport code become city entries whose LocationName is the
					// city, and places with one become airport entries. Each group is deduplicated
					// with the search-result comparer, and Union then joins the two groups using
					// the type's own equality, not the comparer.
					var cities = allDests
						.Where(p => string.IsNullOrWhiteSpace(p.AirportCode))
						.Select(p => new CustomsAndRefundPointSearchResult
						{
							City = p.City,
							Country = p.Country,
							CountryCode = p.CountryCode,
							LocationName = p.City
						}).Distinct(_comparer).ToList();

					var airports = allDests
						.Where(p => !string.IsNullOrWhiteSpace(p.AirportCode))
						.Select(p => new CustomsAndRefundPointSearchResult
						{
							City = p.City,
							Country = p.Country,
							CountryCode = p.CountryCode,
							LocationName = p.LocationName,
							AirportCode = p.AirportCode
						}).Distinct(_comparer).ToList();

					citiesAndAirports = cities.Union(airports).ToList();
				}
			}

			return citiesAndAirports;
		}

		private DateTime? GetLastFetchDate()
		{
			var settings = _preferencesService.StringDictionaryForKey(SettingsKeys.CustomAndRefundPointSettings);

			if (settings != null && settings.ContainsKey(SettingsKeys.CustomAndRefundPointSettingsLastFetch))
			{
				// The stored value is parsed as ticks, and text that is not a number makes
				// Convert.ToInt64 throw. Because this call sits outside the try block, that
				// exception leaves GetCustomsAndRefundPointsAsync.
				return new DateTime(Convert.ToInt64(settings[SettingsKeys.CustomAndRefundPointSettingsLastFetch]));
			}

			return null;
		}
	}
}
