/*
 * Base tab bar controller that resolves its view model and services lazily from the service
 * locator and listens for changes only while visible. ViewWillAppear subscribes to view model
 * property changes and to the app's resign-active and become-active notifications, and
 * ViewDidDisappear removes them. Each appearance and each return to the active state runs
 * OnDeeplinkNavigation. That method reads any pending deeplink from the deeplink service,
 * navigates to it, and records tracking events for the link, its trigger source and a stored
 * geofence location name.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using CommonServiceLocator;
using Foundation;
using LantaVo.Portable.Common;
using LantaVo.Portable.Common.Deeplink;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Statics;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities;
using LantaVo.iOS.Utilities.Extensions;
using UIKit;

namespace LantaVo.iOS.Views.Common.ViewControllers
{
    public abstract class TabBarControllerBase<T> : UITabBarController, IViewController, IIdentifiableViewController where T : ViewModelBase
    {
        /// <summary>
        /// True between SubscribeEvents and UnsubscribeEvents; it stops ViewWillAppear from adding
        /// the handler and observers a second time.
        /// </summary>
        private bool _eventsSubscribed;

        /// <summary>
        /// These are tokens returned by the block-based AddObserver calls, kept because removing
        /// those observers requires the token.
        /// </summary>
        private NSObject _willResignActiveNotificationObserver;
        private NSObject _didBecomeActiveNotificationObserver;

        private T _ViewModel;
        private IResourceService _resourceService;
        private ITrackingService _trackingService;
        private IDeeplinkService _deeplinkService;
        private IPreferencesService _preferencesService;

        #region Properties
        /// <summary>
        /// Resolved on first access and cached, so later reads return the same instance; the
        /// service properties below follow the same pattern.
        /// </summary>
        public T ViewModel => _ViewModel ??= ServiceLocator.Current.GetInstance<T>();

        protected IResourceService ResourceService => _resourceService ??= ServiceLocator.Current.GetInstance<IResourceService>();

        protected ITrackingService TrackingService => _trackingService ??= ServiceLocator.Current.GetInstance<ITrackingService>();

        protected IDeeplinkService DeeplinkService => _deeplinkService ??= ServiceLocator.Current.GetInstance<IDeeplinkService>();

        protected IPreferencesService PreferencesService => _preferencesService ??= ServiceLocator.Current.GetInstance<IPreferencesService>();

        public string ViewName { get { return AccessibilityIdentifierHelper.GetViewName(this); } }
        #endregion

        public TabBarControllerBase()
        {
            TabBar.Translucent = false;
        }

        #region UIViewController Methods
        public override void ViewDidLoad()
        {
            // Subclass layout is built before UIKit's own ViewDidLoad runs.
            CreateLayout();

            base.ViewDidLoad();
        }

        public override void ViewWillAppear(bool animated)
        {
            if (!_eventsSubscribed)
                SubscribeEvents();

            // The navigation bar is restyled on every appearance, so a style changed by another
            // screen is put back.
            this.WillSetNavigationBarStyle(Colors.RainbowBlue, UIColor.White, UIStatusBarStyle.LightContent);
            
            base.ViewWillAppear(animated);
        }

        public override void ViewDidAppear(bool animated)
        {
            base.ViewDidAppear(animated);

            // Running the become-active logic on each appearance also handles a deeplink that is
            // already pending when the tab bar first shows, without waiting for a notification.
            BecomeActiveNotification();
        }

        public override void ViewDidDisappear(bool animated)
        {
            // Hidden controllers get neither property changes nor app-state notifications until
            // ViewWillAppear subscribes again.
            UnsubscribeEvents();

            base.ViewDidDisappear(animated);
        }
        #endregion

        public virtual void WillSetNavigationBarStyle(UIColor backgroundColor, UIColor foregroundColor, UIStatusBarStyle statusBarStyle)
        {
            this.NavigationController.SetNavigationBarStyle(backgroundColor, foregroundColor, statusBarStyle);
        }

        #region View Creation
        protected virtual void CreateLayout()
        {
        }
        #endregion

        #region Events

        protected virtual void SubscribeEvents()
        {
            _eventsSubscribed = true;

            if (ViewModel != null)
                ViewModel.PropertyChanged += PresentationViewModel_PropertyChanged;

            _willResignActiveNotificationObserver = NSNotificationCenter.DefaultCenter.AddObserver(UIApplication.WillResignActiveNotification, ResignActiveNotificationCallback);
            _didBecomeActiveNotificationObserver = NSNotificationCenter.DefaultCenter.AddObserver(UIApplication.DidBecomeActiveNotification, BecomeActiveNotificationCallback);
        }

        protected virtual void UnsubscribeEvents()
        {
            _eventsSubscribed = false;

            if (ViewModel != null)
                ViewModel.PropertyChanged -= PresentationViewModel_PropertyChanged;

            if (_willResignActiveNotificationObserver != null)
                NSNotificationCenter.DefaultCenter.RemoveObserver(_willResignActiveNotificationObserver);

            if (_didBecomeActiveNotificationObserver != null)
                NSNotificationCenter.DefaultCenter.RemoveObserver(_didBecomeActiveNotificationObserver);
        }

        /// <summary>
        /// Empty hook; subclasses override it to react to view model property changes.
        /// </summary>
        protected virtual void PresentationViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {

        }

        protected virtual void ResignActiveNotification()
        {
        }

        protected virtual void BecomeActiveNotification()
        {
            // handle deeplink upon process termination
            OnDeeplinkNavigation();
        }

        protected virtual void ResignActiveNotificationCallback(NSNotification notification)
        {
            ResignActiveNotification();
        }

        protected virtual void BecomeActiveNotificationCallback(NSNotification notification)
        {
            BecomeActiveNotification();
        }

        public async void OnDeeplinkNavigation()
        {
            // Waits 200 milliseconds before reading the deeplink service's current link and
            // trigger source.
            await Task.Delay(200);
            var deeplink = DeeplinkService?.CurrentDeeplink;
            var triggerSource = DeeplinkService?.CurrentTriggerSource;

            // A null or empty link ends the method with nothing tracked. Otherwise it tracks a
            // home deeplink click, asks the service to proceed to the link, and then handles a
            // non-empty trigger source.
            if (!string.IsNullOrEmpty(deeplink))
            {
                TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_Home_Deeplink, "");

                DeeplinkService?.ProceedToDeeplink(deeplink);

                if (!string.IsNullOrEmpty(triggerSource))
                {
                    // For a push notification click, a stored geofence location name is tracked
                    // and then removed, so a later deeplink does not report it again.
                    if (triggerSource.Equals(DeeplinkTrigger.PUSH_NOTIFICATIONS_CLICK, StringComparison.OrdinalIgnoreCase))
                    {
                        var geofenceLocationName = PreferencesService?.GetString(SettingsKeys.GeoFenceNotificationLocationName);
                        if (!string.IsNullOrEmpty(geofenceLocationName))
                        {
                            TrackingService.TrackEvent(TrackingStatics.Event_Push_Notification_Clicked, geofenceLocationName, TrackingStatics.Category_PushNotifications);
                            PreferencesService.RemoveKey(SettingsKeys.GeoFenceNotificationLocationName);
                        }
                    }

                    // Lowercasing with the invariant culture gives the same event name and label
                    // regardless of the original casing.
                    TrackingService.TrackEvent(triggerSource.ToLowerInvariant(), deeplink.ToLowerInvariant(), TrackingStatics.Category_DeepLinking);
                }
            }
        }

        #endregion
    }
}
