/*
 * Turns a pending deep link into navigation and analytics when DeeplinkNavigationCommand runs. The
 * link and its trigger source come from the deep link service, and nothing happens when the link
 * is empty. After navigating, a push-notification trigger also reports the stored geofence
 * location name once. Every non-empty trigger is then tracked together with the link, both
 * lowercased.
 */
using LantaVo.Portable.Common.Deeplink;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Merchants;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Utilities;
using System;

namespace LantaVo.Portable.Common;
public class DeepLinkViewModel : LocationViewModel
{
    private readonly IPreferencesService _preferencesService;
    private readonly IDeeplinkService _deeplinkService;

    public RelayCommand DeeplinkNavigationCommand { get; private set; }

    public DeepLinkViewModel(INavigationService navigationService,
        ITrackingService trackingService,
        IResourceService resourceService,
        IDialogService dialogService,
        IGeolocationService geolocationService,
        IPlatformService platformService,
        IPreferencesService preferencesService,
        IDeeplinkService deeplinkService) : base(navigationService, trackingService, resourceService, dialogService,
        geolocationService, platformService)
    {
        _preferencesService = preferencesService;
        _deeplinkService = deeplinkService;
        DeeplinkNavigationCommand = new RelayCommand(this, OnDeeplinkNavigation);
    }

    private void OnDeeplinkNavigation()
    {
        // Both values are read into locals before ProceedToDeeplink runs, so the tracking below
        // uses the values from the moment of the click.
        var currentDeeplink = _deeplinkService.CurrentDeeplink;
        var currentTriggerSource = _deeplinkService.CurrentTriggerSource;

        if (!string.IsNullOrEmpty(currentDeeplink))
        {
            TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_Home_Deeplink, "");
            _deeplinkService.ProceedToDeeplink(currentDeeplink);

            // Without a trigger source, only the button click is tracked.
            if (!string.IsNullOrEmpty(currentTriggerSource))
            {
                if (currentTriggerSource.Equals(DeeplinkTrigger.PUSH_NOTIFICATIONS_CLICK,
                        StringComparison.OrdinalIgnoreCase))
                {
                    string locationName =
                        _preferencesService.GetString(SettingsKeys.GeoFenceNotificationLocationName);
                    if (!string.IsNullOrEmpty(locationName))
                    {
                        TrackingService.TrackEvent(TrackingStatics.Event_Push_Notification_Clicked,
                            locationName, TrackingStatics.Category_PushNotifications);
                        // Removing the key after tracking means a later deep link reports a
                        // location name only if a new one has been stored.
                        _preferencesService.RemoveKey(SettingsKeys.GeoFenceNotificationLocationName);
                    }
                }

                // Example: trigger "Push" and link "Coupon?Id=A" are tracked as "push" and
                // "coupon?id=a".
                TrackingService.TrackEvent(currentTriggerSource.ToLowerInvariant(),
                    currentDeeplink.ToLowerInvariant(), TrackingStatics.Category_DeepLinking);
            }
        }
    }
}
