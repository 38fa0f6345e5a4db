/*
 * Builds the landing screen for users who are not signed in: a logo and rainbow welcome text on a
 * blue background, with create-account, login and guest buttons in a fixed-height container at the
 * bottom. Whether the guest button is shown is decided in CreateLayout from the app settings.
 * CreateLayoutConstraints then positions that button only when it is visible. SubscribeEvents
 * wires the three buttons. When auto-login is enabled, it also starts a biometric prompt, and a
 * successful prompt runs AutoLoginCommand on the main thread. While the view model reports IsBusy,
 * the loading indicator is shown and all three buttons are disabled.
 */
using System;
using LantaVo.iOS.Services;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.Portable.Onboarding;
using UIKit;
using LocalAuthentication;
using System.ComponentModel;
using Foundation;
using Cirrious.FluentLayouts.Touch;
using LantaVo.Portable.Utilities;

namespace LantaVo.iOS.Views.Onboarding
{
    public class SignInHomeViewController : ViewControllerBase<SignInHomePresentationViewModel>
    {
        #region Variables
        // UI
        private OutlineButton _signUpButton;
        private PrimaryButton _loginButton;
        /// <summary>
        /// Unlike the other views, this button is reused if it already exists when CreateLayout
        /// runs.
        /// </summary>
        private UIButton _guestButton;
        private UIView _buttonContainerView;

        //General
        private UIImageView _logoStacked;
        private RainbowWelcome _enjoyLabel;
        private UILabel _theJourneyLabel;

        #endregion

        #region Lifecycle

        public override void ViewWillAppear(bool animated)
        {
            // Background and hidden navigation bar are reapplied on every appearance, because
            // other screens reached from here can show the bar.
            View.BackgroundColor = Colors.RainbowBlue;

            NavigationController.NavigationBar.Hidden = true;

            // Always passes false to the base, whatever the caller's animated flag is.
            base.ViewWillAppear(false);

          

        }

        #endregion

        #region Layout

        protected override void CreateLayout()
        {
            //Logo - image
            _logoStacked = new UIImageView
            {
                Image = UIImage.FromBundle("icon-logostacked"),
                ContentMode = UIViewContentMode.ScaleAspectFill,
                TranslatesAutoresizingMaskIntoConstraints = false,
            };

            // _signUpButton
            _signUpButton = new OutlineButton(ResourceService, "SignInHomeButtonCreateAccount");
			_signUpButton.Layer.MasksToBounds = false;
			_signUpButton.ClipsToBounds = true;


            // _loginButton
            _loginButton = new PrimaryButton(ResourceService, "SignInHomeButtonLogin");

            // _guestButton
            _guestButton = _guestButton ?? new UIButton(UIButtonType.Custom);
            _guestButton.TranslatesAutoresizingMaskIntoConstraints = false;
            _guestButton.BackgroundColor = Colors.RainbowBlue;
            _guestButton.SetTitleColor(UIColor.White, UIControlState.Normal);
            _guestButton.SetTitle(ResourceService.GetString("SignInHomeButtonContinueAsGuest"), UIControlState.Normal);
            _guestButton.AccessibilityIdentifier = "SignInHomeButtonContinueAsGuest";
            _guestButton.TitleLabel.Font = FontTypes.SmallParagraph;

            // If AppSettings or GuestMode is null, the chain yields null and the ?? true default
            // shows the button; only an explicit false hides it.
            var showGuestMode = ViewModel.AppSettings?.GuestMode?.GuestModeEnabled;
            if (showGuestMode ?? true)
            {
                _guestButton.Hidden = false;
            }
            else
            {
                _guestButton.Hidden = true;
            }
            
            // _buttonContainerView
            _buttonContainerView = new UIView
            {
                BackgroundColor = Colors.RainbowBlue,
                TranslatesAutoresizingMaskIntoConstraints = false
            };

            // The three buttons live inside the container, so their constraints are added to the
            // container rather than to the root view.
            _buttonContainerView.AddSubviews(_signUpButton,
                                      _loginButton,
                                      _guestButton);

            _enjoyLabel = new RainbowWelcome(Colors.RainbowBlue,
                                                   UIColor.White,
                                                   UIColor.White,
                                                   ResourceService.GetString("RainbowRegisterText"),
                                                   5)
            {TranslatesAutoresizingMaskIntoConstraints = false};

            _enjoyLabel.Layer.MasksToBounds = true;

            _theJourneyLabel = new UILabel(){
                Text = ResourceService.GetString("RainbowTheJourney"),
                TextColor = UIColor.White,
                TranslatesAutoresizingMaskIntoConstraints = false,
                TextAlignment = UITextAlignment.Natural,
                BackgroundColor = Colors.RainbowBlue,
                Font = FontTypes.RainbowTitleBold

            };

            View.AddSubviews(_buttonContainerView,
                                      _logoStacked,
                                      _enjoyLabel
                                     );

            // Call base (Configure navigationbar)
            base.CreateLayout();
        }

        protected override void CreateLayoutConstraints()
        {
            // SignUpButton
            _buttonContainerView.AddConstraints(_signUpButton.WithSameTop(_buttonContainerView).Plus(20),
                                     _signUpButton.WithSameLeft(_buttonContainerView).Plus(20),
                                     _signUpButton.WithSameRight(_buttonContainerView).Minus(20),

            // _loginButton
                                     _loginButton.Below(_signUpButton, 20),
                                     _loginButton.WithSameLeft(_buttonContainerView).Plus(20),
                                     _loginButton.WithSameRight(_buttonContainerView).Minus(20),
                                     _buttonContainerView.Height().EqualTo(200));

            // Depends on CreateLayout having set Hidden first. A hidden guest button stays in the
            // container but gets no constraints, so the login button is the lowest laid-out
            // control.
            if (_guestButton.Hidden == false)
            {
                _buttonContainerView.AddConstraints(_guestButton.Below(_loginButton, 10),
                                            _guestButton.WithSameCenterX(_buttonContainerView),
                                            _guestButton.WithSameBottom(_buttonContainerView).Minus(24));
            }

            // The container spans the full width and is pinned to the bottom of the view; its
            // height comes from the fixed 200-point constraint above.
            View.AddConstraints(_buttonContainerView.WithSameLeft(View),
                                _buttonContainerView.WithSameRight(View),
                                _buttonContainerView.WithSameBottom(View));

            // Example: on an 812-point-tall screen, (812 - 600) / 2 = 106 points separate the logo
            // from the welcome text; shorter screens get a smaller gap, and a height under 600
            // gives a negative one.
            var middleOfScreen = (UIScreen.MainScreen.Bounds.Height - 600) / 2;

            // The logo is pinned 115 points from the top at full view width, and the welcome text
            // keeps 25-point side margins.
            View.AddConstraints(_logoStacked.WithSameCenterX(View),
                                _logoStacked.AtTopOf(View, 115),
                                _logoStacked.WithSameWidth(View),

                                _enjoyLabel.Below(_logoStacked, middleOfScreen),
                                _enjoyLabel.AtLeftOf(View, 25),
                                _enjoyLabel.AtRightOf(View, 25)
                                );
        }

        #endregion

        #region Subscriptions

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();

            if (_signUpButton != null)
            {
                _signUpButton.TouchUpInside += CreateAccountButton_TouchUpInside;
            }

            if (_loginButton != null)
            {
                _loginButton.TouchUpInside += LoginButtonTouchUpInside;
            }

            if (_guestButton != null)
            {
                _guestButton.TouchUpInside += GuestButtonTouchUpInside;
            }

            // The biometric prompt starts from here, so it appears whenever this subscription runs
            // while IsAutoLoginEnabled is true.
            if (ViewModel.IsAutoLoginEnabled)
            {
                TryToLoginWithTouchId();
            }
        }


        protected override void UnsubscribeEvents()
        {
            base.UnsubscribeEvents();

            if (_signUpButton != null)
            {
                _signUpButton.TouchUpInside -= CreateAccountButton_TouchUpInside;
            }

            if (_loginButton != null)
            {
                _loginButton.TouchUpInside -= LoginButtonTouchUpInside;
            }

            if (_guestButton != null)
            {
                _guestButton.TouchUpInside -= GuestButtonTouchUpInside;
            }
        }

        #endregion


        #region Actions

        void CreateAccountButton_TouchUpInside(object sender, EventArgs e)
        {
            // The navigation bar is shown again before going to sign-up, because ViewWillAppear
            // hid it; the login and guest actions leave it hidden.
            NavigationController.NavigationBar.Hidden = false;

            ViewModel.GoToSignUpCommand.ExecuteAndTrack(null, nameof(CreateAccountButton_TouchUpInside));
        }


        void LoginButtonTouchUpInside(object sender, EventArgs e)
        {
            ViewModel.GoToSignInCommand.ExecuteAndTrack(null, nameof(LoginButtonTouchUpInside));
        }

        void GuestButtonTouchUpInside(object sender, EventArgs e)
        {
            ViewModel.ContinueAsGuestCommand.ExecuteAndTrack(null, nameof(GuestButtonTouchUpInside));

        }


        void TryToLoginWithTouchId()
        {
            var supportedBiometryType = BiometryUtils.GetSupportedBiometryType();

            // Both device support for some biometry type and the user's preference setting are
            // required; otherwise no prompt appears and the user must use the buttons.
            if (supportedBiometryType != LABiometryType.None && ViewModel.TouchIdEnabledPreferenceSetting)
            {
                // The prompt text is a resource key chosen from the detected biometry type and the
                // sign-in action, then localized.
                BiometryUtils.AuthenticateMe(ResourceService.GetString(BiometryUtils.GetMessage(supportedBiometryType, BiometryUtils.ActionType.SignIn)), BiometryHandler);
            }

        }

        void BiometryHandler(bool success, NSError error)
        {
            if (success)
            {
                // The LocalAuthentication reply can arrive off the main thread, so the view model
                // work is moved to the main thread before it touches UI-bound state.
                InvokeOnMainThread(() =>
                {
                    ViewModel.StartWork("AutoLoginCommand"); // to disable login buttons while autologging
                    ViewModel.AutoLoginCommand.ExecuteAndTrack(null, nameof(BiometryHandler));
                });
            }

        }

        #endregion

        #region ViewModel

        protected override void PresentationViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only IsBusy is handled here; other property names are ignored and not forwarded to
            // the base handler.
            if (e.PropertyName == "IsBusy")
            {
                if (ViewModel.IsBusy)
                {
                    // While busy, all three buttons are disabled together, so no second navigation
                    // or login can start until IsBusy turns false.
                    LoadingIndicator.Show();
                    _signUpButton.Enabled = false;                
                    _guestButton.Enabled = false;
                    _loginButton.Enabled = false;
                }
                else
                {
                    LoadingIndicator.Hide();
                    _signUpButton.Enabled = true;
                    _guestButton.Enabled = true;
                    _loginButton.Enabled = true;
                }
            }
        }

        #endregion
    }
}
