/*
 * A refund-target screen where the user types or scans a card number. Typed input and card-reader
 * results end up in the same field, and the confirm button is enabled only when the field holds
 * more than 12 characters. Card-reader events store a masked and a tokenized number in the
 * SelfValidationInfo singleton and show the masked number. The scan handler asks for camera
 * permission and either runs the scan command or offers the settings dialog. Confirming stores the
 * typed number unless the field still shows the masked scan, then runs StampCommand. Each
 * subscription has a matching unsubscription, including the one on the view model's card reader
 * service.
 */
using LantaVo.Portable.Utilities;
using System;
using UIKit;
using Cirrious.FluentLayouts.Touch;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.iOS.Views.Common.Controls.TextField;
using LantaVo.iOS.Views.Common.Promotions;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.Portable.Resources;
using Foundation;
using LantaVo.Portable.Models.RefundValidation;
using Layout = LantaVo.iOS.Statics.Layout;
using Texts = LantaVo.iOS.Statics.Texts;
using Colors = LantaVo.iOS.Statics.Colors;
using LantaVo.Portable.Models.More;
using LantaVo.Portable.RefundValidation;
using ObjCRuntime;

namespace LantaVo.iOS.Views.RefundValidation
{
	public class CreditCardViewController : ScrollViewControllerBase<RefundValidationPresentationViewModel>
	{
		#region Private attributes

		PrimaryClearImageButton _scanBarcodeButton;
		FloatLabeledTextField _creditCardNumber;
		PrimaryButton _confirmRefundButton;
		/// <summary>
		/// It is shown or hidden only once, when it is created, based on
		/// ViewModel.IsVisaPromotionEnabled.
		/// </summary>
		VisaPromotion _visaPromotion;
		#endregion

		#region Overriden

		protected override bool RunInitializationOnViewDidLoad()
		{
			return false;
		}

		public override void ViewDidLoad()
		{
			base.ViewDidLoad();

			if (View != null)
			{
				View.BackgroundColor = UIColor.White;
			}

			Title = ResourceService.GetString("ProfileHomeButtonRefundTarget");

			DismissKeyboardOnBackgroundTap();
		}

		public override void ViewWillAppear(bool animated)
		{
			if (NavigationController != null)
			{
				NavigationController.NavigationBar.Hidden = false;
			}
			base.ViewWillAppear(animated);

			//Change Credit Card
			RefreshAllProperties();
		}

		public override void ViewDidAppear(bool animated)
		{
			base.ViewDidAppear(animated);

			FirstResponder?.BecomeFirstResponder();
		}

		protected override void ConfigureNavigationBar()
		{
			// A Cancel item that runs GoBackCommand takes the place of the hidden back button.
			NavigationItem.SetRightBarButtonItem(
				new UIBarButtonItem(
					ResourceService.GetString("CommonLabelCancel"),
					UIBarButtonItemStyle.Plain,
					delegate
						{
							ViewModel.GoBackCommand.ExecuteAndTrack();
						}), true);
			NavigationItem.HidesBackButton = true;
		}

		protected override void CreateLayout()
		{
			_scanBarcodeButton = new PrimaryClearImageButton(ResourceService, "ProfileRefundTargetButtonScanYourCard", UIImage.FromBundle("icon-camera"));

			// A reused field keeps its text; a new field gets a numeric keypad.
			_creditCardNumber = _creditCardNumber ?? new FloatLabeledTextField(ResourceService, string.Empty, "ProfileRefundTargetLabelCardNumber")
			{
				KeyboardType = UIKit.UIKeyboardType.NumberPad
			};
			FirstResponder = _creditCardNumber;

			_visaPromotion = new VisaPromotion();
			// A hidden promotion still keeps its place in the constraint chain, so the gap below
			// the field stays.
			_visaPromotion.Hidden = !ViewModel.IsVisaPromotionEnabled;

			// The lambda upper-cases the button's resource text.
			_confirmRefundButton = new PrimaryButton(ResourceService, "RefundValidationConfirmAndRequestLabel", x => x.ToUpper());

			View?.AddSubviews(_creditCardNumber, _confirmRefundButton, _visaPromotion);

			base.CreateLayout();

			// This has to run after both the field and the button exist.
			UpdateConfirmRefundButtonAvailability();
		}

		protected override void CreateLayoutConstraints()
		{
			if (View == null) return;

			View.AddConstraints(
				_creditCardNumber.AtTopOf(View, 20),
				_creditCardNumber.WithSameWidth(View).Minus(30),
				_creditCardNumber.WithSameCenterX(View),

				_visaPromotion.Below(_creditCardNumber, 50),
				_visaPromotion.WithSameWidth(View).Minus(35),
				_visaPromotion.AtLeadingOf(View,10),
				_visaPromotion.AtTrailingOf(View, 24),

				_confirmRefundButton.WithSameWidth(View).Minus(30),
				_confirmRefundButton.WithSameCenterX(View),
				_confirmRefundButton.Below(_visaPromotion, 60)
			);
		}

		protected override void SubscribeEvents()
		{
			base.SubscribeEvents();

			if (_scanBarcodeButton != null)
				_scanBarcodeButton.TouchUpInside += ScanBarcodeButtonTouchUpInside;

			if (_creditCardNumber != null)
			{
				_creditCardNumber.Started += Textfield_Started;
				_creditCardNumber.EditingChanged += Textfield_ValueChanged;
			}

			if (_confirmRefundButton != null)
				_confirmRefundButton.TouchUpInside += ConfirmRefundButtonTouchUpInside;

			// The card reader service is optional; events are wired only when it exists, and
			// UnsubscribeEvents checks it the same way.
			if (ViewModel.CardReaderService != null)
			{
				ViewModel.CardReaderService.OnReadCreditCardData += CardReaderService_OnReadCreditCardData;
			}
		}

		protected override void UnsubscribeEvents()
		{
			base.UnsubscribeEvents();

			if (_scanBarcodeButton != null)
				_scanBarcodeButton.TouchUpInside -= ScanBarcodeButtonTouchUpInside;

			if (_creditCardNumber != null)
			{
				_creditCardNumber.Started -= Textfield_Started;
				_creditCardNumber.EditingChanged -= Textfield_ValueChanged;
			}

			if (_confirmRefundButton != null)
				_confirmRefundButton.TouchUpInside -= ConfirmRefundButtonTouchUpInside;

			if (ViewModel.CardReaderService != null)
			{
				ViewModel.CardReaderService.OnReadCreditCardData -= CardReaderService_OnReadCreditCardData;
			}
		}

		#endregion

		#region Private methods

		private void UpdateConfirmRefundButtonAvailability()
		{
			// Example: 12 characters leave the button disabled and 13 enable it. A masked scanned
			// value counts its mask characters too.
			var changesMade = !string.IsNullOrEmpty(_creditCardNumber.Text)
							  && _creditCardNumber.Text.Length > 12;
			_confirmRefundButton.Enabled = changesMade;
		}

		private void RefreshAllProperties()
		{
			UpdateConfirmRefundButtonAvailability();
		}

		//#endregion

		//#region Card reader event handlers

		private void CardReaderService_OnReadCreditCardData(object sender, EvtCreditCardData e)
		{
			// A null event is ignored.
			if (e != null)
			{
				// The masked number is for display and the tokenized number is the stored value;
				// the confirm handler tells them apart.
				SelfValidationInfo.Instance.MaskedCreditCardNumber = e.MaskedPan;
				SelfValidationInfo.Instance.CreditCardNumber = e.TokenizedPan;
				ViewModel.DocumentIdScanned = true;

				// The field is only changed on the main thread, as UIKit requires.
				InvokeOnMainThread(() =>
				{
					_creditCardNumber.Text = e.MaskedPan;
					FirstResponder?.BecomeFirstResponder();
				});
			}
		}

		//#endregion

		//#region Controls event handlers

		private void Textfield_Started(object sender, EventArgs e)
		{
			// The button state is re-checked as soon as editing starts.
			UpdateConfirmRefundButtonAvailability();
		}

		private void Textfield_ValueChanged(object sender, EventArgs e)
		{
			// if the number of CC digits is lower than the last time we requested refund, we 
			// remove everything. We have to do this because the backend doesn't work properly with soft
			// removals.
			if (_creditCardNumber.Text?.Length < SelfValidationInfo.Instance.CreditCardNumber?.Length)
			{
				_creditCardNumber.Text = string.Empty;
				SelfValidationInfo.Instance.CreditCardNumber = string.Empty;
			}

			UpdateConfirmRefundButtonAvailability();
		}

		private void ScanBarcodeButtonTouchUpInside(object sender, EventArgs e)
		{
			// The result arrives through these two callbacks rather than a return value.
			ViewModel.RequestCameraPermission(
				PermissionGranted,
				PermissionDenied);
		}

		void PermissionGranted()
		{
			// The scan command is started on the main thread, whatever thread the permission
			// result came back on.
			InvokeOnMainThread(() =>
			{
				ViewModel.ScanCreditCardCommand.ExecuteAndTrack(trackMethodName: nameof(PermissionGranted));
			});
		}

		void PermissionDenied()
		{
			// Unlike PermissionGranted, this runs the command on the calling thread.
			ViewModel.ShowGoToSettingsDialogCommand.ExecuteAndTrack(trackMethodName: nameof(PermissionDenied));
		}

		private void ConfirmRefundButtonTouchUpInside(object sender, EventArgs e)
		{
			// The button stays disabled until the next availability check, which runs when editing
			// starts or changes or when the view appears again.
			_confirmRefundButton.Enabled = false;
			// The typed number is kept for the request; a scanned number, shown masked, keeps its
			// tokenized value.
			if (_creditCardNumber.Text != SelfValidationInfo.Instance.MaskedCreditCardNumber)
				SelfValidationInfo.Instance.CreditCardNumber = _creditCardNumber.Text;
			ViewModel.StampCommand.ExecuteAndTrack(trackMethodName: nameof(ConfirmRefundButtonTouchUpInside));
		}

		#endregion
	}
}
