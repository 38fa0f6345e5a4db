/*
 * Backs the screen that asks whether the app may use location. Allow and Deny both record the
 * answer in the geolocation service and return to the previous screen. Allow first asks the OS on
 * a background task and then starts location updates. RequestLocationPermission hands the request
 * to the platform when GPS is on, and otherwise offers a dialog leading to the device's location
 * settings.
 */
using System.Threading.Tasks;
using LantaVo.Portable.Common;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Merchants;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Utilities;

namespace LantaVo.Portable.Home
{
    public class LocationPermissionPresentationViewModel : ViewModelBase
    {
        #region Attributes and properties

        private readonly IGeoLocationService _geoLocationService;
        private readonly IPlatformService _platformServices;

        protected override string PageName
        {
            get { return TrackingStatics.ScreenName_LocationPermissions; }
        }

        public bool CommandUsed { get; set; }

        public AsyncRelayCommand AllowCommand { get; private set; }
        public AsyncRelayCommand DenyCommand { get; private set; }

        #endregion
        
        #region Constructor

        public LocationPermissionPresentationViewModel(
            INavigationService navigationService,
            ITrackingService trackingService,
            IResourceService resourceService,
            IDialogService dialogService,
            IGeoLocationService geoLocationService,
            IPlatformService platformServices)
            : base(navigationService, trackingService, resourceService, dialogService)
        {
            _geoLocationService = geoLocationService;
            _platformServices = platformServices;

            AllowCommand = new AsyncRelayCommand(OnAllow);
            DenyCommand = new AsyncRelayCommand(OnDeny);
        }

        #endregion

        /// <summary>
        /// The callbacks go to the platform service only when GPS is on. Otherwise neither is
        /// called here, and the settings dialog is shown instead.
        /// </summary>
        public void RequestLocationPermission(System.Action permissionGranted, System.Action permissionDenied)
        {
            if(_geoLocationService.IsGpsEnabled())
                _platformServices.RequestLocationPermission(permissionGranted, permissionDenied);
            else
                OnShowGoToSettings();
        }

        #region Actions

        private async Task AskForOsLocationUsageAsync()
        {
            await _geoLocationService.AskForOSLocationUsageAsync();
        }

        private async Task OnAllow()
        {
            TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_LocationPermission_Allow);

            // Recorded before asking the OS, so the home screen no longer redirects here even if
            // the OS request throws.
            _geoLocationService.SetGeoLocationUserPermissionState(GeoLocationUserPermissionState.Allowed);
            // The OS request runs through the base class's DoWorkAsync inside Task.Run; Start and
            // GoBack wait until it completes.
            await Task.Run(async () =>
            {
                await DoWorkAsync(AskForOsLocationUsageAsync);
            });

            _geoLocationService.Start();
            NavigationService.GoBack();
        }

        private async Task OnDeny()
        {
            TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_LocationPermission_Deny);

            // Once recorded as Denied, the home screen treats the question as answered and stops
            // opening this screen; the OS is not asked.
            _geoLocationService.SetGeoLocationUserPermissionState(GeoLocationUserPermissionState.Denied);
            await Task.Delay(250);
            NavigationService.GoBack();
        }

        public async void OnShowGoToSettings()
        {
            var showGoToSettings = await DialogService.ShowMessageAsync(
                ResourceService.GetString("LocationPermissionSettingDisabledLabelMessage"),
                ResourceService.GetString("LocationPermissionSettingDisabledLabelTitle"),
                ResourceService.GetString("CommonLabelCancel"),
                ResourceService.GetString("ProfileHomeLabelSettings"));

            // Only a false result opens the device location settings.
            if (showGoToSettings == false)
                _platformServices.OpenDeviceLocationSettings();
        }

        #endregion
    }
}
