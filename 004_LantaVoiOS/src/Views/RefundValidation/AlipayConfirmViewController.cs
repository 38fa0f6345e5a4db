/*
 * A read-only confirmation screen. Two disabled fields show the Alipay login id and user id taken
 * from the shared SelfValidationInfo instance. A button pinned to the bottom runs the view model's
 * AlipayConfirmCommand. The field values are read once, when the fields are first created; nothing
 * here updates them afterwards.
 */
using LantaVo.Portable.Utilities;
using System;
using Cirrious.FluentLayouts.Touch;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.iOS.Views.Common.Controls.TextField;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.Portable.RefundValidation;
using LantaVo.Portable.Models.RefundValidation;
using Layout = LantaVo.iOS.Statics.Layout;
using Colors = LantaVo.iOS.Statics.Colors;

namespace LantaVo.iOS.Views.RefundValidation
{
	public class AlipayConfirmViewController : ViewControllerBase<RefundValidationPresentationViewModel>
	{
		//#region Private attributes

		private FloatLabeledTextField _loginIdTextfield;
		private FloatLabeledTextField _userIdTextfield;
		private PrimaryButton _confirmButton;

		//#endregion

		//#region Constructors

		public AlipayConfirmViewController()
		{ }

		//#endregion

		//#region Overrides

		public override void ViewDidLoad()
		{
			base.ViewDidLoad();

			Title = ResourceService.GetString("RefundValidationAlipayConfirmScreenTitle");
		}

		public override void ViewWillAppear(bool animated)
		{
			// NavigationController is used without a null check, so this screen has to be pushed
			// on a navigation stack.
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
			View.BackgroundColor = Colors.Background;

			// Because of the ??, a later CreateLayout keeps the existing field and its text and
			// does not reread the singleton.
			_loginIdTextfield = _loginIdTextfield ?? new FloatLabeledTextField(ResourceService, string.Empty, "RefundValidationAlipayLoginId")
			{
				Text = SelfValidationInfo.Instance.AlipayLoginId,
				Enabled = false
			};
			_userIdTextfield = _userIdTextfield ?? new FloatLabeledTextField(ResourceService, string.Empty, "RefundValidationAlipayUserId")
			{
				Text = SelfValidationInfo.Instance.AlipayAccount?.AlipayUserId,
				Enabled = false
			};
			// Both fields get the background colour whether they were just created or reused.
			_loginIdTextfield.BackgroundColor = Colors.Background;
			_userIdTextfield.BackgroundColor = Colors.Background;

			// The button is recreated on every CreateLayout, unlike the two fields.
			_confirmButton = new PrimaryButton(ResourceService, "RefundValidationButtonConfirmAndContinue");

			View.AddSubviews(_loginIdTextfield, _userIdTextfield, _confirmButton);

			base.CreateLayout();
		}

		protected override void CreateLayoutConstraints()
		{
			base.CreateLayoutConstraints();

			_confirmButton.StretchWidthWith(View, 30);

			View.AddConstraints(
				_loginIdTextfield.AtTopOf(View, 20),
				_loginIdTextfield.WithSameWidth(View).Minus(30),
				_loginIdTextfield.WithSameCenterX(View),

				_userIdTextfield.Below(_loginIdTextfield),
				_userIdTextfield.WithSameWidth(View).Minus(30),
				_userIdTextfield.WithSameCenterX(View),

				_confirmButton.AtBottomOf(View, 30),
				_confirmButton.Height().EqualTo(Layout.ButtonStandardHeight)
			);
		}

		protected override void SubscribeEvents()
		{
			base.SubscribeEvents();

			// Only the button raises events on this screen; the disabled fields need no handlers.
			if (_confirmButton != null)
				_confirmButton.TouchUpInside += ConfirmButtonTouchUpInside;
		}

		protected override void UnsubscribeEvents()
		{
			base.UnsubscribeEvents();

			if (_confirmButton != null)
				_confirmButton.TouchUpInside -= ConfirmButtonTouchUpInside;
		}

		//#endregion

		//#region Privates

		private void ConfirmButtonTouchUpInside(object sender, EventArgs e)
		{
			// No values are passed; the command runs with whatever the view model and the
			// singleton already hold.
			ViewModel.AlipayConfirmCommand.ExecuteAndTrack(trackMethodName: nameof(ConfirmButtonTouchUpInside));
		}

		//#endregion
	}
}
