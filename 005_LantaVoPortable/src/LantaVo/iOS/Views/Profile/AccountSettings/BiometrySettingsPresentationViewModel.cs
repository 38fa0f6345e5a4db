/*
 * View model for the biometry settings screen: it hands navigation, tracking and resource services
 * to ViewModelBase, reports its screen name for tracking, and keeps the preferences service for
 * one setting.
 */
using LantaVo.Portable.Common;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Statics;

namespace LantaVo.iOS.Views.Profile.AccountSettings;

public class BiometrySettingsPresentationViewModel : ViewModelBase
{
    private readonly IPreferencesService _preferencesService;

    protected override string PageName => TrackingStatics.ScreenName_BiometrySettings;

    /// <summary>
    /// Holds no value of its own: each get reads and each set writes the stored TouchIdEnabled flag
    /// at once.
    /// </summary>
    public bool BiometryEnabledPreferenceSetting
    {
        get => _preferencesService.GetBool(SettingsKeys.GeneralSettings_TouchIdEnabled_Bool);
        set => _preferencesService.SetBool(SettingsKeys.GeneralSettings_TouchIdEnabled_Bool, value);
    }

    public BiometrySettingsPresentationViewModel(
        INavigationService navigationService,
        ITrackingService trackingService,
        IResourceService resourceService,
        IPreferencesService preferencesService)
        : base(navigationService, trackingService, resourceService)
    {
        _preferencesService = preferencesService;
    }
}
