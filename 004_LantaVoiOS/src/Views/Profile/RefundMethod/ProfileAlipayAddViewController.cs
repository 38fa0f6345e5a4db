/*
 * Collects an Alipay login identifier, entered on a phone-number keypad, and passes it to the view
 * model's AlipayLoginCommand. The confirm button is enabled only while the field has text. View
 * model changes to AlipayLoginId fill the field, and changes to LoginIdValidationProperty show an
 * error on it. The button's top constraint is recomputed whenever the keyboard shows or hides.
 * When the keyboard is hidden it rests at the view's bottom margin, and when the keyboard is
 * showing it sits just above it.
 */
using LantaVo.Portable.Utilities;
using System;
using System.Runtime.InteropServices;
using Cirrious.FluentLayouts.Touch;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.iOS.Views.Common.Controls.TextField;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.Portable.Models.RefundMethod;
using LantaVo.Portable.Profile;
using UIKit;

namespace LantaVo.iOS.Views.Profile.RefundMethod
{
    public class ProfileAlipayAddViewController : ScrollViewControllerBase<ProfileRefundTargetPresentationViewModel>
    {
        #region Controls
        FloatLabeledTextField _loginIdTextfield;
        PrimaryButton _confirmButton;
        #endregion

        #region Constraints
        /// <summary>
        /// Both constraints belong to the confirm button; OnKeyboardChanged changes _topConstraint
        /// and reads _bottomConstraint's constant.
        /// </summary>
        FluentLayout _topConstraint, _bottomConstraint;
        #endregion

        public ProfileAlipayAddViewController()
        {
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            this.Title = ResourceService.GetString("RefundValidationAlipayAddScreenTitle");
        }

        public override void ViewWillAppear(bool animated)
        {
            NavigationController.NavigationBar.Hidden = false;
            base.ViewWillAppear(animated);

            RefreshAllProperties();
        }

        public override void ViewDidAppear(bool animated)
        {
            base.ViewDidAppear(animated);

            FirstResponder?.BecomeFirstResponder();
        }

        protected override bool RunInitializationOnViewDidLoad() => false;

        protected override void ConfigureNavigationBar()
        {
            NavigationItem.SetHidesBackButton(false, false);
            NavigationItem.SetLeftBarButtonItem(BackButton, false);
        }

        protected override void CreateLayout()
        {
            View.BackgroundColor = Colors.Background;

            _loginIdTextfield = _loginIdTextfield ?? new FloatLabeledTextField(ResourceService, string.Empty, "RefundValidationAlipayLoginMobilePhoneNumber");
            _loginIdTextfield.BackgroundColor = Colors.Background;
            _loginIdTextfield.KeyboardType = UIKeyboardType.PhonePad;
            // Focused again in ViewDidAppear; Textfield_Started may later replace it with the
            // field being edited.
            FirstResponder = _loginIdTextfield;            

            _confirmButton = new PrimaryButton(ResourceService, "RefundValidationButtonConfirmAndContinue");

            View.AddSubviews(
                _loginIdTextfield,
                _confirmButton);

            base.CreateLayout();

            // Must follow base.CreateLayout and the creation of both controls, as it reads the
            // field and sets the button.
            UpdateTrackRefundButtonAvailability();
        }

        protected override void CreateLayoutConstraints()
        {
            base.CreateLayoutConstraints();

            // View constraints
            View.AddConstraints(_loginIdTextfield.AtTopOf(View, 20), _loginIdTextfield.WithSameWidth(View).Minus(30), _loginIdTextfield.WithSameCenterX(View),
                                _confirmButton.WithSameWidth(View).Minus(30), _confirmButton.WithSameCenterX(View));

            // Starts 30 points below the field; OnKeyboardChanged overwrites this constant later.
            _topConstraint = _confirmButton.Below(_loginIdTextfield, 30);
            View.AddConstraints(_topConstraint);

            _bottomConstraint = _confirmButton.AtBottomOf(View, 15);
            View.AddConstraints(_bottomConstraint, _topConstraint);
        }

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();

            if (_loginIdTextfield != null)
            {
                _loginIdTextfield.Started += Textfield_Started;
                _loginIdTextfield.EditingChanged += Textfield_ValueChanged;
            }
            if (_confirmButton != null)
                _confirmButton.TouchUpInside += ConfirmButtonTouchUpInside;
        }

        protected override void UnsubscribeEvents()
        {
            base.UnsubscribeEvents();

            if (_loginIdTextfield != null)
            {
                _loginIdTextfield.Started -= Textfield_Started;
                _loginIdTextfield.EditingChanged -= Textfield_ValueChanged;
            }
            if (_confirmButton != null)
                _confirmButton.TouchUpInside -= ConfirmButtonTouchUpInside;
        }

        void UpdateTrackRefundButtonAvailability() => _confirmButton.Enabled = (!string.IsNullOrEmpty(_loginIdTextfield.Text));

        protected override void PresentationViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only the properties handled here skip the base handler; all others are forwarded.
            if (!HandlePropertyChanged(e.PropertyName))
                base.PresentationViewModel_PropertyChanged(sender, e);
        }

        bool HandlePropertyChanged(string propertyName)
        {
            switch (propertyName)
            {
                case nameof(ViewModel.AlipayLoginId):
                    _loginIdTextfield.Text = ViewModel.AlipayLoginId;
                    return true;

                case nameof(ViewModel.LoginIdValidationProperty):
                    SetErrorMessage(_loginIdTextfield, ViewModel.LoginIdValidationProperty);
                    return true;
            }

            return false;
        }

        void RefreshAllProperties()
        {
            // Pushes the current login id into the field on every appearance, so it shows the view
            // model's value even if nothing raised a change.
            HandlePropertyChanged(nameof(ViewModel.AlipayLoginId));

            UpdateTrackRefundButtonAvailability();
        }

        #region Handlers
        void Textfield_Started(object sender, EventArgs e) => FirstResponder = (UIView)sender;
        void Textfield_ValueChanged(object sender, EventArgs e) => UpdateTrackRefundButtonAvailability();
        /// <summary>
        /// Sends the raw field text; any validation result comes back through
        /// LoginIdValidationProperty.
        /// </summary>
        void ConfirmButtonTouchUpInside(object sender, EventArgs e) => ViewModel.AlipayLoginCommand.ExecuteAndTrack(this._loginIdTextfield.Text);
        #endregion

        public override bool HandlesKeyboardNotifications() => true;

        protected override void OnKeyboardChanged(bool isShowing)
        {
            // Only a visible tab bar counts, as its height is added back to the room above the
            // keyboard.
            NFloat tabBarHeight = 0;
            if (TabBarController != null && !TabBarController.TabBar.Hidden)
                tabBarHeight = TabBarController.TabBar.Frame.Size.Height;

            // Space from the field's bottom edge to the view's bottom, e.g. 600 in a 700-point
            // view with the field ending at 100.
            NFloat bottomFieldHeight = View.Frame.Height - (_loginIdTextfield.Frame.Location.Y + _loginIdTextfield.Frame.Height);
            // Button height plus its bottom margin, e.g. 50 + 15 = 65.
            NFloat confirmButtonHeigth = (NFloat)System.Math.Abs((double)_bottomConstraint.Constant) + _confirmButton.Bounds.Height;

            if (isShowing)
            {
                var defaultTopConstant = 20;
                // With a 300-point keyboard and no tab bar: 600 - 65 - 300 = 235, so the button's
                // top ends 235 points below the field.
                var constant = bottomFieldHeight - confirmButtonHeigth - CurrentKeyboardHeight + tabBarHeight;

                // The 20-point floor keeps the button from overlapping the field when the keyboard
                // leaves less space.
                _topConstraint.Constant = (NFloat)Math.Max(defaultTopConstant, (double)constant);
            }
            else
            {
                // 600 - 65 = 535 puts the button's bottom at 100 + 535 + 50 = 685, i.e. 15 points
                // above the view's bottom, in line with _bottomConstraint.
                _topConstraint.Constant = bottomFieldHeight - confirmButtonHeigth;
            }

            // Base handling runs after the constant is set, so any layout update it triggers uses
            // the new value.
            base.OnKeyboardChanged(isShowing);
        }
    }
}
