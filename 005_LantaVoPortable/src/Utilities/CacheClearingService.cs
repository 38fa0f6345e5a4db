using LantaVo.Portable.Legacy;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Storage;

namespace LantaVo.Portable.Utilities
{
    /// <summary>
    /// Clears what the app keeps between runs, so it is fetched again: the cached static files (with the times they were
    /// last fetched), the refund tracker's state, the cached settings and the geofences. The user's own choices
    /// (language, Touch ID, credentials) stay.
    /// </summary>
    public class CacheClearingService : ICacheClearingService
    {
        private readonly IPreferencesService _preferencesService;
        private readonly IOnlineResourceRepository _onlineResourceRepository;
        private readonly ILocalCache _localCache;

        public CacheClearingService(IPreferencesService preferencesService, IOnlineResourceRepository onlineResourceRepository, ILocalCache localCache)
        {
            _preferencesService = preferencesService;
            _onlineResourceRepository = onlineResourceRepository;
            _localCache = localCache;
        }

        public void ClearStaticFileCaches()
        {
            _onlineResourceRepository.ClearCache();
            _preferencesService.RemoveKey(SettingsKeys.OnlineResourceSettings);
            _preferencesService.RemoveKey(SettingsKeys.DiscoverMerchantsSettings);
            _preferencesService.RemoveKey(SettingsKeys.CustomAndRefundPointSettings);
        }

        public void ClearRefundTrackerCache()
        {
            _preferencesService.RemoveKey(SettingsKeys.RefundTrackerLastDocumentSettings);
            _localCache.SetSelectedTransaction(null);
            _localCache.SetForceRefreshFlag(true);
        }

        public void ClearGeneralSettingsCache()
        {
            _preferencesService.RemoveKey(SettingsKeys.GeneralSettings_CountriesList);
            _localCache.SetAppSettings(null);
        }

        public void ClearGeoFencesCache()
        {
            _preferencesService.RemoveKey(SettingsKeys.GeoFenceInfosSettings);
            _preferencesService.RemoveKey(SettingsKeys.GeoFenceNotificationSettings);
        }
    }
}
