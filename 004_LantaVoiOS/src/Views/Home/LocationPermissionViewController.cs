/*
 * Shows a full-screen location prompt with a logo, a title, a description and a continue button,
 * and sends the button taps to the view model's allow and deny commands. The skip button is
 * created and wired but starts hidden. While the screen is shown, the tab bar and the navigation
 * bar are hidden. The navigation bar's earlier state is saved in ViewWillAppear and put back in
 * ViewWillDisappear.
 */
using System;
using UIKit;
using Cirrious.FluentLayouts.Touch;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.Portable.Home;
using LantaVo.Portable.Utilities;

namespace LantaVo.iOS.Views.Home
{
    public class LocationPermissionViewController : ViewControllerBase<LocationPermissionPresentationViewModel>
    {
        private UIImageView _locationLogo;
        private UIImageView _backgroundPatternLogo;
        private GenericLabel _titleLabel;
        private GenericLabel _descriptionLabel;
        private UIButton _allowButton;
        private UIButton _denyButton;

        /// <summary>
        /// Whether the navigation bar was hidden before this screen appeared, so that leaving puts
        /// back the earlier state instead of always showing the bar.
        /// </summary>
        private bool _navBarHiddenState;
        
        public LocationPermissionViewController() : base()
        {
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            View.BackgroundColor = UIColor.White;
        }

        public override void ViewWillDisappear(bool animated)
        {
            // Undoes the tab bar changes made in WillSetNavigationBarStyle; the tab bar is always
            // shown again on leaving, whatever its state was before.
            TabBarController.TabBar.Hidden = false;
            TabBarController.TabBar.Translucent = false;
            NavigationController.NavigationBar.Hidden = _navBarHiddenState;
            base.ViewWillDisappear(animated);
        }

        public override void ViewWillAppear(bool animated)
        {
            // Captured before hiding the bar; reading it after the next line would always give
            // true.
            _navBarHiddenState = NavigationController.NavigationBar.Hidden;
            NavigationController.NavigationBar.Hidden = true;
            base.ViewWillAppear(animated);
        }

        public override void WillSetNavigationBarStyle(UIColor backgroundColor, UIColor foregroundColor, UIStatusBarStyle statusBarStyle)
        {
            TabBarController.TabBar.Hidden = true;
            TabBarController.TabBar.Translucent = true;
            // Ignores the colours and status bar style passed in and always asks for a clear bar,
            // black foreground and default status bar.
            base.WillSetNavigationBarStyle(UIColor.Clear, UIColor.Black, UIStatusBarStyle.Default);
        }

        protected override void CreateLayout()
        {
            _locationLogo = new UIImageView(UIImage.FromBundle("icon-location"))
            {
                ContentMode = UIViewContentMode.ScaleAspectFit,
                TranslatesAutoresizingMaskIntoConstraints = false
            };
            _backgroundPatternLogo = new UIImageView(UIImage.FromBundle("icon-logobackground"))
            {
                ContentMode = UIViewContentMode.TopRight,
                TranslatesAutoresizingMaskIntoConstraints = false
            };
            _titleLabel = new Headline2Label
            {
                TextColor = Colors.RainbowBlue,
                Lines = 0,
                LineBreakMode = UILineBreakMode.WordWrap,
                Text = ResourceService.GetString("LocationPermissionLabelTitle"),
                TranslatesAutoresizingMaskIntoConstraints = false
            };
            _titleLabel.ApplyAllTextAttributes(0.3, 41);
            _descriptionLabel = new ParagraphLabel
            {
                TextColor = UIColor.Black.ColorWithAlpha(0.54f),
                TextAlignment = UITextAlignment.Natural,
                Lines = 0,
                LineBreakMode = UILineBreakMode.WordWrap,
                Text = ResourceService.GetString("LocationPermissionLabelDescription"),
                TranslatesAutoresizingMaskIntoConstraints = false
            };
            _descriptionLabel.ApplyAllTextAttributes(-0.5, 24);
            _allowButton = new PrimaryButton(ResourceService, "CommonLabelContinue");
            // Stays in the view while hidden, so its constraints still anchor the continue button
            // above it.
            _denyButton = new OutlineButton(ResourceService, "LocationPermissionButtonSkip")
            {
                Hidden = true
            };
            // The views are added before the constraints are built, because constraints between
            // views require them to share the view hierarchy.
            View.AddSubviews(_locationLogo, _backgroundPatternLogo, _titleLabel, _descriptionLabel, _allowButton, _denyButton);

            base.CreateLayout();
        }

        protected override void CreateLayoutConstraints()
        {
            View.AddConstraints(
                _locationLogo.WithSameTop(View).Plus(64),
                _locationLogo.WithSameLeft(View).Plus(30));
            _locationLogo.AddConstraints(
                _locationLogo.Height().EqualTo(80),
                _locationLogo.Width().EqualTo(60));
            // The background pattern is pinned 100 points above the continue button and to the
            // right of the location logo, so it moves when the buttons move.
            View.AddConstraints(
                _backgroundPatternLogo.Above(_allowButton, 100),
                _backgroundPatternLogo.ToRightOf(_locationLogo, null));
            View.AddConstraints(
                _titleLabel.WithSameLeft(View).Plus(30),
                _titleLabel.WithSameRight(View).Minus(30),
                _titleLabel.Below(_locationLogo, 15));
            View.AddConstraints(
                _descriptionLabel.WithSameLeft(View).Plus(30),
                _descriptionLabel.WithSameRight(View).Minus(30),
                _descriptionLabel.Below(_titleLabel, null).Plus(15));
            // The buttons are stacked from the bottom: skip 30 points above the bottom edge,
            // continue 16 points above skip, so continue sits above an empty space while skip is
            // hidden.
            View.AddConstraints(
                _denyButton.WithSameLeft(View).Plus(30),
                _denyButton.WithSameRight(View).Minus(30),
                _denyButton.WithSameBottom(View).Minus(30));
            View.AddConstraints(
                _allowButton.WithSameLeft(View).Plus(30),
                _allowButton.WithSameRight(View).Minus(30),
                _allowButton.Above(_denyButton, null).Minus(16));
            _allowButton.AddConstraints(
                _allowButton.Height().EqualTo(Layout.ButtonStandardHeight));
        }

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();

            // The buttons are null until CreateLayout has run, so these checks stop subscription
            // from failing before layout.
            if (_allowButton != null)
            {
                _allowButton.TouchUpInside += AllowButtonTouchUpInside;
            }
            if (_denyButton != null)
            {
                _denyButton.TouchUpInside += DenyButtonTouchUpInside;
            }
        }

        protected override void UnsubscribeEvents()
        {
            base.UnsubscribeEvents();

            if (_allowButton != null)
            {
                _allowButton.TouchUpInside -= AllowButtonTouchUpInside;
            }
            if (_denyButton != null)
            {
                _denyButton.TouchUpInside -= DenyButtonTouchUpInside;
            }
        }

        private void AllowButtonTouchUpInside(object sender, EventArgs e)
        {
            ViewModel.AllowCommand.ExecuteAndTrack(null, "AllowButtonTouchUpInside");
        }

        private void DenyButtonTouchUpInside(object sender, EventArgs e)
        {
            ViewModel.DenyCommand.ExecuteAndTrack(null, "DenyButtonTouchUpInside");
        }
    }
}
