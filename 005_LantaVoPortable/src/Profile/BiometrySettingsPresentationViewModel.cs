/*
 * Exposes the biometry preference to a settings screen as a bindable boolean that reads and writes
 * straight through the injected preferences service, keeping no copy of its own.
 */
using LantaVo.Portable.Common;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Statics;

namespace LantaVo.Portable.Profile
{
    public class BiometrySettingsPresentationViewModel : ViewModelBase
    {
        private readonly IPreferencesService _preferencesService;

        protected override string PageName => TrackingStatics.ScreenName_BiometrySettings;
        /// <summary>
        /// No change notification is raised on set, and every get re-reads the preferences store
        /// under the touch-id key, so the value is always whatever the store currently holds.
        /// </summary>
        public bool BiometryEnabledPreferenceSetting
        {
            get
            {
                return _preferencesService.GetBool(SettingsKeys.GeneralSettings_TouchIdEnabled_Bool);
            }
            set
            {
                _preferencesService.SetBool(SettingsKeys.GeneralSettings_TouchIdEnabled_Bool, value);
            }
        }

        public BiometrySettingsPresentationViewModel(INavigationService navigationService, ITrackingService trackingService, IResourceService resourceService, IPreferencesService preferencesService)
            : base(navigationService, trackingService, resourceService)
        {
            _preferencesService = preferencesService;
        }
    }
}
