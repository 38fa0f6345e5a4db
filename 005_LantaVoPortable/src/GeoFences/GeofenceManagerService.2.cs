/*
 * Keeps the device's geofences in step with a per-language JSON list served as a static file.
 * GetGeofenceInfosAsync returns the stored list and refetches it when it is missing, stale or a
 * refresh is forced. RegisterGeofencesAsync then registers with the platform only the fences not
 * yet in the stored registered list. GeofenceEntered and GeofenceLeft react to platform events:
 * they post at most one notification per fence in a day window and track the fence currently
 * entered. Fetch times and per-fence notification times are kept as tick strings in preference
 * dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Newtonsoft.Json;
using LantaVo.Portable.Api;
using LantaVo.Portable.Api.Exceptions;
using LantaVo.Portable.Common;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Models.RefundValidation;
using LantaVo.Portable.RefundTracker.Services.DataModel;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Services;
using LantaVo.Portable.Services.Travellers;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Storage;
using LantaVo.Portable.Utilities;
using ApiConnectionFailureException = LantaVo.Portable.Api.ApiConnectionFailureException;

namespace LantaVo.Portable.GeoFences;

public class GeofenceManagerService : IGeofenceManagerService
{
    #region Private Fields

    /// <summary>
    /// The placeholder takes the language code, so English gives /content/en/geoFences1.json.
    /// </summary>
    private const string GeofencesStaticFilePathTemplate = "/content/{0}/geoFences1.json";

    private readonly ITrackingService _trackingService;
    private readonly IGeofencePlatformService _geofencePlatformService;
    private readonly IGeofenceRepository _geoFenceRepository;
    private readonly IPreferencesService _preferencesService;
    private readonly IStaticFileClient _staticFileClient;
    private readonly IImageCachingService _imageCachingService;
    private readonly ITravellerRepository _travellerRepository;
    private readonly IPlatformService _platformServices;
    private readonly ITransactionsRepository _transactionsRepository;
    private readonly IResourceService _resourceService;
    private readonly ILocalCache _localCache;

    /// <summary>
    /// _current is the last fence reported entered, cleared by GeofenceLeft. _availableGeofences
    /// holds the latest loaded list; after RegisterGeofencesAsync it lacks the customs and refund
    /// fences removed there.
    /// </summary>
    private GeofenceInfo _current;
    private IList<GeofenceInfo> _availableGeofences;

    #endregion

    #region Public Properties

    public GeofenceInfo Current => _current;

    #endregion

    #region Constructors

    public GeofenceManagerService(
        ITrackingService trackingService,
        IGeofencePlatformService geoFencePlatformService,
        IGeofenceRepository geoFenceRepository,
        IPreferencesService preferencesService,
        IStaticFileClient staticFileClient,
        IImageCachingService imageCachingService,
        ITravellerRepository travellerRepository,
        IPlatformService platformServices,
        ITransactionsRepository transactionsRepository,
        IResourceService resourceService,
        ILocalCache localCache)
    {
        _trackingService = trackingService;
        _geofencePlatformService = geoFencePlatformService;
        _geoFenceRepository = geoFenceRepository;
        _preferencesService = preferencesService;
        _staticFileClient = staticFileClient;
        _imageCachingService = imageCachingService;
        _travellerRepository = travellerRepository;
        _platformServices = platformServices;
        _transactionsRepository = transactionsRepository;
        _resourceService = resourceService;
        _localCache = localCache;
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Refetches when there is no stored fetch time, when the last fetch is more whole days old
    /// than ApiStaticConfiguration.CACHE_INVALIDATION_IN_DAYS, when the stored list is empty, or
    /// when forceUpdate is set. Days is truncated, so a fetch 3 days and 20 hours ago counts as 3.
    /// A failed status, a null body or an exception falls back to the stored list, and only a
    /// successful parse moves the fetch time.
    /// </summary>
    public async Task<IList<GeofenceInfo>> GetGeofenceInfosAsync(bool forceUpdate = false)
    {
        var geofenceInfos = _geoFenceRepository.GetGeofenceInfosAsync();
        // A malformed stored tick string throws here, outside the try, so the exception reaches
        // the caller.
        var lastFetchDate = GetGeofenceInfosLastFetchDate();
        if ((!(lastFetchDate.HasValue &&
               (DateTime.Now - lastFetchDate.Value).Days <=
               ApiStaticConfiguration.CACHE_INVALIDATION_IN_DAYS) ||
             !geofenceInfos.HasItems()) || forceUpdate)
        {
            var staticFilePath = string.Format(GeofencesStaticFilePathTemplate, _resourceService.CurrentLanguageCode ?? "en");

            try
            {
                var bodyResponse = await _staticFileClient.GetRequestAsync(staticFilePath);
                if (bodyResponse.IsSuccessStatusCode)
                {
                    var geoFences = JsonConvert.DeserializeObject<List<GeofenceInfo>>(await bodyResponse.Content.ReadAsStringAsync());
                    if (geoFences != null)
                    {
                        // The fetch time is saved inside the existing settings dictionary, keeping
                        // any other entries it holds.
                        var settingsStringDictionary = _preferencesService.StringDictionaryForKey(SettingsKeys.GeoFenceInfosSettings) ?? new Dictionary<string, string>();
                        settingsStringDictionary.AddOrUpdate(SettingsKeys.GeoFenceInfosLastFetch, DateTime.Now.Ticks.ToString());
                        _preferencesService.SaveDictionaryWithKey(SettingsKeys.GeoFenceInfosSettings, settingsStringDictionary);

                        // Entries with Id 0 are dropped before the mobile validation fences are
                        // added, so the added fences escape this filter.
                        geoFences = geoFences.Where(geoFence => geoFence.Id != 0).ToList();
                        geoFences.AddMobileValidationGeofences(_localCache);
                        _geoFenceRepository.SaveAvailableGeofenceInfos(geoFences);

                        return geoFences;
                    }
                }
            }
            catch (ApiConnectionFailureException e)
            {
                // Both catches only track the exception; control falls through to return the
                // stored list.
                _trackingService.TrackException(e);
            }
            catch (Exception e)
            {
                _trackingService.TrackException(e);
            }
        }

        return geofenceInfos;
    }

    /// <summary>
    /// Loads the fence list, removes customs and refund fences in the traveller's country of
    /// residence, and registers only fences missing from the stored registered list. Each new fence
    /// is appended to that list before it is saved. An empty fence list returns before anything is
    /// saved.
    /// </summary>
    public async Task RegisterGeofencesAsync(IGeolocation? lastKnownLocation = null)
    {
        _availableGeofences = await GetGeofenceInfosAsync();

        if (!_availableGeofences.HasItems())
            return;

        var traveller = _travellerRepository.Load();
        if (traveller != null)
        {
            // The matches are copied with ToList before removal, because removing from the list
            // while enumerating it would throw. IsCustomsOrRefund runs only for fences in the
            // traveller's country.
            foreach (var geofenceInfo in _availableGeofences.Where(f => f.CountryCode == traveller.CountryOfResidenceCode && IsCustomsOrRefund(f.AppLink)).ToList())
            {
                _availableGeofences.Remove(geofenceInfo);
            }
        }

        var registeredGeofences = _geoFenceRepository.GetRegisteredGeofenceInfosAsync();

        // Except uses GeofenceInfo's equality, so which stored entries count as already registered
        // depends on how that type compares.
        var geofencesToRegister = _availableGeofences.Except(registeredGeofences)
            .ToArray();

        foreach (var geofenceInfo in geofencesToRegister)
        {
            _geofencePlatformService.RegisterGeofence(geofenceInfo);
            // The image download is not awaited; its task is handed to Forget so registration
            // carries on.
            _imageCachingService.CacheImageFromUrl(geofenceInfo.LandingPageImageUrl, 365).Forget();
            registeredGeofences.Add(geofenceInfo);
        }

        // The registered list is saved even when nothing new was added.
        _geoFenceRepository.SaveRegisteredGeofenceInfos(registeredGeofences);

        if (geofencesToRegister.Any())
        {
            _trackingService.TrackEvent(TrackingStatics.Event_GeoFence_Fences_Registered, string.Format(TrackingStatics.Parameter_GeoFence_RegisteredFencesCount, geofencesToRegister.Length));
        }
    }

    /// <summary>
    /// The id must parse as an integer, or nothing changes, including _current. A notification
    /// needs a known fence with ShouldNotify set whose last notification is at or before
    /// yesterday's midnight. If it notified on day D at 18:00, the gap on D+1 is 6 hours and
    /// nothing is sent; on D+2 it is 30 hours and the notification goes out. The deep link has the
    /// platform scheme, host geofence-entered, a path chosen from AppLink and a query such as
    /// Id=42.
    /// </summary>
    public async Task GeofenceEntered(string geofenceId)
    {
        // Entry can arrive before any registration in this instance, so the list is loaded on
        // demand. Loaded here, it still contains the customs and refund fences that registration
        // removes.
        if (!_availableGeofences.HasItems())
            _availableGeofences = await GetGeofenceInfosAsync();

        if (int.TryParse(geofenceId, out var geofenceIdNumeric))
        {
            // FirstOrDefault returns null for an unknown id, which raises no notification.
            var geofenceInfo = _availableGeofences.FirstOrDefault(g => g.Id == geofenceIdNumeric);

            var lastNotificationDate = GetGeofenceLastNotifiedDate(geofenceId);

            var shouldTriggerNotification = geofenceInfo != null && geofenceInfo.ShouldNotify &&
                                            (!lastNotificationDate.HasValue || (DateTime.Today - lastNotificationDate).Value.TotalDays >= 1);

            if (shouldTriggerNotification)
            {
                var uriBuilder = new UriBuilder(_platformServices.PlatformDeeplinkStartupSchema, "geofence-entered")
                {
                    Path = GetPath(geofenceInfo.AppLink),
                    Query = $"{nameof(GeofenceInfo.Id)}={geofenceIdNumeric}"
                };

                var notificationParameters = new Dictionary<string, string>
                {
                    {"LocationName", geofenceInfo.LocationName},
                    {"Id", geofenceId},
                    {"url", uriBuilder.ToString()}
                };

                _platformServices.CreateNotification(
                    geofenceInfo.NotificationTitle,
                    geofenceInfo.NotificationBody,
                    notificationParameters);

                _trackingService.TrackEvent(TrackingStatics.Event_Push_GeoFence_Triggered, geofenceInfo.LocationName, TrackingStatics.Category_PushNotifications);
                _preferencesService.SetString(SettingsKeys.GeoFenceNotificationLocationName, geofenceInfo.LocationName);
                // The notification time is written only after the notification has been created.
                SetGeoFenceLastNotifiedDate(geofenceId);
            }

            // Set whenever the id parses, so an unknown fence sets it to null and a suppressed
            // notification still marks the fence as current.
            _current = geofenceInfo;
        }
    }

    public void UnregisterGeoFence(int id)
    {
        _geofencePlatformService.UnregisterGeofence(id);
    }

    /// <summary>
    /// Unregisters each stored fence and removes it from the list, iterating over an array copy so
    /// the removal does not disturb enumeration, then saves the emptied list.
    /// </summary>
    public void UnregisterAllGeoFences()
    {
        var geofences = _geoFenceRepository.GetRegisteredGeofenceInfosAsync();

        foreach (var item in geofences.ToArray())
        {
            _geofencePlatformService.UnregisterGeofence(item.Id);
            geofences.Remove(item);
        }

        _geoFenceRepository.SaveRegisteredGeofenceInfos(geofences);

        if (geofences.Any())
        {
            _trackingService.TrackEvent(TrackingStatics.Event_GeoFence_Fences_Removed, string.Format(TrackingStatics.Parameter_GeoFence_RemovedFencesCount, geofences.Count));
        }
    }

    /// <summary>
    /// Fences are unregistered on the platform and the registered file is emptied. The per-fence
    /// notification times are reset.
    /// </summary>
    public void ClearCache()
    {
        var geofences = _geoFenceRepository.GetRegisteredGeofenceInfosAsync();
        foreach (var item in geofences)
        {
            _geofencePlatformService.UnregisterGeofence(item.Id);
        }

        // The count is tracked before Clear, since afterwards the list is empty.
        if (geofences.Any())
        {
            _trackingService.TrackEvent(TrackingStatics.Event_GeoFence_Fences_Removed, string.Format(TrackingStatics.Parameter_GeoFence_RemovedFencesCount, geofences.Count));
        }

        geofences.Clear();
        _geoFenceRepository.SaveRegisteredGeofenceInfos(geofences);

        // An empty notification dictionary lets every fence notify again at its next entry.
        var geofenceNotification = new Dictionary<string, string>();
        _preferencesService.SaveDictionaryWithKey(SettingsKeys.GeoFenceNotificationSettings, geofenceNotification);
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Returns the last successful fetch time, rebuilt from stored DateTime.Now ticks, or null when
    /// none was stored.
    /// </summary>
    private DateTime? GetGeofenceInfosLastFetchDate()
    {
        var dict = _preferencesService.StringDictionaryForKey(SettingsKeys.GeoFenceInfosSettings) ?? new Dictionary<string, string>();
        if (dict.ContainsKey(SettingsKeys.GeoFenceInfosLastFetch))
        {
            return new DateTime(Convert.ToInt64(dict[SettingsKeys.GeoFenceInfosLastFetch]));
        }

        return null;
    }

    /// <summary>
    /// Stores DateTime.Now ticks under the fence id string, overwriting an earlier time for the
    /// same fence.
    /// </summary>
    private void SetGeoFenceLastNotifiedDate(string geoFenceId)
    {
        var dict = _preferencesService.StringDictionaryForKey(SettingsKeys.GeoFenceNotificationSettings) ?? new Dictionary<string, string>();
        dict.AddOrUpdate(geoFenceId, DateTime.Now.Ticks.ToString());

        _preferencesService.SaveDictionaryWithKey(SettingsKeys.GeoFenceNotificationSettings, dict);
    }

    /// <summary>
    /// Null means the fence has not notified since the dictionary was last reset, or never.
    /// </summary>
    private DateTime? GetGeofenceLastNotifiedDate(string geoFenceId)
    {
        var dict = _preferencesService.StringDictionaryForKey(SettingsKeys.GeoFenceNotificationSettings) ?? new Dictionary<string, string>();
        if (dict.ContainsKey(geoFenceId))
        {
            return new DateTime(Convert.ToInt64(dict[geoFenceId]));
        }

        return null;
    }

    private bool HandleCustomAndRefundTrigger(string appLink)
    {
        string type = Regex.IsMatch(appLink, "refund", RegexOptions.IgnoreCase) ? "refund" : "customs";

        var refundTransactions = _transactionsRepository.Load();

        return (type == "customs" ?
            refundTransactions?.Where(r => r.TxnStatus == RefundTransactionStatus.StampNeeded) :
            refundTransactions?.Where(r => r.TxnStatus == RefundTransactionStatus.StampNeeded || r.TxnStatus == RefundTransactionStatus.RefundPending))
            .HasItems();
    }

    /// <summary>
    /// Matches are case-insensitive substrings checked in order, so a link containing both stores
    /// and refund goes to the merchant landing page. A link matching none gives an empty path, and
    /// a null link makes Regex.IsMatch throw.
    /// </summary>
    private string GetPath(string appLink)
    {
        if (Regex.IsMatch(appLink, "stores", RegexOptions.IgnoreCase))
        {
            return AppPages.DiscoverMerchantGeoFenceLanding;
        }

        if (IsCustomsOrRefund(appLink))
        {
            return AppPages.MoreCustomsRefundGeoFenceLanding;
        }

        if (Regex.IsMatch(appLink, "mobilevalidation", RegexOptions.IgnoreCase))
        {
            return AppPages.RefundValidationValidationInfo;
        }

        return string.Empty;
    }

    private bool IsCustomsOrRefund(string appLink)
    {
        return Regex.IsMatch(appLink, "customs", RegexOptions.IgnoreCase) || Regex.IsMatch(appLink, "refund", RegexOptions.IgnoreCase);
    }

    #endregion

    /// <summary>
    /// Clears _current only when the left fence is the one currently entered. Leaving another
    /// fence, or an id that does not parse, changes nothing.
    /// </summary>
    public void GeofenceLeft(string geoFenceId)
    {
        if (int.TryParse(geoFenceId, out var geofenceIdNumeric))
        {
            if (Current?.Id.Equals(geofenceIdNumeric) == true)
            {
                _current = null;
            }
        }
    }
}
