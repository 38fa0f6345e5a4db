/*
 * Main shell screen with a bottom navigation bar for the discover, refund tracker, profile and
 * more tabs; tab content is swapped in through the navigation service. Creation resolves the view
 * models and services, runs the refund tracker init, places the discover home fragment and marks
 * discover as selected. Each resume re-attaches handlers, runs the home init and sends a device
 * registration with the current push token. Tab icons are rebuilt from the selected tab and two
 * badge flags, and a change to the refund badge flag redraws them. Back pops fragments first, then
 * needs a second press within the toast window to leave.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Android.App;
using Android.Content.Res;
using Android.OS;
using Android.Support.Design.Internal;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using CommonServiceLocator;
using Firebase.Iid;
using LantaVo.Droid.Fragments;
using LantaVo.Droid.Fragments.Discover;
using LantaVo.Droid.Services;
using LantaVo.Droid.Utils;
using LantaVo.Portable.Common;
using LantaVo.Portable.Home;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.RefundTracker;
using LantaVo.Portable.RefundTracker.Services.DataModel;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Utilities;
using DeviceInstallation = LantaVo.Portable.RefundTracker.Services.DataModel.DeviceInstallation;

namespace LantaVo.Droid.Activities.Home
{
    [Activity(Label = "HomeActivity", WindowSoftInputMode = SoftInput.AdjustPan | SoftInput.StateHidden)]
    public class HomeActivity : ActivityBase
    {
        /// <summary>
        /// Milliseconds the exit toast stays armed: a second back press within these 2000 ms closes
        /// the activity.
        /// </summary>
        const int TOAST_TIMEOUT = 2000;

        HomePresentationViewModel _viewModel;
        INavigationService _navigationService;
        ITrackingService _trackingService;
        RefundTrackerPresentationViewModel _refundTrackerPvm;
        /// <summary>
        /// Resource id of the selected tab, kept so that a badge change can redraw the icons with
        /// the right tab highlighted.
        /// </summary>
        int _activeBottomItem;
        /// <summary>
        /// True while the exit toast window is open.
        /// </summary>
        bool _isToastExitShown;

        /// <summary>
        /// Set in OnCreate and again in each OnResume; no code here clears it.
        /// </summary>
        public static HomeActivity Current { get; private set; }

        GeoLocationService _geoLocationService;

        BottomNavigationView _bottomNavigation;
        BottomNavigationView BottomNavigation => _bottomNavigation ?? (_bottomNavigation = FindViewById<BottomNavigationView>(Resource.Id.bottom_navigation));
        FrameLayout _frameLayoutContent;
        FrameLayout FrameLayoutContent => _frameLayoutContent ?? (_frameLayoutContent = FindViewById<FrameLayout>(Resource.Id.frameLayoutContent));
        ViewGroup _viewGroupRoot;
        ViewGroup ViewGroupRoot => _viewGroupRoot ?? (_viewGroupRoot = FindViewById<ViewGroup>(Resource.Id.viewGroupRoot));

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Current = this;

            // Services are resolved only while _viewModel is still unset.
            if (_viewModel == null)
            {
                _viewModel = ServiceLocator.Current.GetInstance<HomePresentationViewModel>();
                _refundTrackerPvm = ServiceLocator.Current.GetInstance<RefundTrackerPresentationViewModel>();
                _navigationService = ServiceLocator.Current.GetInstance<INavigationService>();
                _trackingService = ServiceLocator.Current.GetInstance<ITrackingService>();
                _geoLocationService = ServiceLocator.Current.GetInstance<GeoLocationService>();
            }

            SetContentView(Resource.Layout.activity_home);

            // Once, when Home is made: run on every resume, its OnInit would clear the force-refresh
            // flag before RefundTrackerListFragment.OnResume reads it for the refund just tracked.
            _refundTrackerPvm.InitCommand.Execute();

            InitHome();

            // The handlers are attached only in OnResume, so this selection does not reach
            // BottomNavigation_NavigationItemSelected and does not navigate on top of the fragment
            // InitHome placed.
            BottomNavigation.SelectedItemId = _activeBottomItem = Resource.Id.bottom_discover;
            BottomNavigation.SetShiftMode(false, false);
            // A null tint list keeps the drawables' own colours, which the Update*Icon methods
            // swap for each state.
            BottomNavigation.ItemIconTintList = null;
        }

        protected override void OnResume()
        {
            base.OnResume();
            Current = this;

            RegisterEvents();
            _viewModel.InitCommand.Execute();

            // A device registration is sent on every resume, not only once.
            RegisterDevice(FirebaseInstanceId.Instance.Token);
        }

        protected override void OnPause()
        {
            base.OnPause();
            UnregisterEvents();
        }

        public override async void OnBackPressed()
        {
            // The current fragment hears the back press first, and the activity's own handling
            // below still runs afterwards.
            FragmentBase.CurrentFragment?.OnBackPressed();

            // While fragments are on the back stack, back only pops one of them.
            if (FragmentManager.BackStackEntryCount > 0)
            {
                base.OnBackPressed();
            }
            else if (!_isToastExitShown)
            {
                Toast.MakeText(this, Resources.GetString(Resource.String.home_exit_toast), ToastLength.Short).Show();
                _isToastExitShown = true;

                // Because the method is async void, Android gets control back at this await and
                // the flag resets 2000 ms later. A second press inside that window takes the
                // Finish branch.
                await Task.Delay(TOAST_TIMEOUT);
                _isToastExitShown = false;
            }
            else
            {
                Finish();
                base.OnBackPressed();
            }
        }

        protected override void RegisterEvents()
        {
            BottomNavigation.NavigationItemSelected += BottomNavigation_NavigationItemSelected;
            _refundTrackerPvm.PropertyChanged += RefundTrackerPvmOnPropertyChanged;
        }

        protected override void UnregisterEvents()
        {
            BottomNavigation.NavigationItemSelected -= BottomNavigation_NavigationItemSelected;
            _refundTrackerPvm.PropertyChanged -= RefundTrackerPvmOnPropertyChanged;
        }

        /// <summary>
        /// Only ShowRefundBadge changes matter. Icons are redrawn for the tab in _activeBottomItem
        /// so the highlight stays where it is.
        /// </summary>
        void RefundTrackerPvmOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {

            switch (propertyChangedEventArgs.PropertyName)
            {
                case nameof(RefundTrackerPresentationViewModel.ShowRefundBadge):
                    UpdateAllBottomNavigationItems(_activeBottomItem);
                    break;
            }
        }

        /// <summary>
        /// Redraws all four tab icons, and only the one matching selectedItemId gets its selected
        /// image. For example, with bottom_profile selected and IsNotLoggedIn true, profile shows
        /// pressed_badge while the others show their normal images.
        /// </summary>
        void UpdateAllBottomNavigationItems(int selectedItemId)
        {
            UpdateRefundIcon(selectedItemId == Resource.Id.bottom_refund_tracker, _refundTrackerPvm.ShowRefundBadge);
            UpdateProfileIcon(selectedItemId == Resource.Id.bottom_profile, _viewModel.IsNotLoggedIn);
            UpdateDiscoverIcon(selectedItemId == Resource.Id.bottom_discover);
            UpdateMoreIcon(selectedItemId == Resource.Id.bottom_more);
        }

        /// <summary>
        /// Picks one of four drawables from the two flags: selected with badge, selected, badge
        /// only, or plain.
        /// </summary>
        void UpdateRefundIcon(bool isSelected, bool showBadge)
        {
            var iconId = isSelected ? Resource.Drawable.main_tab_refund_tracker_selected : Resource.Drawable.main_tab_refund_tracker;
            if (showBadge)
            {
                iconId = isSelected ? Resource.Drawable.main_tab_refund_tracker_selected_badge : Resource.Drawable.main_tab_refund_tracker_badge;
            }
            SetBottomNavigationIcon(Resource.Id.bottom_refund_tracker, iconId);
        }

        /// <summary>
        /// The profile badge follows IsNotLoggedIn, so a logged-out user sees the badged profile
        /// icon.
        /// </summary>
        void UpdateProfileIcon(bool isSelected, bool showBadge)
        {
            var iconId = isSelected ? Resource.Drawable.main_tab_profile_pressed : Resource.Drawable.main_tab_profile_normal;
            if (showBadge)
            {
                iconId = isSelected ? Resource.Drawable.main_tab_profile_pressed_badge : Resource.Drawable.main_tab_profile_normal_badge;
            }
            SetBottomNavigationIcon(Resource.Id.bottom_profile, iconId);
        }

        void UpdateDiscoverIcon(bool isSelected)
        {
            var iconId = isSelected ? Resource.Drawable.main_tab_discover_pressed : Resource.Drawable.main_tab_discover_normal;
            SetBottomNavigationIcon(Resource.Id.bottom_discover, iconId);
        }

        void UpdateMoreIcon(bool isSelected)
        {
            var iconId = isSelected ? Resource.Drawable.main_tab_more_pressed : Resource.Drawable.main_tab_more_normal;
            SetBottomNavigationIcon(Resource.Id.bottom_more, iconId);
        }

        /// <summary>
        /// Sets the icon both on the menu item data and on the item view itself. If no item view
        /// exists for the id, nothing changes.
        /// </summary>
        void SetBottomNavigationIcon(int itemId, int iconId)
        {
            var iconView = FindViewById<BottomNavigationItemView>(itemId);
            iconView?.ItemData?.SetIcon(iconId);
            iconView?.SetIcon(Resources.GetDrawable(iconId, Theme));
        }

        void BottomNavigation_NavigationItemSelected(object sender, BottomNavigationView.NavigationItemSelectedEventArgs e)
        {
            // Tapping the tab that is already selected does not reload it, and only discover
            // reacts. From deeper screens it returns to discover home; from discover home or home
            // it opens the city search.
            if (BottomNavigation.SelectedItemId == e.Item.ItemId)
            {
                if (e.Item.ItemId == Resource.Id.bottom_discover)
                {
                    if (NavigationTargets.DiscoverHome != _navigationService.CurrentScreenName && NavigationTargets.Home != _navigationService.CurrentScreenName)
                    {
                        _navigationService.Navigate(NavigationTargets.DiscoverHome, false);
                    }
                    else
                    {
                        _navigationService.Navigate(NavigationTargets.DiscoverCitySearch, false);
                    }
                }
            }
            else
            {
                SelectTab(e.Item.ItemId);
            }
        }

        /// <summary>
        /// The back stack is emptied first so each tab starts from its home screen. An id other
        /// than the four tabs clears the stack and navigates nowhere.
        /// </summary>
        void LoadFragment(int id)
        {
            ClearBackstack();
            switch (id)
            {
                case Resource.Id.bottom_discover:
                    _navigationService.Navigate(NavigationTargets.DiscoverHome, true);

                    break;
                case Resource.Id.bottom_refund_tracker:
                    _navigationService.Navigate(NavigationTargets.RefundTrackerHome, true);

                    break;
                case Resource.Id.bottom_profile:
                    _navigationService.Navigate(NavigationTargets.ProfileHome, true);

                    break;
                case Resource.Id.bottom_more:
                    _navigationService.Navigate(NavigationTargets.MoreHome, true);

                    break;
            }
        }

        void ClearBackstack()
        {
            // PopBackStackImmediate pops synchronously, so the count drops on each pass and the
            // loop ends.
            while (FragmentManager.BackStackEntryCount > 0)
            {
                FragmentManager.PopBackStackImmediate();
            }
        }

        /// <summary>
        /// Shared by taps on a different tab and by GoToTab. It records the tab, checks it in the
        /// menu, redraws the icons and then loads the tab's content.
        /// </summary>
        void SelectTab(int itemId)
        {
            _activeBottomItem = itemId;
            BottomNavigation.Menu.FindItem(itemId)?.SetChecked(true);
            UpdateAllBottomNavigationItems(itemId);
            LoadFragment(itemId);
        }

        void InitHome()
        {
                // The first content is placed with a direct fragment transaction, not through the
                // navigation service.
                var transaction = FragmentManager.BeginTransaction();
                var fragment = new DiscoverHomeFragment();
                transaction.Replace(Resource.Id.frameLayoutContent, fragment);
                transaction.Commit();
                UpdateAllBottomNavigationItems(Resource.Id.bottom_discover);
        }

        public async void HideBottomAppbar()
        {
            // The visibility change waits 50 ms, and the call returns before it happens.
            await Task.Delay(50);
            BottomNavigation.Visibility = ViewStates.Gone;
        }

        public async void ShowBottomAppbar()
        {
            await Task.Delay(50);
            BottomNavigation.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Maps a navigation target name to its tab. An unknown name falls back to discover and is
        /// reported to tracking.
        /// </summary>
        public void GoToTab(string targetScreenName)
        {
            switch (targetScreenName)
            {
                case NavigationTargets.DiscoverHome:
                    SelectTab(Resource.Id.bottom_discover);
                    break;
                case NavigationTargets.RefundTrackerHome:
                    SelectTab(Resource.Id.bottom_refund_tracker);
                    break;
                case NavigationTargets.ProfileHome:
                    SelectTab(Resource.Id.bottom_profile);
                    break;
                case NavigationTargets.MoreHome:
                    SelectTab(Resource.Id.bottom_more);
                    break;
                default:
                    SelectTab(Resource.Id.bottom_discover);
                    _trackingService?.TrackException("HomeActivity :: GoToTab :: Trying to navigate to non-existent tab: " + targetScreenName, false, null);
                    break;
            }
        }

        /// <summary>
        /// Registers the device when notifications are enabled and IsDeviceRegistered is either
        /// null, meaning never registered, or false.
        /// </summary>
        void SetupNotifications()
        {
            var isNotificationEnabled = NotificationManagerCompat.From(this).AreNotificationsEnabled();
            if (_refundTrackerPvm.IsDeviceRegistered == null)
            {
                if (isNotificationEnabled)
                {
                    // Device has not been registered with the Mobile Backend.
                    RegisterDevice(FirebaseInstanceId.Instance.Token);
                }
            }
            else
            {
                if (_refundTrackerPvm.IsDeviceRegistered == true)
                {
                    if (isNotificationEnabled == false)
                    {
                        var token = FirebaseInstanceId.Instance.Id;
                    }
                }
                else
                {
                    if (isNotificationEnabled)
                    {
                        RegisterDevice(FirebaseInstanceId.Instance.Token);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the installation record from the Firebase instance id as DeviceId, the given push
        /// token, the Android release and API level (for example "Version 9 (API level 28)") and
        /// the device model. The record is then passed to the refund tracker view model.
        /// </summary>
        void RegisterDevice(string pushToken = null)
        {
            var token = FirebaseInstanceId.Instance.Id;

            var deviceInstallation = new DeviceInstallation
            {
                DeviceId = token,
                PushToken = pushToken,
                OSVersion = $"Version {Android.OS.Build.VERSION.Release} (API level {Android.OS.Build.VERSION.Sdk})",
                Type = Android.OS.Build.Model,
                Platform = Platform.ANDROID
            };

            _refundTrackerPvm.RegisterDeviceCommand.Execute(deviceInstallation);
        }
    }
}
