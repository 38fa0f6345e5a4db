/*
 * Backs the form where a traveller enters a document id, typed or scanned from a barcode, plus an
 * amount, and looks up the matching refund. Tracking parses the amount, asks MarsService for the
 * transaction, stores it in the local cache with a refresh flag, goes back and clears the form.
 * Validation failures arrive through the base class and land in the two field error properties
 * through the overrides here. A successful scan is announced through DocumentIdScanned.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using LantaVo.Portable.Api;
using LantaVo.Portable.Common;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.Models.Scanner;
using LantaVo.Portable.RefundTracker.Services;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Storage;
using LantaVo.Portable.Utilities;

namespace LantaVo.Portable.RefundTracker
{
    public class RefundTrackerRegisterPresentationViewModel : RefundTrackerPresentationViewModelBase
    {
        private readonly IScannerService _scannerService;
        private readonly IPlatformService _platformServices;
        /// <summary>
        /// Receives the looked-up transaction and the force refresh flag in DoTrackRefundAsync.
        /// </summary>
        private readonly ILocalCache _locaCache;

        private string _documentId;
        private string _amount;

        private ErrorFieldAndMessage _documentValidationProperty;
        private ErrorFieldAndMessage _amountValidationProperty;

        /// <summary>
        /// Set only by a successful scan, and cleared when a scan starts or a refund is tracked.
        /// </summary>
        private bool _documentIdScanned;

        protected override string PageName { get { return TrackingStatics.ScreenName_RefundTrackingRegister; } }

        public string DocumentId
        {
            get => _documentId;
            set
            {
                if (_documentId != value)
                {
                    _documentId = value;
                    RaisePropertyChanged();
                }
            }
        }

        public string Amount
        {
            get => _amount;
            set
            {
                if (_amount != value)
                {
                    _amount = value;
                    RaisePropertyChanged();
                }
            }
        }

        public ErrorFieldAndMessage DocumentValidationProperty
        {
            get => _documentValidationProperty;
            set
            {
                if (_documentValidationProperty != value)
                {
                    _documentValidationProperty = value;
                    RaisePropertyChanged();
                }
            }
        }

        public ErrorFieldAndMessage AmountValidationProperty
        {
            get => _amountValidationProperty;
            set
            {
                if (_amountValidationProperty != value)
                {
                    _amountValidationProperty = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// The setter has no equality check, so every assignment raises PropertyChanged, even when
        /// the value is unchanged.
        /// </summary>
        public bool DocumentIdScanned
        {
            get => _documentIdScanned;
            set
            {
                _documentIdScanned = value;
                RaisePropertyChanged();
            }
        }

        public RelayCommand ScanBarcodeCommand { get; private set; }
        public RelayCommand ShowDocumentIdInfoCommand { get; private set; }
        public RelayCommand TrackRefundCommand { get; private set; }
        public RelayCommand ShowGoToSettingsDialogCommand { get; private set; }
        public RelayCommand CheckVisibilityCommand { get; private set; }

        public RefundTrackerRegisterPresentationViewModel(
            INavigationService navigationService,
            ITrackingService trackingService,
            IResourceService resourceService,
            IDialogService dialogService,
            IScannerService scannerService,
            IMarsService marsService,
            IPlatformService platformServices,
            ILocalCache localCache)
            : base(navigationService, trackingService, resourceService, dialogService, marsService)
        {
            _scannerService = scannerService;
            _platformServices = platformServices;
            _locaCache = localCache;
            ScanBarcodeCommand = new RelayCommand(OnScanBarcode);
            ShowDocumentIdInfoCommand = new RelayCommand(OnShowDocumentIdInfo);
            TrackRefundCommand = new RelayCommand(OnTrackRefund);
            ShowGoToSettingsDialogCommand = new RelayCommand(ShowGoToSettings);
            CheckVisibilityCommand = new RelayCommand(CheckVisibility);
        }

        /// <summary>
        /// Chains to the first constructor and then adds the login service; with the first
        /// constructor alone, _loginService stays null.
        /// </summary>
        public RefundTrackerRegisterPresentationViewModel(
            INavigationService navigationService,
            ITrackingService trackingService,
            IResourceService resourceService,
            IDialogService dialogService,
            IScannerService scannerService,
            IMarsService marsService,
            IPlatformService platformServices,
            ILocalCache localCache,
            LantaVo.Portable.Services.Login.ILoginService loginService)
            : this(navigationService, trackingService, resourceService, dialogService, scannerService, marsService, platformServices, localCache)
        {
            _loginService = loginService;
        }

        /// <summary>
        /// Null when the shorter constructor is used, which makes IsGuest true because null != true
        /// holds; a login service reporting UserIsLoggedIn true gives IsGuest false.
        /// </summary>
        private readonly LantaVo.Portable.Services.Login.ILoginService _loginService;

        /// <summary>
        /// A refund is tracked as a guest unless a traveller is signed in.
        /// </summary>
        public bool IsGuest => _loginService?.UserIsLoggedIn != true;

        /// <summary>
        /// Forwards both callbacks to the platform service, which decides which one runs.
        /// </summary>
        public void RequestCameraPermission(Action permissionGranted, Action permissionDenied)
        {
            _platformServices.RequestCameraPermission(permissionGranted, permissionDenied);
        }

        /// <summary>
        /// Here the Settings label comes before Cancel, and a true result opens the app settings.
        /// </summary>
        public async void ShowGoToSettings()
        {
            var userDecision = await DialogService.ShowMessageAsync(
                ResourceService.GetString("CommonLabelCameraDisabledDescription"),
                ResourceService.GetString("CommonLabelCameraDisabled"),
                ResourceService.GetString("ProfileHomeLabelSettings"),
                ResourceService.GetString("CommonLabelCancel"));

            if (userDecision)
            {
                _platformServices.OpenAppSettings();
            }
        }

        /// <summary>
        /// Run each time the screen has appeared: a scan that ended while the scanner covered the screen is announced
        /// again, so the focus moves on to the amount now that the screen can take it.
        /// </summary>
        private void CheckVisibility()
        {
            if (DocumentIdScanned)
            {
                RaisePropertyChanged(nameof(DocumentIdScanned));
            }
        }

        /// <summary>
        /// A null result is ignored and leaves the form as it was.
        /// </summary>
        private void OnScanSuccessful(BarcodeScanResult scanResult)
        {
            if (scanResult != null)
            {
                // DocumentId raises PropertyChanged only on a change, so it is emptied first;
                // scanning the same id already in the field still raises a change for the scanned
                // value.
                DocumentId = string.Empty;
                DocumentId = scanResult.DocumentId;
                DocumentIdScanned = true;
            }
        }

        private async void OnScanError(Exception ex)
        {
            TrackingService.TrackException(ex.Message, false, ex);

            if (ex is InvalidScannerRegistrationKeyException)
            {
                // Invalid scanner registration key
                await DialogService.ShowErrorAsync(
                    ResourceService.GetString("ScannnerErrorInvalidRegistrationKey"),
                    ResourceService.GetString("CommonScanErrorTitle"),
                    ResourceService.GetString("CommonLabelOk"));
            }
            else
            {
                // Any other failures
                await DialogService.ShowErrorAsync(
                    ResourceService.GetString("ScannnerErrorInvalidScan"),
                    ResourceService.GetString("CommonScanErrorTitle"),
                    ResourceService.GetString("CommonLabelOk"));
            }
        }

        /// <summary>
        /// Only the amount is checked before the call; the document id is sent as entered.
        /// </summary>
        private async Task DoTrackRefundAsync()
        {
            try
            {
                // Cleared first so CheckVisibility does not announce an old scan again when the
                // screen reappears.
                DocumentIdScanned = false;

                ResetValidationProperties();

                decimal normalizedAmount;
                // Commas become dots and the text is parsed with the invariant culture. So "12,50"
                // and "12.50" both give 12.50, "1,000" gives 1, and "1.234,56" becomes "1.234.56"
                // and fails. A null Amount parses as empty and fails.
                if (Decimal.TryParse((Amount ?? string.Empty).Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out normalizedAmount))
                {
                    RefundDocument result = await MarsService.GetTransaction(DocumentId, normalizedAmount, ResourceService.CurrentLanguageCode);

                    _locaCache.SetSelectedTransaction(result);

                    //we want an empty inputfield when going back to this page
                    _locaCache.SetForceRefreshFlag(true);

                    NavigationService.GoBack();
                    // Clears DocumentId and Amount only after the result has been cached and
                    // navigation started, so a later visit starts from an empty form.
                    OnCleanup();
                }
                else
                {
                    // This format error is set directly rather than through
                    // HandleValidationErrors, so it is not passed to the validation tracking
                    // calls.
                    AmountValidationProperty = new ErrorFieldAndMessage("Amount", ValidationMessageKeys.RefundTrackerRegister.InvalidFormat);
                }
            }
            catch (ApiConnectionFailureException e)
            {
                TrackingService.TrackException(e.Message, false, e);
                await DialogService.ShowErrorAsync(ResourceService.GetString("CommonErrorNetworkError"),
                    ResourceService.GetString("CommonErrorTitle"), ResourceService.GetString("CommonLabelOk"));
            }
            catch (UnexpectedApiResponseException ex)
            {
                TrackingService.TrackException("Unexpected API response from UpdateRefundDocuments", false, ex);
                await DialogService.ShowErrorAsync(ResourceService.GetString("CommonErrorApiResponse"),
                    ResourceService.GetString("SignUpStep2ErrorTitle"), ResourceService.GetString("CommonLabelOk"));
            }
            catch (ValidationErrorResponseException exception)
            {
                // The base class resets both field errors, then calls
                // AssignClientValidationProperties or AssignServerValidationProperties here,
                // depending on the error's flags.
                HandleValidationErrors(exception.ValidationError);
            }
        }

        protected override void ResetValidationProperties()
        {
            DocumentValidationProperty = null;
            AmountValidationProperty = null;
        }

        protected override void AssignClientValidationProperties(ValidationError validationError)
        {
            AssignValidationError(validationError);
        }

        protected override void AssignServerValidationProperties(ValidationError validationError)
        {
            AssignValidationError(validationError);
        }

        /// <summary>
        /// Only the DocumentId and Amount keys are used and other keys are skipped; with two errors
        /// for one field, the later one wins.
        /// </summary>
        private void AssignValidationError(ValidationError validationError)
        {
            foreach (var error in validationError.Errors)
            {
                switch (error.FieldKey)
                {
                    case "DocumentId":
                        DocumentValidationProperty = error;
                        break;
                    case "Amount":
                        AmountValidationProperty = error;
                        break;
                }
            }
        }

        private void OnScanBarcode()
        {
            TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_RefundTrackerRegister_ScanBarcode);

            // Cleared before scanning, so the true set on success is a real change for the view.
            DocumentIdScanned = false;

            _scannerService.ScanBarcode(OnScanSuccessful, OnScanError);
        }

        private void OnShowDocumentIdInfo()
        {
            // Log button tap
            TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_RefundTrackerRegister_ShowDocumentIdInfo);

            // The dialog task is not awaited, so the handler returns right away.
            DialogService.ShowCustomMessageAsync(CustomMessageType.WhereToFindDocId);
        }

        private void OnTrackRefund()
        {
            // Log button tap
            TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_RefundTrackerRegister_TrackRefund);

            // The returned task is not awaited here, so the command returns at once.
            DoWorkAsync(DoTrackRefundAsync).Forget();
        }

        /// <summary>
        /// Also runs after a successful lookup in DoTrackRefundAsync; the field error properties
        /// are not cleared here.
        /// </summary>
        protected override void OnCleanup()
        {
            DocumentId = string.Empty;
            Amount = string.Empty;
        }
    }
}
