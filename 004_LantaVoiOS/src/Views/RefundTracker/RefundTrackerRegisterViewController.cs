/*
 * Runs a screen where the user enters a document id and a purchase amount, or scans a barcode, and
 * then starts tracking a refund through commands on the presentation view model. Controls are
 * built in CreateLayout, placed in CreateLayoutConstraints, and wired and unwired in
 * SubscribeEvents and UnsubscribeEvents. View-model property changes are copied into the fields by
 * HandlePropertyChanged, and the track button copies the field values back into the view model
 * before it runs the track command. The track button is enabled only while both fields hold text,
 * and keyboard changes move it by rewriting its top constraint.
 */
using CoreGraphics;
using UIKit;
using LantaVo.iOS.Views.Common.Controls.TextField;
using LantaVo.iOS.Views.Common.ViewControllers;
using System.ComponentModel;
using LantaVo.Portable.RefundTracker;
using LantaVo.Portable.Utilities;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using System.Globalization;
using System;
using static LantaVo.iOS.Views.Common.Controls.TextField.IconFloatLabeledTextField;
using Cirrious.FluentLayouts.Touch;

namespace LantaVo.iOS.Views.RefundTracker
{
    public class RefundTrackerRegisterViewController : ScrollViewControllerBase<RefundTrackerRegisterPresentationViewModel>
    {
        // Controls
        private PrimaryClearImageButton _scanBarcodeButton;
        /// <summary>
        /// Holds masked text: the unmasked value is used both for enabling the track button and for
        /// what is sent to the view model.
        /// </summary>
        private DocIdFloatLabeledTextField _documentIdTextfield;
        private FloatLabeledTextField _amountTextfield;
        private ClearImageButton _findDocIdButton;
        private PrimaryButton _trackRefundButton;

        // Constraints
        private FluentLayout _topConstraint;
        /// <summary>
        /// Pins the track button to the view bottom; OnKeyboardChanged reads its constant and
        /// rewrites only the constant of _topConstraint.
        /// </summary>
        private FluentLayout _bottomConstraint;

        #region ViewController lifecycle

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            View.BackgroundColor = UIColor.White;

            Title = ResourceService.GetString("RefundTrackerRegisterLabelScreenTitle");
        }

        public override void ViewWillAppear(bool animated)
        {
            // The bar is shown again before the base call, so it is visible whenever this screen
            // appears.
            NavigationController.NavigationBar.Hidden = false;

            base.ViewWillAppear(animated);

            // Pushes the current view-model values into the fields and re-checks the button,
            // without waiting for a PropertyChanged event.
            RefreshAllProperties();
        }

        public override void ViewDidAppear(bool animated)
        {
            base.ViewDidAppear(animated);
			
            // FirstResponder is only set for non-guests in CreateLayout or by Textfield_Started,
            // so a guest who has not touched a field gets no automatic keyboard.
            FirstResponder?.BecomeFirstResponder();

            ViewModel.CheckVisibilityCommand.ExecuteAndTrack();
        }

        #endregion

        protected override void ConfigureNavigationBar()
        {
            // Cancel runs CleanUp before GoBack, so the view model is cleared before the screen is
            // left.
            UIBarButtonItem cancel = new UIBarButtonItem(ResourceService.GetString("CommonLabelCancel"), UIBarButtonItemStyle.Plain, (sender, args) =>
            {
                ViewModel.CleanUpCommand.ExecuteAndTrack();
                ViewModel.GoBackCommand.ExecuteAndTrack();
            });

            NavigationItem.SetRightBarButtonItem(cancel, true);
            // With the back button hidden, Cancel is the only way off this screen from the
            // navigation bar.
            NavigationItem.HidesBackButton = true;
        }

        protected override void CreateLayout()
        {
            // Controls initialization
            _scanBarcodeButton = new PrimaryClearImageButton(ResourceService, "RefundTrackerRegisterButtonScanBarcode", UIImage.FromBundle("icon-camera"));
            // The text fields use ??= and are kept if CreateLayout runs again, while the buttons
            // are always created anew.
            _documentIdTextfield ??= new DocIdFloatLabeledTextField(ResourceService, string.Empty, "RefundTrackerRegisterLabelDocId");

            if (!ViewModel.IsGuest)
            {
                FirstResponder = _documentIdTextfield;
            }

            _amountTextfield ??= new FloatLabeledTextField(ResourceService, string.Empty, "RefundTrackerRegisterLabelPurchaseAmount");

            _amountTextfield.TextColor = UIColor.Black.ColorWithAlpha(0.54f);
            // The amount field gets a keyboard with punctuation so a decimal separator can be
            // typed.
            _amountTextfield.KeyboardType = UIKeyboardType.NumbersAndPunctuation;

            _findDocIdButton = new ClearImageButton(ResourceService, "RefundTrackerRegisterButtonFindDocId", UIImage.FromBundle("icon-help"));
            _trackRefundButton = new PrimaryButton(ResourceService, "RefundTrackerRegisterButtonTrackRefund");

            // Add and configure controls
            View.AddSubviews(_scanBarcodeButton, _documentIdTextfield, _amountTextfield, _findDocIdButton, _trackRefundButton);

            base.CreateLayout();

            // The button starts disabled unless both fields already hold text.
            UpdateTrackRefundButtonAvailability();
        }

        protected override void CreateLayoutConstraints()
        {
            // Each control is 30 points narrower than the view and centred, so it sits 15 points
            // from each side.
            View.AddConstraints(
                _scanBarcodeButton.AtTopOf(View, 20),
                _scanBarcodeButton.WithSameWidth(View).Minus(30),
                _scanBarcodeButton.WithSameCenterX(View),

                _documentIdTextfield.Below(_scanBarcodeButton, 16),
                _documentIdTextfield.WithSameWidth(View).Minus(30),
                _documentIdTextfield.WithSameCenterX(View),

                _amountTextfield.Below(_documentIdTextfield),
                _amountTextfield.WithSameWidth(View).Minus(30),
                _amountTextfield.WithSameCenterX(View),

                _findDocIdButton.Below(_amountTextfield, 30),
                _findDocIdButton.WithSameWidth(View).Minus(30),
                _findDocIdButton.WithSameCenterX(View),

                _trackRefundButton.WithSameWidth(View).Minus(30),
                _trackRefundButton.WithSameCenterX(View)
            );

            // Bottom constraints
            _topConstraint = _trackRefundButton.Below(_findDocIdButton, 20);
            // The track button has both a top and a bottom constraint; OnKeyboardChanged sets the
            // top constant so the two agree.
            View.AddConstraints(_topConstraint);

            _bottomConstraint = _trackRefundButton.AtBottomOf(View, 15);
            View.AddConstraints(_bottomConstraint);
        }

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();

            if (_scanBarcodeButton != null)
            {
                _scanBarcodeButton.TouchUpInside += ScanBarcodeButtonTouchUpInside;
            }

            if (_documentIdTextfield != null)
            {
                _documentIdTextfield.Started += Textfield_Started;
                // The document id field reports edits through CustomEditingChanged, while the
                // amount field uses the standard EditingChanged event.
                _documentIdTextfield.CustomEditingChanged += Textfield_ValueChanged;
            }

            if (_amountTextfield != null)
            {
                _amountTextfield.Started += Textfield_Started;
                _amountTextfield.EditingChanged += Textfield_ValueChanged;
            }

            if (_findDocIdButton != null)
            {
                _findDocIdButton.TouchUpInside += FindDocIdButtonTouchUpInside;
            }

            if (_trackRefundButton != null)
            {
                _trackRefundButton.TouchUpInside += TrackRefundButtonTouchUpInside;
            }
        }

        protected override void UnsubscribeEvents()
        {
            base.UnsubscribeEvents();

            if (_scanBarcodeButton != null)
            {
                _scanBarcodeButton.TouchUpInside -= ScanBarcodeButtonTouchUpInside;
            }

            if (_documentIdTextfield != null)
            {
                _documentIdTextfield.Started -= Textfield_Started;
                _documentIdTextfield.CustomEditingChanged -= Textfield_ValueChanged;
            }

            if (_amountTextfield != null)
            {
                _amountTextfield.Started -= Textfield_Started;
                _amountTextfield.EditingChanged -= Textfield_ValueChanged;
            }

            if (_findDocIdButton != null)
            {
                _findDocIdButton.TouchUpInside -= FindDocIdButtonTouchUpInside;
            }

            if (_trackRefundButton != null)
            {
                _trackRefundButton.TouchUpInside -= TrackRefundButtonTouchUpInside;
            }
        }

        #region Event Handlers

        private void UpdateTrackRefundButtonAvailability()
        {
            if (_documentIdTextfield != null && _amountTextfield != null)
            {
                // The document id is checked on its unmasked text and the amount on its raw text,
                // and both must be non-empty.
                var isEnabled = !_documentIdTextfield.GetUnmaskedText().IsNullOrEmpty() && !_amountTextfield.Text.IsNullOrEmpty();

                _trackRefundButton.Enabled = isEnabled;
            }
        }

        protected override void PresentationViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // HandlePropertyChanged returns true for the names it handles; any other name goes to
            // the base handler.
            if (!HandlePropertyChanged(e.PropertyName))
            {
                base.PresentationViewModel_PropertyChanged(sender, e);
            }
        }

        private bool HandlePropertyChanged(string propertyName)
        {
            switch (propertyName)
            {
                case nameof(ViewModel.DocumentId):
                    _documentIdTextfield.SetText(ViewModel.DocumentId);
                    return true;

                case nameof(ViewModel.Amount):
                    _amountTextfield.Text = ViewModel.Amount;
                    return true;

                case nameof(ViewModel.DocumentIdScanned):
                    // After a successful scan, focus moves to the amount field; a false value
                    // leaves focus unchanged.
                    if (ViewModel.DocumentIdScanned)
                    {
                        _amountTextfield?.BecomeFirstResponder();
                    }

                    return true;

                case nameof(ViewModel.DocumentValidationProperty):
                    SetErrorMessage(_documentIdTextfield, ViewModel.DocumentValidationProperty);
                    return true;

                case nameof(ViewModel.AmountValidationProperty):
                    SetErrorMessage(_amountTextfield, ViewModel.AmountValidationProperty);
                    return true;
            }

            return false;
        }

        private void RefreshAllProperties()
        {
            // Validation properties are not replayed here, so error messages are only updated when
            // their PropertyChanged event fires.
            HandlePropertyChanged(nameof(ViewModel.DocumentId));
            HandlePropertyChanged(nameof(ViewModel.Amount));
            HandlePropertyChanged(nameof(ViewModel.DocumentIdScanned));
            UpdateTrackRefundButtonAvailability();
        }

        private void Textfield_Started(object sender, EventArgs e)
        {
            // Remembers the field being edited so that ViewDidAppear can give it focus again.
            FirstResponder = (UIView)sender;
        }

        private void Textfield_ValueChanged(object sender, EventArgs e)
        {
            UpdateTrackRefundButtonAvailability();
        }


        private void ScanBarcodeButtonTouchUpInside(object sender, EventArgs e)
        {
            // The view model is passed two callbacks and calls PermissionGranted or
            // PermissionDenied depending on the camera permission result.
            ViewModel.RequestCameraPermission(PermissionGranted, PermissionDenied);
        }

        private void PermissionGranted()
        {
            // Scanning opens UI, so, as in PermissionDenied, the command is sent to the main
            // thread.
            InvokeOnMainThread(() =>
            {
                ViewModel.ScanBarcodeCommand.ExecuteAndTrack();
            });
        }

        private void PermissionDenied()
        {
            // The permission callback can arrive off the main thread, and the dialog is UI, so it
            // runs on the main thread.
            InvokeOnMainThread(() =>
            {
                ViewModel.ShowGoToSettingsDialogCommand.ExecuteAndTrack();
            });
        }

        private void FindDocIdButtonTouchUpInside(object sender, EventArgs e)
        {
            ViewModel.ShowDocumentIdInfoCommand.ExecuteAndTrack();
        }

        private void TrackRefundButtonTouchUpInside(object sender, EventArgs e)
        {
            // The view model receives the id without its mask characters.
            ViewModel.DocumentId = _documentIdTextfield.GetUnmaskedText();
            // Replaces every device-locale decimal separator with the UI culture's separator; for
            // example, with "," on the device and "." in the UI culture, "12,50" becomes "12.50".
            ViewModel.Amount = _amountTextfield.Text.Replace(Foundation.NSLocale.CurrentLocale.DecimalSeparator, CultureInfo.CurrentUICulture.NumberFormat.NumberDecimalSeparator);

            ViewModel.TrackRefundCommand.ExecuteAndTrack();
        }

        #endregion

        /// <summary>
        /// Returning true opts this screen into keyboard handling, so OnKeyboardChanged is called.
        /// </summary>
        public override bool HandlesKeyboardNotifications()
        {
            return true;
        }

        protected override void OnKeyboardChanged(bool isShowing)
        {
            // A visible tab bar is hidden under the keyboard, so its height is added back when the
            // keyboard shows.
            nfloat tabBarHeight = 0;

            if (TabBarController != null && !TabBarController.TabBar.Hidden)
            {
                tabBarHeight = TabBarController.TabBar.Frame.Size.Height;
            }

            // The height between the bottom of the find button and the bottom of the view.
            var freeSpace = (View.Frame.Height - (_findDocIdButton.Frame.Location.Y + _findDocIdButton.Frame.Height));
            // The bottom margin plus the button height; with a margin of 15 and a button 44 high,
            // this gives 59.
            var buttonToFindDocBottomPadding = (nfloat)(float)Math.Abs(_bottomConstraint.Constant) + _trackRefundButton.Bounds.Height;

            if (isShowing)
            {
                int buttonToKeyboardTopMargin = 20;

                // Example: with a view 600 high, the find button ending at 300, padding 59, a
                // keyboard 260 high and no tab bar, this gives 300 - 59 - 260 = -19.
                nfloat topConstraintConstant = freeSpace - buttonToFindDocBottomPadding - CurrentKeyboardHeight + tabBarHeight;

                // The result is clamped to at least 20, so in the example above -19 becomes 20 and
                // the button stays 20 below the find button.
                _topConstraint.Constant = (nfloat)Math.Max(buttonToKeyboardTopMargin, topConstraintConstant);
            }
            else
            {
                // With the keyboard hidden, the example gives 300 - 59 = 241, which puts the
                // button's bottom 15 above the view bottom, in line with _bottomConstraint.
                _topConstraint.Constant = freeSpace - buttonToFindDocBottomPadding;
            }

            // The constraint constant is changed before the base call, so the base keyboard
            // handling sees the new value.
            base.OnKeyboardChanged(isShowing);
        }
    }
}
