/*
 * Collects an email address and starts a password reset through the view model. The reset button
 * is enabled only while the email field holds text. This rule is applied again when layout is
 * created, on every edit, and whenever the view model changes Email. Tapping the button, or
 * pressing Done on the keyboard while the button is enabled, copies the field text into
 * ViewModel.Email and runs ResetPasswordCommand. The button sits 15 points above the bottom edge
 * and is raised by the keyboard height while the keyboard is shown. Email validation messages from
 * the view model are shown on the field.
 */
using System;
using System.ComponentModel;
using CoreGraphics;
using LantaVo.iOS.Services;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.iOS.Views.Common.Controls.TextField;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.Portable.Onboarding;
using LantaVo.Portable.Utilities;
using UIKit;
using Cirrious.FluentLayouts.Touch;

namespace LantaVo.iOS.Views.Onboarding
{
    public class PasswordRecoveryViewController : ViewControllerBase<PasswordRecoveryPresentationViewModel>
    {
        #region Variables

        //UI
        private FloatLabeledTextField _emailTextfield;
        private SmallParagraphLabel _disclaimerLabel;
        private PrimaryButton _resetPasswordButton;

        // layouts
        private FluentLayout _bottomConstraint;
        #endregion

        #region Lifecycle

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            this.Title = ResourceService.GetString("SignInLabelScreenTitle");

        }

        public override void ViewWillAppear(bool animated)
        {
            NavigationController.NavigationBar.Hidden = false;

            // Focuses the email field each time the screen appears, so the keyboard opens without
            // a tap.
            _emailTextfield.BecomeFirstResponder();

            base.ViewWillAppear(animated);

        }

        #endregion
        #region Configuration
        protected override void ConfigureNavigationBar()
        {
            var navItem = NavigationItem;

            // back button
            var buttonBack = new UIBarButtonItem(Icons.IconBack, UIBarButtonItemStyle.Plain, (sender, args) =>
                {
                    // The keyboard is closed before leaving; the null-conditional guards against
                    // the field not having been created yet by CreateLayout.
                    _emailTextfield?.ResignFirstResponder();

                    OnGoBack();
                });
            buttonBack.AccessibilityIdentifier = "CommonButtonBack";

            navItem.SetLeftBarButtonItem(buttonBack, true);
        }
        #endregion

        #region Layout

        protected override void CreateLayout()
        {
            View.BackgroundColor = UIColor.White;

            // Email
            _emailTextfield = new FloatLabeledTextField(ResourceService,
                                                       string.Empty,
                                                       "PasswordRecoveryLabelMailAddress")
            {
                AutocapitalizationType = UITextAutocapitalizationType.None,
                KeyboardType = UIKeyboardType.EmailAddress,
                ReturnKeyType = UIReturnKeyType.Done,
                ShouldReturn = OnEmailReturnKeyPress,
                AutocorrectionType = UITextAutocorrectionType.No
            };


            // Disclaimer label
            _disclaimerLabel = new SmallParagraphLabel
            {
                Text = ResourceService.GetString("PasswordRecoveryLabelDisclaimer"),
                TextColor = UIColor.Black.ColorWithAlpha(0.54f),
                Lines = 0,
                LineBreakMode = UILineBreakMode.WordWrap
            };

            // Reset button
            _resetPasswordButton = new PrimaryButton(ResourceService, "PasswordRecoveryButtonResetPassword");

            //Add views
            View.AddSubviews(_emailTextfield,
                             _disclaimerLabel,
                             _resetPasswordButton);

            base.CreateLayout();

            // Set to default button availability state
            UpdateResetPasswordButtonAvailability();
        }

        protected override void CreateLayoutConstraints()
        {
            // _emailTextfield
            View.AddConstraints(_emailTextfield.AtTopOf(View, 20),
                                  _emailTextfield.WithSameWidth(View).Minus(30),
                                  _emailTextfield.WithSameCenterX(View),

            // _disclaimerLabel
                                  _disclaimerLabel.Below(_emailTextfield, 30),
                                  _disclaimerLabel.WithSameWidth(View).Minus(30),
                                  _disclaimerLabel.WithSameCenterX(View),

            // Bottom buttons constraints
                                  _resetPasswordButton.WithSameWidth(View).Minus(30),
                                  _resetPasswordButton.WithSameCenterX(View));

            // The bottom constraint is kept in a field so OnKeyboardChanged can move the button
            // above the keyboard later.
            _bottomConstraint = _resetPasswordButton.AtBottomOf(View, 15);

            View.AddConstraints(_bottomConstraint);



        }


        #endregion

        #region Subscriptions

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();

            if (_emailTextfield != null)
            {
                _emailTextfield.EditingChanged += Textfield_ValueChanged;
            }

            if (_resetPasswordButton != null)
            {
                _resetPasswordButton.TouchUpInside += ResetPasswordButtonTouchUpInside;
            }
        }


        protected override void UnsubscribeEvents()
        {
            base.UnsubscribeEvents();

            if (_emailTextfield != null)
            {
                _emailTextfield.EditingChanged -= Textfield_ValueChanged;
            }

            if (_resetPasswordButton != null)
            {
                _resetPasswordButton.TouchUpInside -= ResetPasswordButtonTouchUpInside;
            }
        }

        void UpdateResetPasswordButtonAvailability()
        {
            if (_resetPasswordButton != null && _emailTextfield != null)
            {
                // Any non-empty text enables the button; null or empty text disables it.
                var enable = !_emailTextfield.Text.IsNullOrEmpty();
                _resetPasswordButton.SetEnabled(enable);
            }
        }
        #endregion

        #region Keyboard handling

        public override bool HandlesKeyboardNotifications()
        {
            // Returning true opts this screen into the base keyboard handling, which reports show
            // and hide through OnKeyboardChanged.
            return true;
        }

        protected override void OnKeyboardChanged(bool isShowing)
        {
            // Always reset the constant
            _bottomConstraint.Constant = -15;

            // Example: with a 291-point keyboard the constant becomes -15 - 291 = -306, keeping
            // the button 15 points above the keyboard. Resetting to -15 first stops repeated show
            // events from adding the height twice.
            if (isShowing)
            {
                _bottomConstraint.Constant -= CurrentKeyboardHeight;
            }
        }
        #endregion

        #region Actions

        protected bool OnEmailReturnKeyPress(UITextField textField)
        {
            
            // Done only submits when the button is enabled, so pressing it on an empty field does
            // nothing; the method returns false in every case.
            if (_resetPasswordButton.Enabled)
            {
                textField.ResignFirstResponder();
                ResetPasswordButtonTouchUpInside(null, null);
            }

            return false;
        }


        void Textfield_ValueChanged(object sender, EventArgs e)
        {
            UpdateResetPasswordButtonAvailability();
        }

        void ResetPasswordButtonTouchUpInside(object sender, EventArgs e)
        {
            // The view model receives the field text only here, just before the command runs, not
            // on each keystroke.
            ViewModel.Email = _emailTextfield.Text;

            ViewModel.ResetPasswordCommand.ExecuteAndTrack(null, nameof(ResetPasswordButtonTouchUpInside));
        }

        #endregion

        #region ViewModel

        protected override void PresentationViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {

           // When the view model changes Email, the new value is pushed back into the field, and
           // the button state is updated to match it.
           if (e.PropertyName.Equals("Email"))
            {
                _emailTextfield.Text = ViewModel.Email;

                UpdateResetPasswordButtonAvailability();
            }
            else if (e.PropertyName == nameof(ViewModel.EmailValidationProperty))
            {
                // Validation text from the view model is shown on the email field through the base
                // SetErrorMessage.
                SetErrorMessage(_emailTextfield, ViewModel.EmailValidationProperty);
            }
            else
            {
                // Any other property is passed to the base handler.
                base.PresentationViewModel_PropertyChanged(sender, e);
            }
        }

        #endregion
    }
}
