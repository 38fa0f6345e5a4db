/*
 * Shows the membership card full screen, with the tab bar hidden and a close button in place of
 * back, and offers an Add to Apple Wallet button for the pass. CreateLayout builds the card and a
 * new add-pass button, but the button is put on screen only when the view model's Pass changes and
 * that pass is not already in the wallet. A true ShouldReload rebuilds the layout. Tapping the
 * button presents the system add-pass sheet from the top-most presented controller.
 */
using System;
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using Foundation;
using PassKit;
using LantaVo.Portable.Profile;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.Portable.Statics;
using UIKit;

namespace LantaVo.iOS.Views.Profile.MembershipCard
{
    public class MembershipCardViewController : ViewControllerBase<ProfileMembershipCardPresentationViewModel>
    {
        private MembershipCardFullView _cardView;
        private UIStackView _addToAppleWalletView;
        private PKAddPassButton _addPassButton;

        public MembershipCardViewController()
        {
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
        }

        public override void ViewWillDisappear(bool animated)
        {
            // Undoes the hiding done in WillSetNavigationBarStyle so other screens get the tab bar
            // back.
            TabBarController.TabBar.Hidden = false;
            TabBarController.TabBar.Translucent = false;
            base.ViewWillDisappear(animated);
        }

        public override void ViewDidAppear(bool animated)
        {
            // The gradient is laid out again once the view is on screen, after the first pass in
            // CreateLayout.
            _cardView?.LayoutGradient();
            base.ViewDidAppear(animated);
        }

        public override void WillSetNavigationBarStyle(UIColor backgroundColor, UIColor foregroundColor, UIStatusBarStyle statusBarStyle)
        {
            TabBarController.TabBar.Hidden = true;
            TabBarController.TabBar.Translucent = true;

            // The passed colours are ignored: this screen always uses a white bar, black content
            // and the default status bar style.
            base.WillSetNavigationBarStyle(
                UIColor.White,
                UIColor.Black,
                UIStatusBarStyle.Default
            );
        }
        
        protected override void ConfigureNavigationBar()
        {
            // The back button is swapped for a close button on the right that runs OnGoBack.
            NavigationItem.HidesBackButton = true;

            var closeButton = new UIBarButtonItem(
                UIImage.FromBundle("icon-close-dark").ImageWithRenderingMode(UIImageRenderingMode.AlwaysOriginal), UIBarButtonItemStyle.Plain,
                (sender, args) => OnGoBack());

            NavigationItem.SetRightBarButtonItem(closeButton, false);


            base.ConfigureNavigationBar();
        }

        protected override void CreateLayout()
        {
            AutomaticallyAdjustsScrollViewInsets = false;

            View.BackgroundColor = UIColor.White;
            
            Title = ResourceService.GetString("ProfileMembershipCardLabelHeader");

            // A reload replaces the card of the earlier pass instead of laying a new one over it.
            _cardView?.RemoveFromSuperview();
            _cardView = new MembershipCardFullView(ViewModel, ResourceService);

            View.AddSubview(_cardView);

            _cardView.LayoutGradient();

            // The card ends 78 points above the bottom, which leaves room for the wallet button
            // pinned 10 points above the bottom.
            View.AddConstraints(
                _cardView.AtTopOf(View, 10),
                _cardView.AtBottomOf(View, 78),
                _cardView.WithSameLeft(View),
                _cardView.WithSameRight(View)
            );

            // Created but not added to the view here; PresentationViewModel_PropertyChanged places
            // it once Pass changes.
            _addPassButton = new PKAddPassButton(PKAddPassButtonStyle.Black);

            _addPassButton.TouchUpInside += AddToWalletButton_TouchUpInside;
        }

        protected override void PresentationViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.Pass))
            {
                // A pass that is already in the wallet gets no add button.
                if (ViewModel?.Pass?.PkPassExists() == true)
                {
                    return;
                }

                // Wraps the button in a stack view centered horizontally and 10 points above the
                // bottom, inside the card's 78-point gap.
                _addToAppleWalletView = new UIStackView(new[] { _addPassButton })
                {
                    Axis = UILayoutConstraintAxis.Vertical,
                    Spacing = 4,
                    Distribution = UIStackViewDistribution.FillProportionally,
                    TranslatesAutoresizingMaskIntoConstraints = false
                };

                View.AddSubview(_addToAppleWalletView);

                View.AddConstraints(_addToAppleWalletView.WithSameCenterX(View),
                    _addToAppleWalletView.WithSameBottom(View).Minus(10));

                return;
            }

            // Only a true ShouldReload rebuilds; other properties go to the base handler.
            if (e.PropertyName == nameof(ViewModel.ShouldReload) && ViewModel.ShouldReload)
            {
                CreateLayout();
                return;
            }

            base.PresentationViewModel_PropertyChanged(sender, e);
        }

        private void AddToWalletButton_TouchUpInside(object sender, EventArgs e)
        {
            try
            {
                PKPass passToLoad = ViewModel?.Pass?.ToPKPass();

                // With no pass to convert, the tap does nothing.
                if (passToLoad == null)
                {
                    return;
                }

                PKAddPassesViewController viewControler = new PKAddPassesViewController(passToLoad);

                // Walks down the chain of presented controllers from the key window's root,
                // because UIKit presents only from a controller that is not already presenting
                // another.
                UIViewController rootViewController = UIApplication.SharedApplication.KeyWindow.RootViewController;
                while (rootViewController.PresentedViewController != null)
                {
                    rootViewController = rootViewController.PresentedViewController;
                }

                TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_GbCard_AddToWallet, "");
                rootViewController.PresentViewController(viewControler, true, null);
            }
            catch (Exception ex)
            {
                // Failures are tracked and not rethrown.
                TrackingService.TrackException(ex);
            }
        }
    }
}
