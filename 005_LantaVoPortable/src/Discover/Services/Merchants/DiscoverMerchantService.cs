/*
 * Serves the city list and each city's merchants from a local repository, and refetches from the
 * static file server when the stored copy is missing or older than the cache limit. Each fetch
 * time is stored as ticks in one shared preferences dictionary: one key covers the city list and
 * one key covers each city. After a successful fetch and parse, the new time is recorded, the data
 * is saved to the repository and the fresh data is returned. After a failed request, a non-success
 * status or a null parse, the failure is logged where it threw, and the cached copy is returned
 * (it may be null).
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using LantaVo.Portable.Api;
using LantaVo.Portable.Common;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.Models.Discover;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Utilities;

namespace LantaVo.Portable.Discover.Services.Merchants
{
	public class DiscoverMerchantService : IDiscoverMerchantService
	{
		/// <summary>
		/// {0} is the current language code.
		/// </summary>
		private const string CitiesStaticFilePathTemplate = "/content/{0}/merchants_cities.json";
		/// <summary>
		/// {0} is the language code, {1} the city's country code and {2} its city name.
		/// </summary>
		private const string CityMerchantsStaticFilePathTemplate = "/{0}/merchants/merchants_{1}_{2}.json";

		private readonly ITrackingService _trackingService;
        private readonly IDiscoverMerchantsRepository _discoverMerchantsRepository;
        private readonly IStaticFileClient _staticFileClient;
        private readonly IDiscoverMerchantReponseParser _discoverMerchantReponseParser;
        private readonly IPreferencesService _preferencesService;
        private readonly IResourceService _resourceService;
        private readonly CustomsAndRefundPointSearchResultComparer _comparer = new CustomsAndRefundPointSearchResultComparer();

        public DiscoverMerchantService(ITrackingService trackingService,
            IDiscoverMerchantsRepository discoverMerchantsRepository,
            IStaticFileClient staticFileClient,
            IDiscoverMerchantReponseParser discoverMerchantReponseParser,
            IPreferencesService preferencesService,
            IResourceService resourceService)
		{
			_trackingService = trackingService;
            _discoverMerchantsRepository = discoverMerchantsRepository;
            _staticFileClient = staticFileClient;
            _discoverMerchantReponseParser = discoverMerchantReponseParser;
            _preferencesService = preferencesService;
            _resourceService = resourceService;
		}

        public async Task<IList<DiscoverCity>> GetCitiesAsync()
        {
            // Both values are read before the staleness test, so the cached list is on hand as the
            // fallback. A stored tick value that is not numeric makes Convert.ToInt64 throw here,
            // outside the try block.
            var lastFetchDate = GetCitiesLastFetchDate();
            var cities = _discoverMerchantsRepository.GetCities();

            // TimeSpan.Days truncates, so 3 days 23 hours counts as 3, and a refetch starts only
            // once the whole-day count exceeds the limit. A fresh timestamp with an empty or null
            // cached list also triggers a fetch.
            if (!lastFetchDate.HasValue || ((DateTime.Now - lastFetchDate.Value).Days > ApiStaticConfiguration.CACHE_INVALIDATION_IN_DAYS) || 
                !cities.HasItems())
            {
				// The URL depends on the current language, but the cached list and its timestamp
				// are not keyed by language. A language change alone does not trigger a refetch.
				string url = string.Format(CitiesStaticFilePathTemplate, _resourceService.CurrentLanguageCode);

                try
                {
                    var response = await _staticFileClient.GetRequestAsync(url);
                    if (response.IsSuccessStatusCode)
                    {
                        var content = await response.Content.ReadAsStringAsync();
                        var fetchedCites = await _discoverMerchantReponseParser.ParseDiscoverCitiesAsync(content);
                        // A null parse result leaves the timestamp untouched and falls through to
                        // the cached list.
                        if (fetchedCites != null)
                        {
                            // Read-modify-write of the whole settings dictionary keeps the
                            // per-city timestamps stored under the same preferences key.
                            var settings = _preferencesService.StringDictionaryForKey(SettingsKeys.DiscoverMerchantsSettings) ?? new Dictionary<string, string>();
                            // The local DateTime.Now is stored as ticks, and
                            // GetCitiesLastFetchDate reads it back with new DateTime(ticks).
                            settings.AddOrUpdate(SettingsKeys.DiscoverMerchantsSettingsCitiesLastFetch, DateTime.Now.Ticks.ToString());
                            _preferencesService.SaveDictionaryWithKey(SettingsKeys.DiscoverMerchantsSettings, settings);
                            _discoverMerchantsRepository.Save(fetchedCites);
                            return fetchedCites;
                        }
                    }
                }
                catch (ApiConnectionFailureException exc)
                {
                    _trackingService.TrackException(string.Format("Static file server connection failure (DiscoverMerchantService.GetCitiesAsync): {0}", exc.Message), false, exc);
                }
                catch (Exception exc)
                {
                    _trackingService.TrackException(string.Format("Unexpected static file server response (DiscoverMerchantService.GetCitiesAsync): ({0})", exc.Message), false, exc);
                }
            }

			// Null when nothing has been saved yet and the fetch did not succeed.
			return cities;
        }

		public async Task<DiscoverCityMerchants> GetCityMerchantsAsync(DiscoverCity city, IGeoLocation currentLocation = null)
		{
			// Unlike the city list, only a missing (null) cached entry forces a fetch here; an
			// entry with no merchants counts as cached.
			DiscoverCityMerchants merchantsForCity = _discoverMerchantsRepository.GetCityMerchants(city);
			var lastFetchDate = GetCityMerchantsLastFetchDate(city);

			if (!lastFetchDate.HasValue || ((DateTime.Now - lastFetchDate.Value).Days > ApiStaticConfiguration.CACHE_INVALIDATION_IN_DAYS) ||
				merchantsForCity == null)
			{
				// Country code and city name go into the path as given, unescaped.
				string url = string.Format(CityMerchantsStaticFilePathTemplate, _resourceService.CurrentLanguageCode, city.CountryCode, city.CityName);

				try
				{
					var response = await _staticFileClient.GetRequestAsync(url);
					if (response.IsSuccessStatusCode)
					{
						var content = await response.Content.ReadAsStringAsync();
						DiscoverCityMerchants fetchedMerchants = await _discoverMerchantReponseParser.ParseDiscoverCityMerchantsAsync(content);
						if (fetchedMerchants != null)
						{
							var settings = _preferencesService.StringDictionaryForKey(SettingsKeys.DiscoverMerchantsSettings) ?? new Dictionary<string, string>();
							// The same key that GetCityMerchantsLastFetchDate reads, so a later
							// call sees this fetch as fresh.
							string setting = GetCityMerchantsSettingKey(city);
							settings.AddOrUpdate(setting, DateTime.Now.Ticks.ToString());
							_preferencesService.SaveDictionaryWithKey(SettingsKeys.DiscoverMerchantsSettings, settings);
							_discoverMerchantsRepository.Save(fetchedMerchants);
							return fetchedMerchants;
						}
					}
				}
				catch (ApiConnectionFailureException exc)
				{
					_trackingService.TrackException(string.Format("Static file server connection failure (DiscoverMerchantService.GetCityMerchantsAsync): {0}", exc.Message), false, exc);
				}
				catch (Exception exc)
				{
					_trackingService.TrackException(string.Format("Unexpected static file server response (DiscoverMerchantService.GetCityMerchantsAsync): ({0})", exc.Message), false, exc);
				}
			}

			// The cached entry, which is null when the city was never stored and the fetch failed.
			return merchantsForCity;
		}

		#region Private methods

        /// <summary>
        /// Returns the stored city-list fetch time, or null when no timestamp key exists yet.
        /// </summary>
        private DateTime? GetCitiesLastFetchDate()
        {
            var settings = _preferencesService.StringDictionaryForKey(SettingsKeys.DiscoverMerchantsSettings) ?? new Dictionary<string, string>();

            if (settings != null && settings.ContainsKey(SettingsKeys.DiscoverMerchantsSettingsCitiesLastFetch))
            {
                return new DateTime(Convert.ToInt64(settings[SettingsKeys.DiscoverMerchantsSettingsCitiesLastFetch]));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Per-city version of the same lookup, keyed through GetCityMerchantsSettingKey.
        /// </summary>
        private DateTime? GetCityMerchantsLastFetchDate(DiscoverCity city)
        {
            var settings = _preferencesService.StringDictionaryForKey(SettingsKeys.DiscoverMerchantsSettings) ?? new Dictionary<string, string>();
			string setting = GetCityMerchantsSettingKey(city);
            if (settings != null && settings.ContainsKey(setting))
            {
                return new DateTime(Convert.ToInt64(settings[setting]));
            }
            else
            {
                return null;
            }
        }

		/// <summary>
		/// Fills the SettingsKeys template with country code and city name. Reads and writes both
		/// build the key this way, so a stored timestamp is only found for the same pair.
		/// </summary>
		private string GetCityMerchantsSettingKey(DiscoverCity city)
		{
			return string.Format(SettingsKeys.DiscoverMerchantsSettingsCityMerchantsLastFetchTemplate, city.CountryCode, city.CityName);
		}
		#endregion
	}
}
