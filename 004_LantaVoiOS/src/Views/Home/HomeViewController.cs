/*
 * Builds the app's root four-tab bar (discover, refund tracker, profile, more), each tab wrapped
 * in its own navigation controller, and keeps the navigation service told which tab is current.
 * The tab icons are loaded in ViewDidLoad before the base layout step builds the tabs from them.
 * Afterwards the refund and profile icons are swapped between plain and notification variants as
 * property-change and validation events come in from the presentation view models. Event handlers
 * are attached in SubscribeEvents and must be detached in the same set by UnsubscribeEvents.
 */
using System;
using CoreFoundation;
using SystemConfiguration;
using UIKit;
using LantaVo.iOS.Utilities;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.iOS.Views.Discover;
using LantaVo.iOS.Views.RefundTracker;
using LantaVo.iOS.Views.Profile;
using CommonServiceLocator;
using LantaVo.iOS.Services;
using LantaVo.Portable.Home;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.RefundTracker;
using LantaVo.Portable.Profile;
using LantaVo.Portable.Utilities;

namespace LantaVo.iOS.Views.Home
{
    public class HomeViewController : TabBarControllerBase<HomePresentationViewModel>
    {
        private UIViewController _discoverTab;
        private UIViewController _refundTrackerTab;
        private UIViewController _profileTab;
        private UIViewController _moreTab;

        private UIImage _bottomBarRefundTrackerOn;
        private UIImage _bottomBarRefundTrackerOff;
        private UIImage _bottomBarRefundTrackerOnNotif;
        private UIImage _bottomBarRefundTrackerOffNotif;
        private UIImage _bottomBarProfileOn;
        private UIImage _bottomBarProfileOff;
        private UIImage _bottomBarProfileOnNotif;
        private UIImage _bottomBarProfileOffNotif;

        /// <summary>
        /// Set by the constructor, so it holds the most recently constructed instance and lets
        /// other code reach the tab bar, for example through GoToTab.
        /// </summary>
        public static HomeViewController Current { get; private set; }
        /// <summary>
        /// These view models are resolved from the service locator when the instance is
        /// constructed, before any view lifecycle method runs.
        /// </summary>
        private RefundTrackerPresentationViewModel _refundTrackerPVM = ServiceLocator
            .Current.GetInstance<RefundTrackerPresentationViewModel>();
        private ProfileAccountVerificationPresentationViewModel _profileVerificationPVM = ServiceLocator
            .Current.GetInstance<ProfileAccountVerificationPresentationViewModel>();
        private ProfileRefundTargetPresentationViewModel _profileRefundTargetPVM = ServiceLocator
            .Current.GetInstance<ProfileRefundTargetPresentationViewModel>();
        private readonly LantaVo.Portable.Merchants.IGeolocationService _geolocationService = ServiceLocator
            .Current.GetInstance<LantaVo.Portable.Merchants.IGeolocationService>();
        private readonly LantaVo.Portable.GeoFences.IGeofenceManagerService _geofenceManagerService = ServiceLocator
            .Current.GetInstance<LantaVo.Portable.GeoFences.IGeofenceManagerService>();
        
        public HomeViewController() : base()
        {
            Current = this;
        }
        
        public override void ViewDidLoad()
        {
            // CreateLayout builds the refund tracker tab item from these images, so they have to
            // be loaded before base.ViewDidLoad lays out the tabs.
            _bottomBarRefundTrackerOn = UIImage.FromBundle("icon-refundson").ImageWithRenderingMode(UIImageRenderingMode.AlwaysOriginal);
            _bottomBarRefundTrackerOff = UIImage.FromBundle("icon-refundsoff").ImageWithRenderingMode(UIImageRenderingMode.AlwaysOriginal);
            _bottomBarRefundTrackerOnNotif = UIImage.FromBundle("icon-refundsonnotif").ImageWithRenderingMode(UIImageRenderingMode.AlwaysOriginal);
            _bottomBarRefundTrackerOffNotif = UIImage.FromBundle("icon-refundsoffnotif").ImageWithRenderingMode(UIImageRenderingMode.AlwaysOriginal);

            _bottomBarProfileOn = UIImage.FromBundle("icon-profileon").ImageWithRenderingMode(UIImageRenderingMode.AlwaysOriginal);
            _bottomBarProfileOff = UIImage.FromBundle("icon-profileoff").ImageWithRenderingMode(UIImageRenderingMode.AlwaysOriginal);
            _bottomBarProfileOnNotif = UIImage.FromBundle("icon-profileonnotif").ImageWithRenderingMode(UIImageRenderingMode.AlwaysOriginal);
            _bottomBarProfileOffNotif = UIImage.FromBundle("icon-profileoffnotif").ImageWithRenderingMode(UIImageRenderingMode.AlwaysOriginal);

            base.ViewDidLoad();
            // Relies on _discoverTab having been built by CreateLayout during base.ViewDidLoad.
            SelectedViewController = _discoverTab;
            // Setting SelectedViewController from code does not raise UIKit's selection event, so
            // the handler is called by hand to register the initial navigation controller.
            ControllerSelected(this, new UITabBarSelectionEventArgs(SelectedViewController));
        }

        public override void ViewDidAppear(bool animated)
        {
            base.ViewDidAppear(animated);
            // Both init commands run on every appearance, not only the first, so returning to the
            // home screen refreshes the home and refund tracker data.
            ViewModel.InitCommand.ExecuteAndTrack(null,  "ViewDidAppear");
            _refundTrackerPVM.InitCommand.ExecuteAndTrack(null, "ViewDidAppear");
            try
            {
                CaptiveNetwork.TryGetSupportedInterfaces(out var supportedInterfaces);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Fires on any property change of the tax-free form repository; it can only turn the
        /// profile notification icon on, because the plain icon is chosen only by ShowProfileBadge
        /// when the traveller is valid.
        /// </summary>
        private void TffPropChange(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (ViewModel.ShouldValidateTraveller() && !ViewModel.IsTravellerValid())
            {
                ShowProfileBadge();
            }
        }

        /// <summary>
        /// Raised by the view model's ValidationEvent; ShowProfileBadge re-reads the validation
        /// result itself, so nothing is passed in.
        /// </summary>
        private void ValidationFinished()
        {
            ShowProfileBadge();
        }

        public override void ViewWillAppear(bool animated)
        {
            // Hides the outer navigation bar on each appearance so that only each tab's own
            // navigation bars are seen.
            NavigationController.NavigationBar.Hidden = true;
            base.ViewWillAppear(animated);
        }

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();

            // The null checks let a service locator that returns null for one of these view models
            // skip that subscription without failing.
            if (_refundTrackerPVM != null)
            {
                _refundTrackerPVM.PropertyChanged += PresentationViewModels_PropertyChanged;
            }
            if (_profileVerificationPVM != null)
            {
                _profileVerificationPVM.PropertyChanged += PresentationViewModels_PropertyChanged;
            }
            if (_profileRefundTargetPVM !=  null)
            {
                _profileRefundTargetPVM.PropertyChanged += PresentationViewModels_PropertyChanged;
            }
            // Each handler attached here is removed in UnsubscribeEvents; adding one here without
            // removing it there would keep this controller attached to long-lived services.
            ViewControllerSelected += ControllerSelected;
            ViewModel.ValidationEvent += ValidationFinished;
            ViewModel._taxFreeFormRepository.PropertyChanged += TffPropChange;
            ShouldSelectViewController += ShouldSelectViewControllerHandler;
            _geolocationService.GeoCityChanged += GeoCityChanged;
        }

        protected override void UnsubscribeEvents()
        {
            base.UnsubscribeEvents();

            if (_refundTrackerPVM != null)
            {
                _refundTrackerPVM.PropertyChanged -= PresentationViewModels_PropertyChanged;
            }
            if (_profileVerificationPVM != null)
            {
                _profileVerificationPVM.PropertyChanged -= PresentationViewModels_PropertyChanged;
            }
            if (_profileRefundTargetPVM !=  null)
            {
                _profileRefundTargetPVM.PropertyChanged -= PresentationViewModels_PropertyChanged;
            }
            ViewControllerSelected -= ControllerSelected;
            ViewModel.ValidationEvent -= ValidationFinished;
            ViewModel._taxFreeFormRepository.PropertyChanged -= TffPropChange;
            ShouldSelectViewController -= ShouldSelectViewControllerHandler;
            _geolocationService.GeoCityChanged -= GeoCityChanged;
        }

        /// <summary>
        /// The fences are registered when the city changes, as Home does for the older generation; the manager
        /// registers only the fences not registered yet.
        /// </summary>
        private void GeoCityChanged(object sender, EventArgs e)
        {
            // Started without awaiting, so the city-change handler returns at once and the
            // registration runs in the background.
            _geofenceManagerService.RegisterGeofencesAsync().Forget();
        }

        /// <summary>
        /// Hands the navigation service the selected controller's runtime type name together with
        /// that controller cast to a navigation controller, which is null if the tab is not one.
        /// </summary>
        private void ControllerSelected (object sender, UITabBarSelectionEventArgs e) {
            (ServiceLocator.Current.GetInstance<INavigationService>() as NavigationService).
                SelectCurrentNavigationController(e.ViewController.GetType().FullName, e.ViewController as UINavigationController);
            TabBar.BackgroundColor = UIColor.White;
        }

        private bool ShouldSelectViewControllerHandler(UITabBarController tabBarController, UIViewController viewController) 
        {
            // Applies only when the profile tab is tapped while it is already selected; UIKit's
            // default for that tap is to pop the tab's navigation stack back to its root.
            if (viewController.Equals(tabBarController.SelectedViewController) &&
                (viewController as UINavigationController)?.ViewControllers?[0] is ProfileHomeViewController)
            {
                var nav = (UINavigationController)viewController;
                // With only ProfileHomeViewController on the stack there is nothing to pop, so the
                // tap goes through as normal.
                if (nav.ViewControllers?.Length <= 1)
                {
                    return true;
                }
                (nav.ViewControllers?[1] as IUnsavedDataActionViewController)?.RunUnsavedDataActionViewController();
                return false;
            }

            return true;
        }

        protected override void CreateLayout()
        {
            TabBar.Translucent = false;
            TabBar.BackgroundColor = UIColor.White;
            TabBar.TintColor = Statics.Colors.RainbowBlue;
            // Shifts each tab title by -2 on the vertical axis, which moves it up, closer to its
            // icon.
            int offsetConstant = -2;

            var discoverTabBarItem = new UITabBarItem(ResourceService.GetString("HomeBottomBarButtonDiscover"), UIImage.FromBundle("icon-discoveroff").ImageWithRenderingMode(UIImageRenderingMode.AlwaysOriginal), UIImage.FromBundle("icon-discoveron").ImageWithRenderingMode(UIImageRenderingMode.AlwaysOriginal))
            {
                AccessibilityIdentifier = "HomeBottomBarButtonDiscover"
            };
            discoverTabBarItem.TitlePositionAdjustment = new UIOffset(0, offsetConstant);
            _discoverTab = new UINavigationController(new DiscoverHomeViewController())
            {
                TabBarItem = discoverTabBarItem
            };

            var refundTrackerTabBarItem = new UITabBarItem(ResourceService.GetString("PurchasesScreenTitle"), _bottomBarRefundTrackerOff, _bottomBarRefundTrackerOn)
            {
                AccessibilityIdentifier = "HomeBottomBarButtonRefundTracker"
            };
            refundTrackerTabBarItem.TitlePositionAdjustment = new UIOffset(0, offsetConstant);
            _refundTrackerTab = new UINavigationController(new RefundTrackerViewController())
            {
                TabBarItem = refundTrackerTabBarItem
            };

            // The profile tab starts with the notification icons when the user is not logged in;
            // ShowProfileBadge later replaces them according to traveller validation.
            var profileTabBarItem = new UITabBarItem(ResourceService.GetString("HomeBottomBarButtonProfile"), ViewModel.IsNotLoggedIn ? _bottomBarProfileOffNotif : _bottomBarProfileOff, ViewModel.IsNotLoggedIn ? _bottomBarProfileOnNotif : _bottomBarProfileOn)
            {
                AccessibilityIdentifier = "HomeBottomBarButtonProfile"
            };
            profileTabBarItem.TitlePositionAdjustment = new UIOffset(0, offsetConstant);
            _profileTab = new UINavigationController(new ProfileHomeViewController())
            {
                TabBarItem = profileTabBarItem
            };

            var moreTabBarItem = new UITabBarItem(ResourceService.GetString("HomeBottomBarButtonMore"), UIImage.FromBundle("icon-moreoff").ImageWithRenderingMode(UIImageRenderingMode.AlwaysOriginal), UIImage.FromBundle("icon-moreon").ImageWithRenderingMode(UIImageRenderingMode.AlwaysOriginal))
            {
                AccessibilityIdentifier = "HomeBottomBarButtonMore"
            };
            moreTabBarItem.TitlePositionAdjustment = new UIOffset(0, offsetConstant);
            _moreTab = new UINavigationController(new More.MoreHomeViewController())
            {
                TabBarItem = moreTabBarItem
            };

            // This order sets the left-to-right order of the tabs in the bar.
            ViewControllers = new UIViewController[]
            {
                _discoverTab,
                _refundTrackerTab,
                _profileTab,
                _moreTab,
            };
        }

        /// <summary>
        /// Shared by the three presentation view models; only a ShowRefundBadge change has an
        /// effect, and it always reads the refund tracker view model no matter which one sent it.
        /// </summary>
        void PresentationViewModels_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(RefundTrackerPresentationViewModel.ShowRefundBadge))
            {
                ShowRefundBadge();
            }
        }

        /// <summary>
        /// The unselected and selected images are always set as a matched pair, so switching tabs
        /// keeps the same badge state.
        /// </summary>
        public void ShowRefundBadge()
        {
            if (_refundTrackerPVM.ShowRefundBadge)
            {
                _refundTrackerTab.TabBarItem.Image = _bottomBarRefundTrackerOffNotif;
                _refundTrackerTab.TabBarItem.SelectedImage = _bottomBarRefundTrackerOnNotif;
            }
            else
            {
                _refundTrackerTab.TabBarItem.Image = _bottomBarRefundTrackerOff;
                _refundTrackerTab.TabBarItem.SelectedImage = _bottomBarRefundTrackerOn;
            }
        }

        public void ShowProfileBadge()
        {
            // Guests are left with whatever profile icon is already shown, so the icon chosen in
            // CreateLayout stays.
            if(ViewModel.IsUserGuest)
            {
                return;
            }

            if (ViewModel.IsTravellerValid())
            {
                _profileTab.TabBarItem.Image = _bottomBarProfileOff;
                _profileTab.TabBarItem.SelectedImage = _bottomBarProfileOn;
            }
            else
            {
                _profileTab.TabBarItem.Image = _bottomBarProfileOffNotif;
                _profileTab.TabBarItem.SelectedImage = _bottomBarProfileOnNotif;
            }
        }

        public void GoToTab(string targetScreenName)
        {
            switch (targetScreenName)
            {
                case "DiscoverHome":
                    SelectTab(_discoverTab);
                    break;
                case "RefundTrackerHome":
                    SelectTab(_refundTrackerTab);
                    break;
                case "ProfileHome":
                    SelectTab(_profileTab);
                    break;
                case "MoreHome":
                    SelectTab(_moreTab);
                    break;
                // Unknown names fall back to the discover tab and are tracked as an error with the
                // name appended: "Account" becomes the event "select_tabAccount".
                default:
                    SelectTab(_discoverTab);
                    TrackingService.TrackEvent("select_tab" + targetScreenName, Portable.Statics.TrackingStatics.Category_Errors, "");
                    break;
            }
        }

        /// <summary>
        /// Calls the selection handler by hand because selecting from code does not raise UIKit's
        /// tab selection event.
        /// </summary>
        private void SelectTab(UIViewController viewController)
        {
            SelectedViewController = viewController;
            ControllerSelected(this, new UITabBarSelectionEventArgs(SelectedViewController));
        }
    }
}
