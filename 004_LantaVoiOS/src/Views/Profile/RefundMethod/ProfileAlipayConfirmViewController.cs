/*
 * Shows the Alipay login id, user id and user name as read-only fields and lets the user confirm
 * them with one button. The three values are read from PaymentTargetInfo.Instance. This happens
 * only when each field is first created, so later changes to that object do not appear on screen.
 * Confirming runs PaymentTargetConfirmCommand. The view model then reports progress through IsBusy
 * and the result through IsRefundTargetUpdated. The controller turns that result into navigation
 * to the refund target screen or to a technical error. Every property change is also passed to the
 * base handler.
 */
using LantaVo.Portable.Utilities;
using System;
using System.ComponentModel;
using Cirrious.FluentLayouts.Touch;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.iOS.Views.Common.Controls.TextField;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.iOS.Views.Home;
using LantaVo.Portable.Models.RefundMethod;
using LantaVo.Portable.Profile;
using UIKit;

namespace LantaVo.iOS.Views.Profile.RefundMethod
{
    public class ProfileAlipayConfirmViewController : ViewControllerBase<ProfileRefundTargetPresentationViewModel>
    {
        #region Controls
        FloatLabeledTextField _loginIdTextfield, _userIdTextfield, _userNameTextfield;
        PrimaryButton _confirmButton;
        #endregion

        public ProfileAlipayConfirmViewController()
        {
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            this.Title = ResourceService.GetString("RefundValidationAlipayConfirmScreenTitle");
        }

        public override void ViewWillAppear(bool animated)
        {
            NavigationController.NavigationBar.Hidden = false;
            base.ViewWillAppear(animated);
        }

        public override void ViewDidAppear(bool animated) => base.ViewDidAppear(animated);

        protected override bool RunInitializationOnViewDidLoad() => false;

        protected override void ConfigureNavigationBar()
        {
            NavigationItem.SetHidesBackButton(false, false);
            NavigationItem.SetLeftBarButtonItem(BackButton, false);
        }

        protected override void CreateLayout()
        {
            View.BackgroundColor = Colors.Background;

            // The null checks keep fields created earlier, so their text stays as first read; the
            // confirm button is rebuilt on each call.
            if (_loginIdTextfield == null)
            {
                _loginIdTextfield = new FloatLabeledTextField(ResourceService, string.Empty, "RefundValidationAlipayLoginId")
                {
                    Text = PaymentTargetInfo.Instance.AlipayLoginUserId,
                    Enabled = false
                };
            }
            if (_userIdTextfield == null)
            {
                _userIdTextfield = new FloatLabeledTextField(ResourceService, string.Empty, "RefundValidationAlipayUserId")
                {
                    Text = PaymentTargetInfo.Instance.AlipayUserId,
                    Enabled = false
                };
            }
            if (_userNameTextfield == null)
            {
                _userNameTextfield = new FloatLabeledTextField(ResourceService, string.Empty, "RefundValidationAlipayUserName")
                {
                    Text = PaymentTargetInfo.Instance.AlipayUserName,
                    Enabled = false
                };
            }

            _loginIdTextfield.BackgroundColor = Colors.Background;
            _userIdTextfield.BackgroundColor = Colors.Background;
            _userNameTextfield.BackgroundColor = Colors.Background;

            // No enable check is applied here; the button stays enabled until IsBusy disables it.
            _confirmButton = new PrimaryButton(ResourceService, "RefundValidationButtonConfirmAndContinue");

            View.AddSubviews(
                _loginIdTextfield,
                _userIdTextfield,
                _userNameTextfield,
                _confirmButton);

            base.CreateLayout();
        }

        protected override void CreateLayoutConstraints()
        {
            base.CreateLayoutConstraints();

            // View constraints
            _confirmButton.StretchWidthWith(View, 30);

            // The text fields stack from the top, while the button is pinned 30 points above the
            // bottom at the standard button height.
            View.AddConstraints(_loginIdTextfield.AtTopOf(View, 20), _loginIdTextfield.WithSameWidth(View).Minus(30), _loginIdTextfield.WithSameCenterX(View),
                               _userIdTextfield.Below(_loginIdTextfield), _userIdTextfield.WithSameWidth(View).Minus(30), _userIdTextfield.WithSameCenterX(View),
                               _userNameTextfield.Below(_userIdTextfield), _userNameTextfield.WithSameWidth(View).Minus(30), _userNameTextfield.WithSameCenterX(View),
                               _confirmButton.AtBottomOf(View, 30), _confirmButton.Height().EqualTo(Layout.ButtonStandardHeight));
        }

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();

            if (_confirmButton != null)
                _confirmButton.TouchUpInside += ConfirmButtonTouchUpInside;
        }

        protected override void UnsubscribeEvents()
        {
            base.UnsubscribeEvents();

            if (_confirmButton != null)
                _confirmButton.TouchUpInside -= ConfirmButtonTouchUpInside;
        }

        protected override void PresentationViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(ViewModel.IsBusy):
                    // Blocks repeated confirms while the request is running; the button is enabled
                    // again when IsBusy turns false.
                    _confirmButton.Enabled = !ViewModel.IsBusy;
                    break;

                case nameof(ViewModel.IsRefundTargetUpdated):
                    if (ViewModel.IsRefundTargetUpdated)
                    {
                        // A successful update shows the profile badge before moving on to the
                        // refund target screen.
                        HomeViewController.Current.ShowProfileBadge();

                        ViewModel.ShowRefundTargetCommand.ExecuteAndTrack(null);
                    }
                    else
                    {
                        // Any false value, including an update that did not go through, leads to
                        // the technical error screen.
                        ViewModel.ShowTechnicalErrorCommand.ExecuteAndTrack(null);
                    }
                    break;
            }

            // Runs after the cases above, for every property, so base handling also sees the
            // properties handled here.
            base.PresentationViewModel_PropertyChanged(sender, e);
        }

        #region Handlers        
        /// <summary>
        /// The command takes no parameter; what is confirmed is taken from the view model's side,
        /// not from the displayed fields.
        /// </summary>
        void ConfirmButtonTouchUpInside(object sender, EventArgs e) => ViewModel.PaymentTargetConfirmCommand.ExecuteAndTrack();
        #endregion
    }
}
