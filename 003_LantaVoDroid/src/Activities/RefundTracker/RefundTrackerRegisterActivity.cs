/*
 * Collects a document id and purchase amount, then asks a view model to track a refund. The view
 * model and a resource service come from the service locator. Edit-text events keep the document
 * id masked with a space delimiter, keep the caret in place, and keep the track button enabled
 * only while both fields have text. View-model property changes flow back into the fields, the
 * loading overlay and the inline validation errors. Events are attached in OnResume and detached
 * in OnPause, and the view model is cleaned up when the user leaves with back.
 */
using Android.App;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Text;
using Android.Text.Method;
using Android.Views;
using Android.Widget;
using LantaVo.Droid.Utils;
using LantaVo.Portable.RefundTracker;
using System.ComponentModel;
using System.Threading.Tasks;
using LantaVo.Portable.Api;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Utilities;
using CommonServiceLocator;

namespace LantaVo.Droid.Activities.RefundTracker
{
    [Activity(Label = "RefundTrackerRegisterActivity")]
    public class RefundTrackerRegisterActivity : ActivityBase
    {
        #region Fields

        /// <summary>
        /// Separator that ToMaskedDocId inserts into the displayed id. Its first character is used
        /// for caret checks, and the whole string is removed again before the id is handed to the
        /// view model.
        /// </summary>
        private readonly string _inputMaskDelimiter = " ";
        private RefundTrackerRegisterPresentationViewModel _viewModel;
        private IResourceService _resourceService;
        private Toolbar _toolbar;
        private Button _buttonScanBarcode;
        private TextView _buttonFindDocId;
        private Button _buttonTrackRefund;
        private TextInputEditText _editTextDocId;
        private TextInputLayout _textInputLayoutDocId;
        private TextInputEditText _editTextPurchaseAmount;
        private TextInputLayout _textInputLayoutPurchaseAmount;
        private FrameLayout _frameLayoutLoadingIndicator;
        private ProgressBar _progressBarLoadingIndicator;

        #endregion

        #region System methods

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The service lookups happen once per activity instance and are set before
            // base.OnCreate runs.
            if (_viewModel == null)
            {
                _viewModel = ServiceLocator.Current.GetInstance<RefundTrackerRegisterPresentationViewModel>();
                _resourceService = ServiceLocator.Current.GetInstance<IResourceService>();
            }

            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_refund_tracker_register);
            RegisterToolbar(Toolbar, Resources.GetString(Resource.String.refund_tracker_register_title));
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            // Runs after the base back handling, so the view model is cleared whenever the user
            // leaves this way.
            _viewModel.CleanUpCommand.Execute();
        }

        protected override async void OnResume()
        {
            base.OnResume();
            RegisterEvents();
            // The transformation subclass returns the text unchanged, so nothing is hidden.
            EditTextDocId.TransformationMethod = new NumericKeyBoardTransformationMethod();
            _viewModel.InitCommand.Execute();
            // Events are already attached here, so assigning the document id fires
            // AfterTextChanged and shows it masked. The TextChanged handlers also recompute the
            // track button state.
            UpdateFields();

            // With no document id yet the caret goes to that field. Otherwise the id is prefilled,
            // and after a short async wait focus moves to the amount field.
            if (string.IsNullOrWhiteSpace(_viewModel.DocumentId))
            {
                EditTextDocId.FocusEditText(this);
            }
            else
            {
                await Task.Delay(10);
                EditTextPurchaseAmount.FocusEditText(this);
            }
        }

        protected override void OnPause()
        {
            base.OnPause();
            // Hides the keyboard before the screen leaves the foreground, then detaches every
            // handler added in OnResume.
            CloseKeyboard();
            UnregisterEvents();
        }

        #endregion

        #region Protected implementations

        protected override void RegisterEvents()
        {
            EditTextDocId.TextChanged += EditTextTextChanged;
            EditTextDocId.AfterTextChanged += EditTextDocIdOnAfterTextChanged;
            EditTextPurchaseAmount.TextChanged += EditTextTextChanged;
            EditTextPurchaseAmount.AfterTextChanged += EditTextPurchaseAmountOnAfterTextChanged;
            ButtonTrackRefund.Click += ButtonTrackRefundOnClick;
            ButtonScanBarcode.Click += ButtonScanBarcodeOnClick;
            ButtonFindDocId.Click += ButtonFindDocIdOnClick;
            Toolbar.NavigationOnClick += ToolbarOnNavigationOnClick;
            _viewModel.PropertyChanged += ViewModelOnPropertyChanged;
        }

        protected override void UnregisterEvents()
        {
            EditTextDocId.TextChanged -= EditTextTextChanged;
            EditTextDocId.AfterTextChanged -= EditTextDocIdOnAfterTextChanged;
            EditTextPurchaseAmount.TextChanged -= EditTextTextChanged;
            EditTextPurchaseAmount.AfterTextChanged -= EditTextPurchaseAmountOnAfterTextChanged;
            ButtonTrackRefund.Click -= ButtonTrackRefundOnClick;
            ButtonScanBarcode.Click -= ButtonScanBarcodeOnClick;
            ButtonFindDocId.Click -= ButtonFindDocIdOnClick;
            Toolbar.NavigationOnClick -= ToolbarOnNavigationOnClick;
            _viewModel.PropertyChanged -= ViewModelOnPropertyChanged;
        }

        #endregion

        #region Auxiliary methods

        /// <summary>
        /// Runs only when the amount parses as a decimal. It reapplies the current caret position
        /// with its own handler detached, so any text change from the selection call cannot
        /// re-enter this method.
        /// </summary>
        private void EditTextPurchaseAmountOnAfterTextChanged(object sender, AfterTextChangedEventArgs afterTextChangedEventArgs)
        {
            if (decimal.TryParse(EditTextPurchaseAmount.Text, out decimal _))
            {
                EditTextPurchaseAmount.AfterTextChanged -= EditTextPurchaseAmountOnAfterTextChanged;
                var tempSelection = EditTextPurchaseAmount.SelectionStart;
                EditTextPurchaseAmount.SetSelection(tempSelection);
                EditTextPurchaseAmount.AfterTextChanged += EditTextPurchaseAmountOnAfterTextChanged;
            }
        }

        /// <summary>
        /// Re-masks the document id on every edit and tries to keep the caret where the user
        /// expects.
        /// </summary>
        private void EditTextDocIdOnAfterTextChanged(object sender, AfterTextChangedEventArgs afterTextChangedEventArgs)
        {
            var tempSelection = EditTextDocId.SelectionStart;
            var docId = afterTextChangedEventArgs.Editable.ToString();
            // Detached because assigning Text below would call this handler again and recurse.
            EditTextDocId.AfterTextChanged -= EditTextDocIdOnAfterTextChanged;
            var maskedDocId = docId.ToMaskedDocId(_inputMaskDelimiter);
            EditTextDocId.Text = maskedDocId;

            // When the caret was at the end of the raw text, the masked text is longer than 6
            // characters, and its second-to-last character is the delimiter, the caret moves
            // forward by 2 to follow the inserted separator. Example: caret 7 becomes 9.
            if (maskedDocId.Length > 6 && tempSelection == docId.Length && maskedDocId[maskedDocId.Length - 2] == _inputMaskDelimiter[0])
            {
                tempSelection += 2;
            }

            // Clamp so SetSelection never gets a position past the end. In the example, a masked
            // text of length 8 pulls 9 back to 8.
            if (tempSelection > EditTextDocId.Text.Length)
            {
                tempSelection = EditTextDocId.Text.Length;
            }

            EditTextDocId.SetSelection(tempSelection);
            EditTextDocId.AfterTextChanged += EditTextDocIdOnAfterTextChanged;
        }

        private void UpdateFields()
        {
            // Copies the view model's current values into both fields. The document id is masked
            // by its AfterTextChanged handler when events are attached.
            EditTextDocId.Text = _viewModel.DocumentId;
            EditTextPurchaseAmount.Text = _viewModel.Amount;
        }

        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            switch (propertyChangedEventArgs.PropertyName)
            {
                case nameof(_viewModel.IsBusy):
                    HandleLoadingIndicator(_viewModel.IsBusy);
                    break;
                case nameof(_viewModel.DocumentId):
                    HandleTextChanged(EditTextDocId, _viewModel.DocumentId);
                    break;
                // A null validation property clears the error; a non-null one shows it (see
                // HandleValidationError).
                case nameof(_viewModel.DocumentValidationProperty):
                    HandleValidationError(TextInputLayoutDocId, _viewModel.DocumentValidationProperty);
                    break;
                case nameof(_viewModel.Amount):
                    HandleTextChanged(EditTextPurchaseAmount, _viewModel.Amount);
                    break;
                case nameof(_viewModel.AmountValidationProperty):
                    HandleValidationError(TextInputLayoutPurchaseAmount, _viewModel.AmountValidationProperty);
                    break;
            }
        }

        /// <summary>
        /// Null means the field is valid, so the error text is cleared and the normal hint style
        /// returns. Otherwise the message key is resolved through the resource service, the error
        /// hint style is applied and the field gets focus.
        /// </summary>
        private void HandleValidationError(TextInputLayout textInputLayout, ErrorFieldAndMessage validationProperty)
        {
            if (validationProperty == null)
            {
                textInputLayout.Error = string.Empty;
                textInputLayout.SetHintTextAppearance(Resource.Style.TextLabel);
            }
            else
            {
                textInputLayout.Error = _resourceService.GetString(validationProperty.MessageKey);
                textInputLayout.SetHintTextAppearance(Resource.Style.EditTextWithError);
                textInputLayout.EditText.FocusEditText(this);
            }
        }

        private void HandleLoadingIndicator(bool isBusy)
        {
            // Gone rather than Invisible, so the overlay takes no space when idle.
            FrameLayoutLoadingIndicator.Visibility = isBusy ? ViewStates.Visible : ViewStates.Gone;
            ProgressBarLoadingIndicator.Indeterminate = isBusy;
        }

        /// <summary>
        /// Setting Text moves the caret, so its old position is saved and clamped to the new
        /// length. For the document id field, this assignment also triggers re-masking.
        /// </summary>
        private void HandleTextChanged(EditText targetView, string changedText)
        {
            var tempSelection = targetView.SelectionStart;
            targetView.Text = changedText;
            if (tempSelection > targetView.Text.Length)
            {
                tempSelection = targetView.Text.Length;
            }

            targetView.SetSelection(tempSelection);
        }

        private void EditTextTextChanged(object sender, TextChangedEventArgs e)
        {
            UpdateTrackRefundButtonEnabledState();
        }

        private void UpdateTrackRefundButtonEnabledState()
        {
            // Uses the displayed text, so whitespace alone, such as a lone delimiter, still leaves
            // the button disabled.
            ButtonTrackRefund.Enabled = !string.IsNullOrWhiteSpace(EditTextDocId.Text) && !string.IsNullOrWhiteSpace(EditTextPurchaseAmount.Text);
        }

        private void ButtonTrackRefundOnClick(object sender, System.EventArgs eventArgs)
        {
            CloseKeyboard();
            // The view model receives the id without mask separators, while the field keeps
            // showing the masked form.
            _viewModel.DocumentId = EditTextDocId.Text.Replace(_inputMaskDelimiter, string.Empty);
            _viewModel.Amount = EditTextPurchaseAmount.Text;
            _viewModel.TrackRefundCommand.Execute();
        }

        private void ButtonScanBarcodeOnClick(object sender, System.EventArgs eventArgs)
        {
            // Scanning starts only through the granted callback; a denial leaves the screen
            // unchanged.
            _viewModel.RequestCameraPermission(PermissionGrantedHandler, PermissionDeniedHandler);
        }

        public void PermissionGrantedHandler()
        {
            _viewModel.ScanBarcodeCommand.Execute();
        }

        public void PermissionDeniedHandler()
        {
            //ignored
        }

        private void ButtonFindDocIdOnClick(object sender, System.EventArgs eventArgs)
        {
            _viewModel.ShowDocumentIdInfoCommand.Execute();
        }

        #endregion

        #region Child controls accessors

        private Toolbar Toolbar => _toolbar ?? (_toolbar = FindViewById<Toolbar>(Resource.Id.activityDefaultToolbar));
        private Button ButtonScanBarcode => _buttonScanBarcode ?? (_buttonScanBarcode = FindViewById<Button>(Resource.Id.refundTrackerRegisterButtonScanBarcode));
        /// <summary>
        /// A TextView that acts as a tappable link, not a Button widget.
        /// </summary>
        private TextView ButtonFindDocId => _buttonFindDocId ?? (_buttonFindDocId = FindViewById<TextView>(Resource.Id.refundTrackerRegisterButtonFindDocId));
        private Button ButtonTrackRefund => _buttonTrackRefund ?? (_buttonTrackRefund = FindViewById<Button>(Resource.Id.refundTrackerRegisterButtonTrackRefund));
        private TextInputEditText EditTextDocId => _editTextDocId ?? (_editTextDocId = FindViewById<TextInputEditText>(Resource.Id.refundTrackerRegisterEditTextDocId));
        private TextInputLayout TextInputLayoutDocId => _textInputLayoutDocId ?? (_textInputLayoutDocId = FindViewById<TextInputLayout>(Resource.Id.refundTrackerRegisterTextInputLayoutDocId));
        private TextInputEditText EditTextPurchaseAmount => _editTextPurchaseAmount ?? (_editTextPurchaseAmount = FindViewById<TextInputEditText>(Resource.Id.refundTrackerRegisterEditTextPurchaseAmount));
        private TextInputLayout TextInputLayoutPurchaseAmount => _textInputLayoutPurchaseAmount ?? (_textInputLayoutPurchaseAmount = FindViewById<TextInputLayout>(Resource.Id.refundTrackerRegisterTextInputLayoutPurchaseAmount));
        /// <summary>
        /// The loading overlay and progress bar use shared default ids, so the layout must include
        /// those views.
        /// </summary>
        private FrameLayout FrameLayoutLoadingIndicator => _frameLayoutLoadingIndicator ?? (_frameLayoutLoadingIndicator = FindViewById<FrameLayout>(Resource.Id.defaultLayoutLoadingIndicator));
        private ProgressBar ProgressBarLoadingIndicator => _progressBarLoadingIndicator ?? (_progressBarLoadingIndicator = FindViewById<ProgressBar>(Resource.Id.defaultProgressBar));

        #endregion

        #region Auxiliary classes declaration

        /// <summary>
        /// Subclasses the password transformation but hands back the source unchanged, so the
        /// characters stay visible.
        /// </summary>
        private class NumericKeyBoardTransformationMethod : PasswordTransformationMethod
        {
            public override Java.Lang.ICharSequence GetTransformationFormatted(Java.Lang.ICharSequence source, View view)
            {
                return source;
            }
        }

        #endregion
    }
}
