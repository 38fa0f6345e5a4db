/*
 * Base view model for screens that need location. It checks and requests when-in-use permission,
 * asks for background permission when wanted, reports the outcome to tracking and then starts the
 * geolocation service. When permission is denied and the caller allows it, a dialog offers to open
 * the device location settings instead. The dialog and settings steps use DialogService and
 * PlatformService, and the start step uses GeolocationService; all three are set only by the
 * second constructor.
 */
using System;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Merchants;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Utilities;
using AppPages = LantaVo.Portable.Statics.AppPages;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices;

namespace LantaVo.Portable.Common
{
    public class LocationViewModel : ViewModelBase
    {
        protected IGeolocationService GeolocationService { get; }
        protected IPlatformService PlatformService { get; }

        public RelayCommand ScanDocumentCommand { get; private set; }
        public RelayCommand OpenPermissionsSettingsCommand { get; private set; }

        /// <summary>
        /// For screens that are built without location services: GeolocationService stays null.
        /// </summary>
        protected LocationViewModel(INavigationService navigationService, ITrackingService trackingService, IResourceService resourceService)
            : base(navigationService, trackingService, resourceService)
        {
        }

        /// <summary>
        /// Sets the three services that the permission flow and the settings dialog depend on.
        /// </summary>
        protected LocationViewModel(INavigationService navigationService, ITrackingService trackingService, IResourceService resourceService, IDialogService dialogService,
            IGeolocationService geolocationService, IPlatformService platformService) : base(navigationService, trackingService, resourceService, dialogService)
        {
            GeolocationService = geolocationService;
            PlatformService = platformService;
        }

        /// <summary>
        /// Asks for location permission (modal window)
        /// </summary>
        /// <param name="showSettings">If Location Permission is Denied: if true show settings page, else continue</param>
        public void RequestLocationPermission(bool handleCheckPermissionAlert) => RequestLocationPermission(showSettings: handleCheckPermissionAlert);

        /// <summary>
        /// Runs as async void, so callers cannot await it, and every failure ends in the catch
        /// below. A Denied status with showSettings false falls through to a fresh request instead
        /// of stopping.
        /// </summary>
        public async void RequestLocationPermission(bool showSettings = false, bool withBackgroundLocation = true)
        {
            try
            {
                var whenInUsePermission = await Permissions.CheckStatusAsync<Permissions.LocationWhenInUse>();

                //STEP 1: Check permissions and if we already blocked it
                if (whenInUsePermission == PermissionStatus.Denied && showSettings)
                {
                    OnShowGoToSettings();
                    return;
                }

                //STEP 2: Request Permission
                if (whenInUsePermission == PermissionStatus.Granted)
                {
                    // We need background permission also
                    if (await Permissions.CheckStatusAsync<Permissions.LocationAlways>() != PermissionStatus.Granted && withBackgroundLocation)
                    {
                        // On Android the app shows its own page before any background request;
                        // other platforms request LocationAlways directly.
                        if (DeviceInfo.Platform == DevicePlatform.Android)
                        {
                            NavigationService.Navigate(AppPages.LocationPermission);
                        }
                        else
                        {
                            // The request is not awaited, so its result is ignored, and tracking
                            // and Start run while the system prompt may still be open.
                            _ = Permissions.RequestAsync<Permissions.LocationAlways>();
                        }
                    }
                }
                else
                {
                    whenInUsePermission = await Permissions.RequestAsync<Permissions.LocationWhenInUse>();
                }

                // Only the when-in-use status decides the tracked value; background permission has
                // no effect on it.
                var parameterGranted = whenInUsePermission == PermissionStatus.Granted
                    ? TrackingStatics.Parameter_LocationPermission_Allow
                    : TrackingStatics.Parameter_LocationPermission_Deny;

                TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, parameterGranted);

                // Start runs whatever the permission outcome.
                await GeolocationService.Start();
            }
            catch (Exception)
            {
                // Any exception reaches here, including one from Start; the settings dialog
                // appears only when the caller asked for it.
                if (showSettings)
                {
                    OnShowGoToSettings();
                }
                //Otherwise ignore, because it means permissions are already blocked
            }
        }

        /// <summary>
        /// Ask if we should go to settings or proceed anyway
        /// </summary>
        private async void OnShowGoToSettings()
        {
            var result = await DialogService.ShowMessageAsync(
                ResourceService.GetString("LocationPermissionSettingDisabledLabelMessage"),
                ResourceService.GetString("LocationPermissionSettingDisabledLabelTitle"),
                ResourceService.GetString("CommonLabelCancel"),
                ResourceService.GetString("ProfileHomeLabelSettings"));

            // Cancel is the first button, so false (second button, settings) opens the settings.
            if (!result)
            {
                PlatformService.OpenDeviceLocationSettings();
            }
        }
    }
}
