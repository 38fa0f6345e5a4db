/*
 * Shows the Alipay login ID, user ID and user name held by PaymentTargetInfo.Instance in three
 * disabled text fields, so the user can check them before continuing. Tapping the confirm button
 * runs RefundTargetUpdatedCommand on the view model. Property changes are handled as on the add
 * screen: IsRefundTargetUpdated chooses between the success and technical-error commands, and
 * IsBusy disables the button. There is no keyboard handling here, and no text-field events are
 * subscribed, because none of the fields can be edited.
 */
using System;
using CommonServiceLocator;

using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.iOS.Views.Common.Controls.TextField;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.iOS.Views.Common.Views;
using LantaVo.Portable.Common;
using LantaVo.Portable.Models.RefundMethod;
using LantaVo.Portable.RefundTracker;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Utilities;
using UIKit;
using Cirrious.FluentLayouts.Touch;

namespace LantaVo.iOS.Views.RefundTracker.PaymentTarget
{
    public class RefundAlipayConfirmViewController : ViewControllerBase<RefundTrackerPresentationViewModel>

    {
        /// <summary>
        /// Read-only display fields. Their text is copied from PaymentTargetInfo.Instance once,
        /// when each field is first created.
        /// </summary>
        FloatLabeledTextField _loginIdTextfield;
        FloatLabeledTextField _userIdTextfield;
        FloatLabeledTextField _userNameTextfield;
        PrimaryButton _confirmButton;


        public RefundAlipayConfirmViewController() : base()
        {

        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            Title = ResourceService.GetString("RefundValidationAlipayConfirmScreenTitle");
        }

        public override void ViewWillAppear(bool animated)
        {
            NavigationController.NavigationBar.Hidden = false;
            base.ViewWillAppear(animated);
        }

        public override void ViewDidAppear(bool animated)
        {
            base.ViewDidAppear(animated);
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

            this.View.BackgroundColor = Colors.Background;

            // Each field is created only once and reused by later layout passes. Its text
            // therefore stays as it was read at first creation, even if PaymentTargetInfo.Instance
            // changes afterwards.
            if (_loginIdTextfield == null)
            {
                this._loginIdTextfield = new FloatLabeledTextField(
                    ResourceService,
                    string.Empty,
                    "RefundValidationAlipayLoginId")
                {
                    Text = PaymentTargetInfo.Instance.AlipayLoginUserId,
                    Enabled = false
                };
            }

            if (_userIdTextfield == null)
            {
                this._userIdTextfield = new FloatLabeledTextField(
               ResourceService,
               string.Empty,
               "RefundValidationAlipayUserId")
                {
                    Text = PaymentTargetInfo.Instance.AlipayUserId,
                    Enabled = false
                };
            }

            if (_userNameTextfield == null)
            {
                this._userNameTextfield = new FloatLabeledTextField(
               ResourceService,
               string.Empty,
               "RefundValidationAlipayUserName")
                {
                    Text = PaymentTargetInfo.Instance.AlipayUserName,
                    Enabled = false
                };
            }
            // Colours are set outside the null checks, so they also apply to fields that are being
            // reused.
            _loginIdTextfield.BackgroundColor = Colors.Background;
            _userIdTextfield.BackgroundColor = Colors.Background;
            _userNameTextfield.BackgroundColor = Colors.Background;

            // Unlike the fields, the button is created anew on every layout pass.
            this._confirmButton = new PrimaryButton(ResourceService, "RefundValidationButtonConfirmAndContinue");
            View.AddSubviews(
                _loginIdTextfield,
                _userIdTextfield,
                _userNameTextfield,
                _confirmButton
            );

            base.CreateLayout();

        }

        protected override void CreateLayoutConstraints()
        {
            base.CreateLayoutConstraints();

            _confirmButton.StretchWidthWith(View, 30);

            // The three fields stack down from 20 points below the top with no gap between them,
            // each 30 points narrower than the view and centred. The button is pinned 30 points
            // above the bottom at the standard button height, independent of where the fields end.
            View.AddConstraints(
                _loginIdTextfield.AtTopOf(View, 20),
                _loginIdTextfield.WithSameWidth(View).Minus(30),
                _loginIdTextfield.WithSameCenterX(View),

                _userIdTextfield.Below(_loginIdTextfield),
                _userIdTextfield.WithSameWidth(View).Minus(30),
                _userIdTextfield.WithSameCenterX(View),

                _userNameTextfield.Below(_userIdTextfield),
                _userNameTextfield.WithSameWidth(View).Minus(30),
                _userNameTextfield.WithSameCenterX(View),

                _confirmButton.AtBottomOf(View, 30),
                _confirmButton.Height().EqualTo(Layout.ButtonStandardHeight)
            );
        }

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();

            // The null check covers a call made before CreateLayout has created the button.
            if (_confirmButton != null)
            {
                _confirmButton.TouchUpInside += ConfirmButtonTouchUpInside;
            }
        }

        protected override void UnsubscribeEvents()
        {
            base.UnsubscribeEvents();

            if (_confirmButton != null)
            {
                _confirmButton.TouchUpInside -= ConfirmButtonTouchUpInside;
            }
        }

        protected override void PresentationViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Here the local switch runs before the base handler; the add screen calls the base
            // handler first.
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
                    // When IsBusy turns false the button is enabled again. This screen has no text
                    // condition on the button.
                    _confirmButton.Enabled = !ViewModel.IsBusy;
                    break;
            }
            base.PresentationViewModel_PropertyChanged(sender, e);
        }

        void ConfirmButtonTouchUpInside(object sender, EventArgs e)
        {
            // Passes no parameter. The values shown come from PaymentTargetInfo.Instance, not from
            // anything read out of these fields.
            ViewModel.RefundTargetUpdatedCommand.ExecuteAndTrack();
        }
    }
}
