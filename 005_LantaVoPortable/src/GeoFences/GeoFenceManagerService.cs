/*
 * Keeps device geofences in step with a per-language list of fence definitions, fetched as JSON
 * from the static file server and cached through the geofence repository and preferences.
 * GetGeoFenceInfosAsync serves the cached list until it ages out or a refresh is forced.
 * RegisterGeoFencesAsync calls it, drops non-store fences in the traveller's country of residence,
 * and registers with the platform only the fences not already recorded as registered. When a fence
 * is entered, GeoFenceEntered decides whether to show a local notification from a per-fence
 * last-notified date and, for customs and refund fences, from pending transactions. Fetch and
 * notification times are stored as tick strings in preference dictionaries.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Collections.Generic;
using LantaVo.Portable.Api;
using LantaVo.Portable.Common;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.RefundTracker.Services;
using LantaVo.Portable.RefundTracker.Services.DataModel;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Utilities;

namespace LantaVo.Portable.GeoFences
{
    public class GeoFenceManagerService : IGeoFenceManagerService
    {
        /// <summary>
        /// The {0} slot takes the current language code, giving for example
        /// /content/en/geoFences1.json when the code is "en".
        /// </summary>
        const string GeoFencesStaticFilePathTemplate = "/content/{0}/geoFences1.json";

        readonly ITrackingService _trackingService;
        readonly IGeoFencePlatformService _geoFencePlatformService;
        readonly IGeoFenceRepository _geoFenceRepository;
        readonly IPreferencesService _preferencesService;
        readonly IStaticFileClient _staticFileClient;
        readonly IImageCachingService _imageCachingService;
        readonly ITravellerCache _travellerCache;
        readonly IPlatformService _platformServices;
        readonly ITransactionsRepository _transactionsRepository;
        readonly IResourceService _resourceService;

        /// <summary>
        /// In-memory list used by GeoFenceEntered. It is filled by RegisterGeoFencesAsync or lazily
        /// on the first entered event, and it is the instance from which country-of-residence
        /// fences are removed.
        /// </summary>
        IList<GeoFenceInfo> _availableGeoFences;

        public GeoFenceManagerService(ITrackingService trackingService, IGeoFencePlatformService geoFencePlatformService, IGeoFenceRepository geoFenceRepository, IPreferencesService preferencesService, IStaticFileClient staticFileClient, IImageCachingService imageCachingService, ITravellerCache travellerCache, IPlatformService platformServices, ITransactionsRepository transactionsRepository, IResourceService resourceService)
        {
            _trackingService = trackingService;
            _geoFencePlatformService = geoFencePlatformService;
            _geoFenceRepository = geoFenceRepository;
            _preferencesService = preferencesService;
            _staticFileClient = staticFileClient;
            _imageCachingService = imageCachingService;
            _travellerCache = travellerCache;
            _platformServices = platformServices;
            _transactionsRepository = transactionsRepository;
            _resourceService = resourceService;
        }

        public async Task<IList<GeoFenceInfo>> GetGeoFenceInfosAsync(bool forceUpdate = false)
        {
            // The repository call reads the cached list from its file synchronously. That list is
            // the result whenever the fetch below is skipped, fails or yields nothing.
            var availableGeoFences = _geoFenceRepository.GetGeoFenceInfosAsync();
            var geoFencesLastFetchDate = GetGeoFenceInfosLastFetchDate();

            // The cache is used only when a fetch date exists, the cache holds items and no
            // refresh is forced. TimeSpan.Days truncates, so a fetch 2 days 23 hours ago counts as
            // 2 days, and the comparison with CACHE_INVALIDATION_IN_DAYS is inclusive.
            if (geoFencesLastFetchDate != null && (DateTime.Now - (DateTime)geoFencesLastFetchDate).Days <= ApiStaticConfiguration.CACHE_INVALIDATION_IN_DAYS && availableGeoFences.HasItems() && !forceUpdate)
            {
				return availableGeoFences;
            }

            var fileName = string.Format(GeoFencesStaticFilePathTemplate, _resourceService.CurrentLanguageCode);
            try
            {
                var response = await _staticFileClient.GetRequestAsync(fileName);
                // A non-success status is not treated as an error: control falls through to return
                // the cached list, and nothing is tracked.
                if (response.IsSuccessStatusCode)
                {
                    var content = await response.Content.ReadAsStringAsync();

                    var newGeoFences = JsonConvert.DeserializeObject<List<GeoFenceInfo>>(content);
                    if (newGeoFences != null)
                    {
                        // The fetch time is written into the settings dictionary, keeping its
                        // other entries, before the Id filter runs. A download whose fences all
                        // have Id 0 therefore still resets the cache age and leaves an empty saved
                        // list.
                        var geoFencesSettings = _preferencesService.StringDictionaryForKey(SettingsKeys.GeoFenceInfosSettings) ?? new Dictionary<string, string>();
                        geoFencesSettings.AddOrUpdate(SettingsKeys.GeoFenceInfosLastFetch, DateTime.Now.Ticks.ToString());
                        _preferencesService.SaveDictionaryWithKey(SettingsKeys.GeoFenceInfosSettings, geoFencesSettings);

                        newGeoFences = newGeoFences.Where(geoFence => geoFence.Id != 0).ToList();

                        _geoFenceRepository.SaveAvailableGeoFenceInfos(newGeoFences);

                        return newGeoFences;
                    }
                }
            }
            catch (ApiConnectionFailureException exception)
            {
                // Neither catch block rethrows; both only track the failure, so a throwing request
                // or parse returns the cached, possibly stale or empty, list.
                _trackingService.TrackException(string.Format("Static file server connection failure (GeoFenceManagerService.GetGeoFenceInfosAsync): {0}", exception.Message), false, exception);
            }
            catch (Exception exception)
            {
                _trackingService.TrackException(string.Format("Unexpected static file server response (GeoFenceManagerService.GetGeoFenceInfosAsync): ({0})", exception.Message), false, exception);
            }

            return availableGeoFences;
        }

        public async Task RegisterGeoFencesAsync(IGeoLocation lastKnownLocation = null)
        {
            _availableGeoFences = await GetGeoFenceInfosAsync();
            if (_availableGeoFences.HasItems())
            {
				// Remove customs and refund triggers in the traveller's country of residence
				var localTraveller = _travellerCache.Retrieve();
				if (localTraveller != null)
				{
					// ToList takes a snapshot, so the loop can Remove from _availableGeoFences
					// without changing the sequence it enumerates, which would throw. Fences whose
					// AppLink contains "stores" in any case are kept even in the home country.
					// Regex.IsMatch throws ArgumentNullException on a null AppLink.
					foreach (var f in _availableGeoFences.Where(f=>f.CountryCode == localTraveller.CountryOfResidenceCode && !Regex.IsMatch(f.AppLink, "stores", RegexOptions.IgnoreCase)).ToList())
					{
						_availableGeoFences.Remove(f);
					}
				}

                var registeredGeoFences = _geoFenceRepository.GetRegisteredGeoFenceInfosAsync();
                // Except yields the distinct available fences that equal no registered one under
                // GeoFenceInfo's equality, so only new fences reach the platform.
                var uninstalledGeoFences = _availableGeoFences.Except(registeredGeoFences).ToArray();

                foreach (var geoFence in uninstalledGeoFences)
                {
                    // Each new fence is registered, its landing image is cached, and it is
                    // appended to the registered list. The list is saved once, after the loop.
                    _geoFencePlatformService.RegisterGeoFence(geoFence);
                    _imageCachingService.CacheImageFromUrl(geoFence.LandingPageImageUrl);
                    registeredGeoFences.Add(geoFence);
                }

                _geoFenceRepository.SaveRegisteredGeoFenceInfos(registeredGeoFences);

                if (uninstalledGeoFences.Any())
                {
                    _trackingService.TrackEvent(TrackingStatics.Event_GeoFence_Fences_Registered, string.Format(TrackingStatics.Parameter_GeoFence_RegisteredFencesCount, uninstalledGeoFences.Length), "");
                }
            }
        }

        public async Task GeoFenceEntered(string geoFenceId)
        {
            // Fills the list when RegisterGeoFencesAsync has not filled it in this instance.
            if (!_availableGeoFences.HasItems())
            {
                _availableGeoFences = await GetGeoFenceInfosAsync();
            }

            int id;
            // Platform ids arrive as strings. A non-numeric id such as "abc" ends the call
            // silently.
            if (!int.TryParse(geoFenceId, out id))
                return;
            
            var geoFenceInfo = _availableGeoFences.FirstOrDefault(g => g.Id == id);
            if (geoFenceInfo == null)
                return;

            var geoFenceLastNotifiedDate = GetGeoFenceLastNotifiedDate(geoFenceId);
            // The stored time comes from DateTime.Now but is compared with DateTime.Today, which
            // is midnight. Example: last notified at 18:00 on day 0. On day 60 the difference is
            // 59.25 days, so no notification is shown; on day 61 it is 60.25 days, and one is
            // emitted.
            var shouldEmitNotification = geoFenceLastNotifiedDate == null || (DateTime.Today - (DateTime)geoFenceLastNotifiedDate).TotalDays >= 60;

            if (shouldEmitNotification && !Regex.IsMatch(geoFenceInfo.AppLink, "stores", RegexOptions.IgnoreCase))
            {
                // For non-store fences, passing the date check is not enough: a notification is
                // emitted only if matching transactions are pending. Otherwise the date stays
                // untouched, so the fence can fire again on its next entry.
                shouldEmitNotification = HandleCustomAndRefundTrigger(geoFenceInfo.AppLink);
            }

            if (shouldEmitNotification)
            {
                // notification will launch app with { action, id }
                // the url path selects the merchant or the customs and refund landing page
                var notificationUrl = new UriBuilder(_platformServices.PlatformDeeplinkStartupSchema, "geofence-entered")
                {
                    Path = Regex.IsMatch(geoFenceInfo.AppLink, "stores", RegexOptions.IgnoreCase) ? NavigationTargets.DiscoverMerchantGeoFenceLanding : NavigationTargets.MoreCustomsRefundGeoFenceLanding,
                    Query = string.Format("{0}={1}", "Id", id)
                };

                // With Id 42, the deep link has host geofence-entered, the landing target as its
                // path and query Id=42. It is passed as "url", together with the raw string id and
                // the location name.
                var parameters = new Dictionary<string, string>
                {
                    { "LocationName", geoFenceInfo.LocationName },
                    { "Id", geoFenceId },
                    { "url", notificationUrl.ToString() }
                };

                _platformServices.CreateNotification(geoFenceInfo.NotificationTitle, geoFenceInfo.NotificationBody, parameters);
                _trackingService.TrackEvent(TrackingStatics.Event_Push_GeoFence_Triggered, geoFenceInfo.LocationName, TrackingStatics.Category_PushNotifications);

                // The location name is kept in preferences. The notified date is recorded last,
                // only after the notification was created.
                _preferencesService.SetString(SettingsKeys.GeoFenceNotificationLocationName, geoFenceInfo.LocationName);

                SetGeoFenceLastNotifiedDate(geoFenceId);
            }
        }

        public void UnregisterGeoFence(int id)
        {
            // Only the platform registration is removed; the registered list saved by the
            // repository is not changed.
            _geoFencePlatformService.UnregisterGeoFence(id);
        }

        public void UnregisterAllGeoFences()
        {
            var registeredGeoFences = _geoFenceRepository.GetRegisteredGeoFenceInfosAsync();

            // ToArray snapshots the list, so entries can be removed from it inside the loop. Every
            // entry is unregistered by Id and removed before the list is saved.
            foreach (var registeredGeoFence in registeredGeoFences.ToArray())
            {
                _geoFencePlatformService.UnregisterGeoFence(registeredGeoFence.Id);
                registeredGeoFences.Remove(registeredGeoFence);
            }

            _geoFenceRepository.SaveRegisteredGeoFenceInfos(registeredGeoFences);

            if (registeredGeoFences.Any())
            {
                _trackingService.TrackEvent(TrackingStatics.Event_GeoFence_Fences_Removed, string.Format(TrackingStatics.Parameter_GeoFence_RemovedFencesCount, registeredGeoFences.Count), "");
            }
        }

        public void ClearCache()
        {
            var registeredGeoFences = _geoFenceRepository.GetRegisteredGeoFenceInfosAsync();
            // Fences are unregistered from the platform, and the registered list file is then
            // emptied.
            foreach (var registeredGeoFence in registeredGeoFences)
            {
                _geoFencePlatformService.UnregisterGeoFence(registeredGeoFence.Id);
            }
            // The count is read here, before Clear, so the tracked event reports how many fences
            // were unregistered.
            if (registeredGeoFences.Any())
            {
                _trackingService.TrackEvent(TrackingStatics.Event_GeoFence_Fences_Removed, string.Format(TrackingStatics.Parameter_GeoFence_RemovedFencesCount, registeredGeoFences.Count), "");
            }

            registeredGeoFences.Clear();
            _geoFenceRepository.SaveRegisteredGeoFenceInfos(registeredGeoFences);

            // Saving an empty dictionary wipes every last-notified date, so each fence may notify
            // again on its next entry. The available list and its fetch date are left as they are.
            var notificationSettings = new Dictionary<string, string>();
            _preferencesService.SaveDictionaryWithKey(SettingsKeys.GeoFenceNotificationSettings, notificationSettings);
        }

        #region private implementation

        DateTime? GetGeoFenceInfosLastFetchDate()
        {
            var geoFencesSettings = _preferencesService.StringDictionaryForKey(SettingsKeys.GeoFenceInfosSettings) ?? new Dictionary<string, string>();
            if (geoFencesSettings.ContainsKey(SettingsKeys.GeoFenceInfosLastFetch))
                return new DateTime(Convert.ToInt64(geoFencesSettings[SettingsKeys.GeoFenceInfosLastFetch]));

            return null;
        }

        void SetGeoFenceLastNotifiedDate(string geoFenceId)
        {
            var geoFencesSettings = _preferencesService.StringDictionaryForKey(SettingsKeys.GeoFenceNotificationSettings) ?? new Dictionary<string, string>();
            // Keyed by the raw string id, so "7" and "07" would be stored as separate entries.
            geoFencesSettings.AddOrUpdate(geoFenceId, DateTime.Now.Ticks.ToString());
            _preferencesService.SaveDictionaryWithKey(SettingsKeys.GeoFenceNotificationSettings, geoFencesSettings);
        }

        DateTime? GetGeoFenceLastNotifiedDate(string geoFenceId)
        {
            var geoFencesSettings = _preferencesService.StringDictionaryForKey(SettingsKeys.GeoFenceNotificationSettings) ?? new Dictionary<string, string>();
            if (geoFencesSettings.ContainsKey(geoFenceId))
                return new DateTime(Convert.ToInt64(geoFencesSettings[geoFenceId]));

            return null;
        }

        bool HandleCustomAndRefundTrigger(string appLink)
        {
			// check if there are any matching transactions pending
            var type = Regex.IsMatch(appLink, "refund", RegexOptions.IgnoreCase) ? "refund" : "customs";
            var transactions = _transactionsRepository.Load();
            // For a refund fence, meaning an AppLink containing "refund" in any case, both
            // StampNeeded and RefundPending transactions count. For any other fence, treated as
            // customs, only StampNeeded counts.
            var shouldEmitCustomsWithTransaction = (type == "customs") ? transactions?.Where(r => r.TxnStatus == RefundTransactionStatus.StampNeeded) : transactions?.Where(r => r.TxnStatus == RefundTransactionStatus.StampNeeded || r.TxnStatus == RefundTransactionStatus.RefundPending);
            return shouldEmitCustomsWithTransaction.HasItems();
        }

        #endregion
    }
}
