/*
 * Lets the user enter a credit card as the refund target, either by typing the number and expiry
 * or by filling both from a camera scan. The view model drives the screen through property
 * changes: a scan fills the fields from CreditCardNumber and ExpirationDate, and the result of
 * saving arrives as IsRefundTargetUpdated. The two text-change handlers clean up input as it is
 * typed. Both handlers compare the field text with the last scanned number and expiry kept in
 * fields. Each change re-runs the length check that enables Save.
 */
using LantaVo.Portable.Utilities;
using System;
using System.Linq;
using System.ComponentModel;
using Cirrious.FluentLayouts.Touch;
using UIKit;
using Foundation;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.iOS.Views.Common.Controls.TextField;
using LantaVo.Portable.Profile;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Promotions;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities;
using LantaVo.iOS.Views.Home;

namespace LantaVo.iOS.Views.Profile.RefundMethod
{
    public class ProfileAddCreditCardViewController : ScrollViewControllerBase<ProfileRefundTargetPresentationViewModel>
    {
        #region Controls
        /// <summary>
        /// Created and subscribed for scanning, but not added to the view hierarchy here.
        /// </summary>
        PrimaryClearImageButton _scanCreditCardButton;
        PrimaryButton _addCreditCardButton;
        FloatLabeledTextField _documentIdTextfield;
        UITextField _expirationDateTextField;
        VisaPromotion _visaPromotion;
        #endregion

        /// <summary>
        /// Last expiry in MM/YY-style form, from a scan or typing; its length is compared with the
        /// field text to detect deletions.
        /// </summary>
        string _expirationDate = string.Empty;
        /// <summary>
        /// Full number from the last scan while the field shows the masked form; empty means the
        /// user typed the number.
        /// </summary>
        string _creditCardNumber = string.Empty;

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            if (View != null)
            {
                View.BackgroundColor = UIColor.White;
            }
            this.Title = ResourceService.GetString("ProfileHomeButtonRefundTarget");

            DismissKeyboardOnBackgroundTap();
        }

        public override void ViewWillAppear(bool animated)
        {
            if (NavigationController != null)
            {
                NavigationController.NavigationBar.Hidden = false;
            }
            base.ViewWillAppear(animated);

            RefreshAllProperties();
        }

        public override void ViewDidAppear(bool animated)
        {
            base.ViewDidAppear(animated);

            // FirstResponder is the card number field set in CreateLayout, so the keyboard opens
            // on it when the screen appears.
            FirstResponder?.BecomeFirstResponder();
        }

        protected override void ConfigureNavigationBar()
        {
            // Cancel replaces the back button, which is hidden below, so leaving goes through
            // GoBackCommand.
            NavigationItem.SetRightBarButtonItem(new UIBarButtonItem(ResourceService.GetString("CommonLabelCancel"),
                                                 UIBarButtonItemStyle.Plain,
                                                 (sender, args) => ViewModel.GoBackCommand.ExecuteAndTrack()), 
                                                 true);
            NavigationItem.HidesBackButton = true;
        }

        protected override void CreateLayout()
        {
            _scanCreditCardButton = new PrimaryClearImageButton(ResourceService, "ProfileRefundTargetButtonScanYourCard", UIImage.FromBundle("icon-camera"));

            // The null checks keep text fields that already exist, while the buttons and promotion
            // are rebuilt on every call.
            if (_documentIdTextfield == null)
            {
                _documentIdTextfield = new FloatLabeledTextField(ResourceService, string.Empty, "ProfileRefundTargetLabelCardNumber")
                {
                    KeyboardType = UIKeyboardType.NumberPad
                };
            }
            FirstResponder = _documentIdTextfield;

            if (_expirationDateTextField == null)
            {
                _expirationDateTextField = new FloatLabeledTextField(ResourceService, string.Empty, "ProfileRefundCreditCardExpirationDateText");
            }
            _expirationDateTextField.KeyboardType = UIKeyboardType.DecimalPad;

            _addCreditCardButton = new PrimaryButton(ResourceService, "CommonButtonSave", x => x.ToUpper());
            _visaPromotion = new VisaPromotion();
            // Visibility is read once at layout time; later changes to IsVisaPromotionEnabled are
            // not observed here.
            _visaPromotion.Hidden = !ViewModel.IsVisaPromotionEnabled;
            View?.AddSubviews(
                  _documentIdTextfield,
                  _expirationDateTextField,
                  _addCreditCardButton,
                  _visaPromotion);

            base.CreateLayout();

            // Runs after base.CreateLayout so every control exists; with both fields empty, Save
            // starts disabled.
            UpdateConfirmRefundButtonAvailability();
        }

        protected override void CreateLayoutConstraints()
        {
            if (View is null)
            {
                return;
            }
            View.AddConstraints(
                _documentIdTextfield.AtTopOf(View, 20), _documentIdTextfield.WithSameWidth(View).Minus(30), _documentIdTextfield.WithSameCenterX(View),
                _expirationDateTextField.Below(_documentIdTextfield), _expirationDateTextField.WithSameWidth(View).Minus(30), _expirationDateTextField.WithSameCenterX(View),
                _visaPromotion.Below(_expirationDateTextField, 50), _visaPromotion.WithSameWidth(View).Minus(35), _visaPromotion.AtLeadingOf(View, 10), _visaPromotion.AtTrailingOf(View, 24),
                _addCreditCardButton.WithSameWidth(View).Minus(30), _addCreditCardButton.WithSameCenterX(View), _addCreditCardButton.Below(_visaPromotion, 60));
        }

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();

            if (_scanCreditCardButton != null)
                _scanCreditCardButton.TouchUpInside += ScanCreditCardButtonTouchUpInside;
            if (_documentIdTextfield != null)
                _documentIdTextfield.EditingChanged += Textfield_ValueChanged;
            if (_expirationDateTextField != null)
                _expirationDateTextField.EditingChanged += ExpirationTextfield_ValueChanged;
            if (_addCreditCardButton != null)
                _addCreditCardButton.TouchUpInside += ConfirmRefundButtonTouchUpInside;

        }

        protected override void PresentationViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(ViewModel.DocumentIdScanned):
                    if (ViewModel.DocumentIdScanned)
                    {
                        // After a scan the number is filled in, so focus moves straight on to the
                        // expiry.
                        _expirationDateTextField?.BecomeFirstResponder();
                    }
                    break;
                case nameof(ViewModel.IsRefundTargetUpdated):
                    if (ViewModel.IsRefundTargetUpdated)
                    {
                        // Success shows the profile badge before leaving for the refund target
                        // screen; a false value is treated as a failed update.
                        HomeViewController.Current.ShowProfileBadge();
                        ViewModel.ShowRefundTargetCommand.ExecuteAndTrack(null);
                    }
                    else
                    {
                        ViewModel.ShowTechnicalErrorCommand.ExecuteAndTrack(null);
                    }
                    break;
                case nameof(ViewModel.IsBusy):
                    _addCreditCardButton.Enabled = !ViewModel.IsBusy;
                    break;
                case nameof(ViewModel.CreditCardNumber):
                    // Ignores the property being cleared, so resetting the number does not wipe
                    // the fields.
                    if (!string.IsNullOrEmpty(ViewModel.CreditCardNumber))
                    {
                        HandleCreditCardReading();
                    }
                    break;
            }
        }

        protected override void UnsubscribeEvents()
        {
            base.UnsubscribeEvents();

            if (_scanCreditCardButton != null)
                _scanCreditCardButton.TouchUpInside -= ScanCreditCardButtonTouchUpInside;
            if (_documentIdTextfield != null)
                _documentIdTextfield.EditingChanged -= Textfield_ValueChanged;
            if (_expirationDateTextField != null)
                _expirationDateTextField.EditingChanged -= ExpirationTextfield_ValueChanged;
            if (_addCreditCardButton != null)
                _addCreditCardButton.TouchUpInside -= ConfirmRefundButtonTouchUpInside;
        }

        void UpdateConfirmRefundButtonAvailability()
        {
            // A null number leaves the button as it was; a null expiry does too.
            if (_documentIdTextfield.Text == null)
            {
                return;
            }
            if (_expirationDateTextField.Text != null)
            {
                // Needs at least 13 characters of number and 5 of expiry, e.g. "08/27"; four
                // characters like "08/2" keep Save disabled.
                _addCreditCardButton.Enabled = _documentIdTextfield.Text.Length > 12 && _expirationDateTextField.Text.Length > 4;
            }
        }

        void HandleCreditCardReading()
        {
            // The field shows the masked number, while the real number goes to _creditCardNumber
            // for submission.
            _documentIdTextfield.Text = ViewModel.MaskedCreditCardNumber;

            _creditCardNumber = ViewModel.CreditCardNumber;

            _expirationDate = string.Empty;
            if (!string.IsNullOrEmpty(ViewModel.ExpirationDate))
            {
                char[] expirationDateArray = ViewModel.ExpirationDate.ToCharArray();
                // Swaps the two-character halves around a slash, so "2708" becomes "08/27";
                // ExpirationDate must have at least four characters or the string constructor
                // throws.
                _expirationDate = new string(expirationDateArray, 2, 2) + "/" + new string(expirationDateArray, 0, 2);
            }

            _expirationDateTextField.Text = _expirationDate;

            UpdateConfirmRefundButtonAvailability();
        }

        void RefreshAllProperties()
            => UpdateConfirmRefundButtonAvailability();

        #region Handlers

        void Textfield_ValueChanged(object sender, EventArgs e)
        {
            var cardNumberText = _documentIdTextfield.Text;
            // Text shorter than the stored scanned number means the user deleted from the masked
            // value, so the whole number is cleared rather than edited.
            if (cardNumberText != null && cardNumberText.Length < _creditCardNumber.Length)
            {
                _documentIdTextfield.Text = string.Empty;
                _creditCardNumber = string.Empty;
            }
            // Checks the text read before any clearing above and trims it to 19 characters.
            if (cardNumberText != null && cardNumberText.Length > 19)
            {
                _documentIdTextfield.Text = cardNumberText.Substring(0, 19);
            }
            // Anything that is not an integer after removing spaces, including empty text, clears
            // the field and the scanned number.
            if (cardNumberText != null && !long.TryParse(cardNumberText.Replace(" ", string.Empty), out _))
            {
                _documentIdTextfield.Text = string.Empty;
                _creditCardNumber = string.Empty;
            }

            UpdateConfirmRefundButtonAvailability();
        }

        void ExpirationTextfield_ValueChanged(object sender, EventArgs e)
        {
            // A deletion from the stored expiry clears the whole field, so "08/" loses its slash
            // and does not get it appended again straight away.
            if (_expirationDateTextField.Text != null && _expirationDate.Length > _expirationDateTextField.Text.Length)
                _expirationDateTextField.Text = string.Empty;

            // Inserts the separator once two characters are typed: "0" stays, "08" becomes "08/".
            if (_expirationDateTextField.Text != null && _expirationDateTextField.Text.Length > 1 && !_expirationDateTextField.Text.Contains('/'))
                _expirationDateTextField.Text = _expirationDateTextField.Text + "/";

            // Keeps at most five characters, so "08/271" is cut back to "08/27".
            if (_expirationDateTextField.Text != null && _expirationDateTextField.Text.Length > 4)
                _expirationDateTextField.Text = _expirationDateTextField.Text.Substring(0, 5);

            // Stored after the edits so the next change compares against the cleaned text.
            _expirationDate = _expirationDateTextField.Text;

            UpdateConfirmRefundButtonAvailability();
        }

        void ScanCreditCardButtonTouchUpInside(object sender, EventArgs e)
            => ViewModel.RequestCameraPermission(PermissionGranted, PermissionDenied);

        /// <summary>
        /// InvokeOnMainThread runs each callback's command on the UI thread, whichever thread the
        /// permission result arrives on.
        /// </summary>
        void PermissionGranted()
            => InvokeOnMainThread(() => ViewModel.ScanCreditCardCommand.ExecuteAndTrack());

        void PermissionDenied()
            => InvokeOnMainThread(() => ViewModel.ShowGoToSettingsDialogCommand.ExecuteAndTrack());

        void ConfirmRefundButtonTouchUpInside(object sender, EventArgs e)
        {
            InvokeOnMainThread(() =>
            {
                // Prefers the full scanned number; if none is stored, the typed field text is sent
                // as is.
                _creditCardNumber = (string.IsNullOrEmpty(_creditCardNumber)) ? _documentIdTextfield.Text : _creditCardNumber;
                // Sends number and expiry together as one tuple parameter.
                ViewModel.ChangeRefundTargetToCreditCardCommand.ExecuteAndTrack((_creditCardNumber, _expirationDate));
            });
        }
        #endregion
    }
}
