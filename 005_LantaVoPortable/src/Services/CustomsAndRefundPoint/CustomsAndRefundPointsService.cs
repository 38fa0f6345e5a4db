/*
 * Supplies customs desks and refund points, serving them from a local repository cache while it is
 * recent and otherwise refreshing them from a per-language static JSON file. A successful download
 * is parsed, its fetch time is written to preferences as ticks, and the result is saved to the
 * repository; GetLastFetchDate reads that time back to judge freshness on the next call. On
 * download or parse failure the error goes to tracking and the cached list, possibly stale or
 * null, is returned. GetCitiesAndAirportsAsync builds deduplicated city and airport search entries
 * from that list.
 */
using LantaVo.Portable.Api;
using LantaVo.Portable.Api.Exceptions;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Utilities;
using LantaVo.Portable.Interfaces;
using ApiConnectionFailureException = LantaVo.Portable.Api.ApiConnectionFailureException;

namespace LantaVo.Portable.Services.CustomsAndRefundPoint
{
    public class CustomsAndRefundPointsService 
        : ICustomsAndRefundPointsService
    {
        /// <summary>
        /// Filled with the current language code; for example "en" gives
        /// /en/customsrefunds/customsRefundPoints.json, so each language has its own file.
        /// </summary>
        private const string CountriesInfoStaticFilePathTemplate = "/{0}/customsrefunds/customsRefundPoints.json";
        private readonly ITrackingService _trackingService;
        private readonly ICustomsAndRefundPointsRepository _customsAndRefundPointsRepository;
        private readonly IStaticFileClient _staticFileClient;
        private readonly ICustomsAndRefundPointsReponseParser _customsAndRefundPointsReponseParser;
        private readonly IPreferencesService _preferencesService;
        private readonly IResourceService _resourceService;
        /// <summary>
        /// Decides which search entries count as duplicates in the Distinct calls of
        /// GetCitiesAndAirportsAsync.
        /// </summary>
        private readonly CustomsAndRefundPointSearchResultComparer _comparer = new CustomsAndRefundPointSearchResultComparer();
        private readonly ILog _logger;

        public CustomsAndRefundPointsService(
            ITrackingService trackingService,
            ICustomsAndRefundPointsRepository customsAndRefundPointsRepository,
            IStaticFileClient staticFileClient,
            ICustomsAndRefundPointsReponseParser customsAndRefundPointsReponseParser,
            IPreferencesService preferencesService,
            IResourceService resourceService, ILog logger)
        {
            _trackingService = trackingService;
            _customsAndRefundPointsRepository = customsAndRefundPointsRepository;
            _staticFileClient = staticFileClient;
            _customsAndRefundPointsReponseParser = customsAndRefundPointsReponseParser;
            _preferencesService = preferencesService;
            _resourceService = resourceService;
            _logger = logger;
        }

        public async Task<Models.RefundTracker.CustomsAndRefundPoints?> GetCustomsAndRefundPointsAsync()
        {
            var pointList = _customsAndRefundPointsRepository.GetCustomsAndRefundPoints();
            _logger.Log($"{nameof(GetCustomsAndRefundPointsAsync)} - pointList: {pointList}");

            var lastFetchDate = GetLastFetchDate();
            _logger.Log($"{nameof(GetCustomsAndRefundPointsAsync)} - lastFetchDate: {lastFetchDate}");
            // TimeSpan.Days truncates to whole days: a fetch 3 days 23 hours ago gives 3, which
            // still uses the cache if CACHE_INVALIDATION_IN_DAYS is 3. A recent timestamp is not
            // enough on its own, because the cached list must also exist.
            if (lastFetchDate != null && (DateTime.Now - (DateTime)lastFetchDate).Days <= ApiStaticConfiguration.CACHE_INVALIDATION_IN_DAYS && pointList != null)
            {
                return pointList;
            }

            var path = string.Format(CountriesInfoStaticFilePathTemplate, _resourceService.CurrentLanguageCode);
            _logger.Log("GetCustomsAndRefundPointsAsync - path: " + path);
            try
            {
                var fileResponse = await _staticFileClient.GetRequestAsync(path);
                // A non-success status skips saving and falls through to returning the cached
                // list.
                if (fileResponse.IsSuccessStatusCode)
                {
                    var response = await fileResponse.Content.ReadAsStringAsync();

                    var points = await _customsAndRefundPointsReponseParser.ParseCustomsAndRefundPointsAsync(response);
                    if (points != null)
                    {
                        // Stores local-time ticks as a string under the key that GetLastFetchDate
                        // parses back; this is only written when parsing produced a result.
                        _preferencesService.SaveDictionaryWithKey(SettingsKeys.CustomAndRefundPointSettings,
                            new Dictionary<string, string> { { SettingsKeys.CustomAndRefundPointSettingsLastFetch, DateTime.Now.Ticks.ToString() } });

                        _customsAndRefundPointsRepository.Save(points);
                        _logger.Log($"{nameof(GetCustomsAndRefundPointsAsync)} - points: {points}");
                        return points;
                    }
                    
                }
            }
            catch (ApiConnectionFailureException apiFailure)
            {
                _trackingService.TrackException(apiFailure);
            }
            catch (Exception globalexception)
            {
                _trackingService.TrackException(globalexception);
            }

            // Reached after any failure or unusable response, and returns whatever the repository
            // held, which may be stale or null.
            return pointList;
        }

        public async Task<IList<CustomsAndRefundPointSearchResult>?> GetCitiesAndAirportsAsync()
        {
            IList<CustomsAndRefundPointSearchResult>? citiesAndAirports = null;

            var points = await GetCustomsAndRefundPointsAsync();

            if (points != null)
            {
                // Refund points come first, then customs desks; OfType only widens each desk to
                // the shared base type so that both lists can be combined.
                var allPoints = new List<CustomsAndRefundPointBase>(points.RefundPoints.Concat(points.CustomsDesks.OfType<CustomsAndRefundPointBase>()));
                if (allPoints.HasItems())
                {
                    // Points without an airport code become city entries that use the city as
                    // LocationName, so several points in one city yield identical entries for
                    // Distinct to collapse.
                    var cities = allPoints.Where(p => string.IsNullOrWhiteSpace(p.AirportCode)).Select(p => new CustomsAndRefundPointSearchResult
                    {
                        City = p.City,
                        Country = p.Country,
                        CountryCode = p.CountryCode,
                        LocationName = p.City
                    }).Distinct(_comparer).ToList();
                    // Airport entries keep their own location name and airport code.
                    var airports = allPoints.Where(p => !string.IsNullOrWhiteSpace(p.AirportCode)).Select(p => new CustomsAndRefundPointSearchResult
                    {
                        City = p.City,
                        Country = p.Country,
                        CountryCode = p.CountryCode,
                        LocationName = p.LocationName,
                        AirportCode = p.AirportCode
                    }).Distinct(_comparer).ToList();
                    // Union is given no comparer, so it uses the default equality of
                    // CustomsAndRefundPointSearchResult rather than _comparer; cities are listed
                    // before airports.
                    citiesAndAirports = cities.Union(airports).ToList();
                }
            }

            // Null when no points could be obtained or when both lists were empty.
            return citiesAndAirports;
        }

        private DateTime? GetLastFetchDate()
        {
            var countryInfoSettings = _preferencesService.StringDictionaryForKey(SettingsKeys.CustomAndRefundPointSettings);
            if (countryInfoSettings != null && countryInfoSettings.ContainsKey(SettingsKeys.CustomAndRefundPointSettingsLastFetch))
            {
                // A non-numeric stored value makes Convert.ToInt64 throw; because this read runs
                // before the try block, the exception escapes GetCustomsAndRefundPointsAsync.
                return new DateTime(Convert.ToInt64(countryInfoSettings[SettingsKeys.CustomAndRefundPointSettingsLastFetch]));
            }

            return default(DateTime?);
        }
    }
}
