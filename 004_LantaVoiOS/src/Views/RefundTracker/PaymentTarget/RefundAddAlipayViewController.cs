/*
 * Lets the user type an Alipay login ID and submit it to the refund view model. The confirm button
 * is enabled only while the field holds text and the view model is not busy, and tapping it passes
 * the text to AlipayLoginCommand. When the view model reports IsRefundTargetUpdated, the screen
 * runs the success command if it is true and the technical-error command if it is false. Whenever
 * the keyboard shows or hides, the gap above the button is recomputed so the button sits just
 * above the keyboard, or near the bottom of the view when the keyboard is gone.
 */
using System;
using CommonServiceLocator;

using LantaVo.iOS.Statics;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.iOS.Views.Common.Controls.TextField;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.Portable.Common;
using LantaVo.Portable.Resources;
using LantaVo.Portable.RefundTracker;
using LantaVo.iOS.Utilities.Extensions;
using UIKit;
using Cirrious.FluentLayouts.Touch;
using LantaVo.Portable.Utilities;

namespace LantaVo.iOS.Views.RefundTracker.PaymentTarget
{
    public class RefundAddAlipayViewController : ScrollViewControllerBase<RefundTrackerPresentationViewModel>
    {

        FloatLabeledTextField _loginIdTextfield;
        PrimaryButton _confirmButton;
        /// <summary>
        /// Gap between the text field and the button. OnKeyboardChanged rewrites its constant to
        /// move the button up or down.
        /// </summary>
        FluentLayout _topConstraint;
        /// <summary>
        /// Pins the button 15 points from the bottom. OnKeyboardChanged reads its constant as the
        /// button's bottom margin.
        /// </summary>
        FluentLayout _bottomConstraint;

        public RefundAddAlipayViewController() : base()
        {
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            Title = ResourceService.GetString("RefundValidationAlipayAddScreenTitle");
        }

        public override void ViewWillAppear(bool animated)
        {
            NavigationController.NavigationBar.Hidden = false;
            base.ViewWillAppear(animated);
        }

        public override void ViewDidAppear(bool animated)
        {
            base.ViewDidAppear(animated);
            // FirstResponder is the login field set in CreateLayout, or the last field that
            // started editing, so the keyboard opens on it as the screen appears. The
            // null-conditional skips this if no layout pass has set it yet.
            FirstResponder?.BecomeFirstResponder();
        }


        protected override bool RunInitializationOnViewDidLoad()
        {
            return false;
        }

        protected override void ConfigureNavigationBar()
        {
            NavigationItem.SetHidesBackButton(false, false);
            NavigationItem.SetLeftBarButtonItem(BackButton, false);
        }
        protected override void CreateLayout()
        {

            View.BackgroundColor = Colors.Background;

            // An existing field is reused, so a repeated layout pass keeps the text already typed.
            this._loginIdTextfield = _loginIdTextfield ?? new FloatLabeledTextField(
                ResourceService,
                string.Empty,
                "RefundValidationAlipayLoginId");
            _loginIdTextfield.BackgroundColor = Colors.Background;
            FirstResponder = _loginIdTextfield;

            this._confirmButton = new PrimaryButton(ResourceService, "RefundValidationButtonConfirmAndContinue");


            View.AddSubviews(
                _loginIdTextfield,
                _confirmButton
            );

            base.CreateLayout();

            // Runs after both controls exist, so the button starts disabled while the field is
            // still empty.
            UpdateTrackRefundButtonAvailability();
        }

        protected override void CreateLayoutConstraints()
        {
            base.CreateLayoutConstraints();

            View.AddConstraints(
                _loginIdTextfield.AtTopOf(View, 20),
                _loginIdTextfield.WithSameWidth(View).Minus(30),
                _loginIdTextfield.WithSameCenterX(View),
                _confirmButton.WithSameWidth(View).Minus(30),
                _confirmButton.WithSameCenterX(View)
            );

            // Kept in a field so the keyboard handler can change its constant later.
            _topConstraint = _confirmButton.Below(_loginIdTextfield, 30);
            View.AddConstraints(_topConstraint);

            _bottomConstraint = _confirmButton.AtBottomOf(View, 15);
            View.AddConstraints(_bottomConstraint, _topConstraint);
        }

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();

            // The null checks cover a call made before CreateLayout has created the controls.
            if (_loginIdTextfield != null)
            {
                _loginIdTextfield.Started += Textfield_Started;
                _loginIdTextfield.EditingChanged += Textfield_ValueChanged;
            }

            if (_confirmButton != null)
            {
                _confirmButton.TouchUpInside += ConfirmButtonTouchUpInside;
            }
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
            {
                _confirmButton.TouchUpInside -= ConfirmButtonTouchUpInside;
            }
        }

        /// <summary>
        /// Any non-empty text enables the button, including text of only spaces: "" disables it and
        /// "a" enables it. It is recomputed on every edit through Textfield_ValueChanged.
        /// </summary>
        void UpdateTrackRefundButtonAvailability()
        {
            var emailIsValid = !string.IsNullOrEmpty(_loginIdTextfield.Text);
            _confirmButton.Enabled = emailIsValid;
        }

        protected override void PresentationViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.PresentationViewModel_PropertyChanged(sender, e);
            switch (e.PropertyName)
            {
                case nameof(ViewModel.IsRefundTargetUpdated):
                    if (ViewModel.IsRefundTargetUpdated)
                    {
                        ViewModel.RefundTargetUpdatedCommand.ExecuteAndTrack();
                    }
                    else
                    {
                        ViewModel.ShowTechnicalErrorCommand.ExecuteAndTrack();
                    }
                    break;
                case nameof(ViewModel.IsBusy):
                    // While busy the button is disabled whatever the text is. When IsBusy turns
                    // false the button is enabled regardless of the field's text, until the next
                    // edit recomputes it.
                    _confirmButton.Enabled = !ViewModel.IsBusy;
                    break;
            }
        }

        void Textfield_Started(object sender, EventArgs e)
        {
            // Records which field is editing so that ViewDidAppear can return the keyboard to it.
            FirstResponder = (UIView)sender;
        }

        void Textfield_ValueChanged(object sender, EventArgs e)
        {
            UpdateTrackRefundButtonAvailability();
        }

        void ConfirmButtonTouchUpInside(object sender, EventArgs e)
        {
            // Sends the field's text exactly as typed, without trimming.
            ViewModel.AlipayLoginCommand.ExecuteAndTrack(_loginIdTextfield.Text);
        }

        public override bool HandlesKeyboardNotifications()
        {
            return true;
        }

        protected override void OnKeyboardChanged(bool isShowing)
        {
            // The top constraint is derived from the space below the text field: viewsHeight is
            // that space, and elementsHeight is the button plus its bottom margin.
            nfloat tabBarHeight = 0;
            if (TabBarController != null && !TabBarController.TabBar.Hidden)
            {
                tabBarHeight = TabBarController.TabBar.Frame.Size.Height;
            }
            // Example: a view 600 points high, with the field at y 20 and 50 points high, gives
            // viewsHeight 600 - 70 = 530.
            nfloat viewsHeight = View.Frame.Height - (_loginIdTextfield.Frame.Location.Y + _loginIdTextfield.Frame.Height);
            // Math.Abs treats the bottom margin as positive whatever sign the constraint stores. A
            // 50-point button with the 15-point margin gives elementsHeight 65.
            nfloat elementsHeight = (float)Math.Abs(_bottomConstraint.Constant) + _confirmButton.Bounds.Height;
            if (isShowing)
            {
                int min = 20;
                // With a 300-point keyboard and no tab bar, y = 530 - 65 - 300 = 165. A 500-point
                // keyboard gives -35, which is clamped to the minimum of 20 so the button stays
                // below the field. When a tab bar is visible, its height is added back to y.
                var y = viewsHeight - elementsHeight - CurrentKeyboardHeight + tabBarHeight;
                _topConstraint.Constant = (float)Math.Max(min, y);
            } else
            {
                // With the keyboard hidden, 530 - 65 = 465, which leaves the button's bottom 15
                // points above the bottom of the view.
                _topConstraint.Constant = (viewsHeight - elementsHeight);
            }
            base.OnKeyboardChanged(isShowing);
        }
    }
}
