/*
 * A screen where the user types an Alipay login id and confirms it. Whether the field has text
 * decides whether the confirm button is enabled. Confirming copies the text into the view model
 * and runs its login command. View-model changes to the login id and its validation go to the
 * field before the base handler sees them. Each time the keyboard shows or hides, the gap above
 * the button is recalculated so the button stays above the keyboard.
 */
using LantaVo.Portable.Utilities;
using System;
using System.ComponentModel;
using Cirrious.FluentLayouts.Touch;
using Foundation;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.iOS.Views.Common.Controls.TextField;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.Portable.RefundValidation;
using Colors = LantaVo.iOS.Statics.Colors;
using Layout = LantaVo.iOS.Statics.Layout;

namespace LantaVo.iOS.Views.RefundValidation
{
	public class AlipayAddViewController : ScrollViewControllerBase<RefundValidationPresentationViewModel>
	{
		//#region Private attributes

		private FloatLabeledTextField _loginIdTextfield;
		private PrimaryButton _confirmButton;

		/// <summary>
		/// The vertical gap between the field and the button; OnKeyboardChanged adjusts its
		/// Constant.
		/// </summary>
		private FluentLayout _topConstraint;
		/// <summary>
		/// The button's bottom inset; OnKeyboardChanged reads the size of its constant as part of
		/// the footer height.
		/// </summary>
		private FluentLayout _bottomConstraint;

		//#endregion

		//#region Constructors

		public AlipayAddViewController()
		{ }

		//#endregion

		//#region Overrides

		public override void ViewDidLoad()
		{
			base.ViewDidLoad();

			Title = ResourceService.GetString("RefundValidationAlipayAddScreenTitle");
		}

		public override void ViewWillAppear(bool animated)
		{
			// NavigationController is used without a null check, so this screen has to be shown
			// inside a navigation stack.
			NavigationController.NavigationBar.Hidden = false;

			base.ViewWillAppear(animated);

			//Change Alipay ID
			RefreshAllProperties();
		}

		public override void ViewDidAppear(bool animated)
		{
			base.ViewDidAppear(animated);

			// FirstResponder is set in CreateLayout and updated when editing starts; if it is
			// null, nothing is focused.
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

			// If CreateLayout runs again, the existing field and its typed text are reused, but
			// the button is recreated.
			_loginIdTextfield = _loginIdTextfield ?? new FloatLabeledTextField(ResourceService, string.Empty, "RefundValidationAlipayLoginId");
			_loginIdTextfield.BackgroundColor = Colors.Background;
			FirstResponder = _loginIdTextfield;

			_confirmButton = new PrimaryButton(ResourceService, "RefundValidationButtonConfirmAndContinue");

			View.AddSubviews(_loginIdTextfield, _confirmButton);

			base.CreateLayout();

			// This needs both controls to exist; an empty field starts with the button disabled.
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

			// The gap starts at 30 points and is kept in a field so the keyboard handler can
			// change it later.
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

		//#endregion

		//#region Private methods

		private void UpdateTrackRefundButtonAvailability()
		{
			// Any non-empty text enables the button, so a single space counts as a change.
			var changesMade = !string.IsNullOrEmpty(_loginIdTextfield.Text);
			_confirmButton.Enabled = changesMade;
		}

		protected override void PresentationViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// If HandlePropertyChanged deals with the property, the base handler is skipped for
			// it.
			var skipMethod = HandlePropertyChanged(e.PropertyName);
			if (!skipMethod)
				base.PresentationViewModel_PropertyChanged(sender, e);
		}

		/// <summary>
		/// Returns true only for the two properties it pushes into the field; every other name
		/// returns false.
		/// </summary>
		private bool HandlePropertyChanged(string propertyName)
		{
			switch (propertyName)
			{
				case nameof(ViewModel.AlipayLoginId):
					_loginIdTextfield.Text = ViewModel.AlipayLoginId;
					return true;
				case nameof(ViewModel.AlipayLoginIdValidationProperty):
					// Shows the validation result for the login id on the field.
					SetErrorMessage(_loginIdTextfield, ViewModel.AlipayLoginIdValidationProperty);
					return true;
				default:
					break;
			}

			return false;
		}

		private void RefreshAllProperties()
		{
			// The result is ignored; this reapplies the model's login id to the field on every
			// appearance and then re-evaluates the button from that text.
			HandlePropertyChanged(nameof(ViewModel.AlipayLoginId));
			UpdateTrackRefundButtonAvailability();
		}

		//#endregion

		//#region Controls event handlers

		private void Textfield_Started(object sender, EventArgs e)
		{
			// The sender is cast to UIView; here it can only be the login field.
			FirstResponder = (UIKit.UIView)sender;
		}

		private void Textfield_ValueChanged(object sender, EventArgs e)
		{
			UpdateTrackRefundButtonAvailability();
		}

		private void ConfirmButtonTouchUpInside(object sender, EventArgs e)
		{
			// The model's login id is written only on confirm, not on each edit.
			ViewModel.AlipayLoginId = _loginIdTextfield.Text;
			ViewModel.AlipayLoginCommand.ExecuteAndTrack(trackMethodName: nameof(ConfirmButtonTouchUpInside));
		}

		//#endregion

		//#region Keyboard

		public override bool HandlesKeyboardNotifications()
		{
			return true;
		}

		protected override void OnKeyboardChanged(bool isShowing)
		{
			// When a visible tab bar exists, its height is added back into the calculation below.
			nfloat keyboardOffset = 0;

			if (TabBarController != null && !TabBarController.TabBar.Hidden)
			{
				keyboardOffset = TabBarController.TabBar.Frame.Size.Height;
			}

			// The space from the field's bottom edge down to the bottom of the view.
			var distanceFromBottomToFooter = View.Frame.Height - (_loginIdTextfield.Frame.Location.Y + _loginIdTextfield.Frame.Height);
			// Footer height is the bottom inset's size plus the button height, e.g. 15 + 50 = 65.
			var footerTotalHeight = (nfloat)Math.Abs(_bottomConstraint.Constant) + _confirmButton.Bounds.Height;

			if (isShowing)
			{
				var minValueForLogin = 20;
				// Example: view 600 tall, field at y 20 and 50 tall, so the space is 530; footer
				// 65; keyboard 300; no tab bar. That gives 530 - 65 - 300 = 165. A 500-point
				// keyboard gives -35, which the Max clamps to 20.
				var value = (distanceFromBottomToFooter - footerTotalHeight) - CurrentKeyboardHeight + keyboardOffset;
				_topConstraint.Constant = (nfloat)Math.Max(
					minValueForLogin,
					value);
			}
			else
			{
				// With the keyboard hidden, the gap fills the space and puts the button at the
				// bottom, e.g. 530 - 65 = 465.
				_topConstraint.Constant = distanceFromBottomToFooter - footerTotalHeight;
			}

			base.OnKeyboardChanged(isShowing);
		}

		//#endregion
	}
}
