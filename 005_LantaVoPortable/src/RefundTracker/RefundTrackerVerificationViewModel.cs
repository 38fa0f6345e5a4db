/*
 * Drives the refund tracker's identity check. A scanned or stored travel document is checked and
 * sent for traveller verification, and then document and selfie are submitted for facial
 * verification. VerifyDocument compares the scan result with the loaded traveller, may rewrite the
 * traveller's details from the scan and update the member, then calls MarsService.VerifyTraveller
 * and moves to the selfie page. ProcessVerification updates the member and requests a facial check
 * for the first document image and the selfie. It then refreshes the cached traveller and routes
 * by its verified flags and Ncid. A failed facial check goes through ShowValidationError, which
 * counts retries in a static counter shared by all instances and opens the failure page once the
 * count passes MaxVerificationsAttempts.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using LantaVo.Portable.Common;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Services;
using LantaVo.Portable.Services.Login;
using LantaVo.Portable.Strategies;
using LantaVo.Portable.Storage;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Models.AccountVerification;
using LantaVo.Portable.Models.Dto;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.Models.Travellers;
using LantaVo.Portable.Services.Travellers;
using LantaVo.Portable.Utilities;
using LantaVo.Portable.Identifiers;
using LantaVo.Portable.Statics;

namespace LantaVo.Portable.RefundTracker
{
    public class RefundTrackerVerificationViewModel : ScanViewModel
    {
        private readonly ITravellerService _travellerService;
        private readonly IMemberStrategy _memberStrategy;

        public RefundTrackerVerificationViewModel(INavigationService navigationService, ITrackingService trackingService, IResourceService resourceService, IDialogService dialogService,
                                        IScannerService scannerService, IPlatformService platformService, IOnlineResourceService onlineResourceService,
                                        IMarsService marsService, ICameraService cameraService, ITravellerRepository travellerRepository, ITravellerService travellerService,
                                        ILoginService loginService, IMemberStrategy memberStrategy)
                                        : base(navigationService, trackingService, resourceService, dialogService, scannerService, platformService, onlineResourceService, marsService, cameraService, loginService)
        {
            _travellerService = travellerService;
            _memberStrategy = memberStrategy;
            // CurrentTraveller starts as the repository copy and is replaced by the service
            // results in VerifyDocument and ProcessVerification.
            CurrentTraveller = travellerRepository.Load();

            NavigateToCaptureDocumentCommand = new RelayCommand(this, NavigateToCaptureDocument);
            NavigateToRefundOfficeCommand = new RelayCommand(this, NavigateToRefundOffice);
            ShowUploadErrorCommand = new RelayCommand(this, ShowUploadError);
            ShowCameraPermissionDeniedAlertCommand = new RelayCommand(this, ShowCameraPermissionDeniedAlert);
            ProcessVerificationCommand = new AsyncRelayCommand(this, ProcessVerification);
            VerifyDocumentCommand = new AsyncRelayCommand(this, VerifyDocument);
        }

        public RelayCommand NavigateToCaptureDocumentCommand { get; }
        public RelayCommand ShowUploadErrorCommand { get; }
        public RelayCommand NavigateToRefundOfficeCommand { get; }
        public RelayCommand ShowCameraPermissionDeniedAlertCommand { get; }
        public AsyncRelayCommand ProcessVerificationCommand { get; }
        public AsyncRelayCommand VerifyDocumentCommand { get; }
        public Traveller CurrentTraveller { get; set; }

        /// <summary>
        /// Id of the first document image, or null when the image list is null or empty.
        /// </summary>
        public DocumentId? DocumentMultimediaId => CurrentTraveller.Document.Images?.Any() == true
            ? new DocumentId(CurrentTraveller.Document.Images.FirstOrDefault().MultimediaId.Value)
            : (DocumentId?) null;

        /// <summary>
        /// Id of the first image whose Type is exactly SELFIE (case-sensitive), or null when the
        /// list is null or holds no selfie.
        /// </summary>
        public DocumentId? SelfieMultimediaId => CurrentTraveller.Images?.Any(x => x.Type == MediaTypeSelfie) == true
            ? new DocumentId(CurrentTraveller.Images.FirstOrDefault(x => x.Type == MediaTypeSelfie).MultimediaId.Value)
            : (DocumentId?) null;

        private async Task VerifyDocument()
        {
            await DoWorkAsync(async () =>
            {
                VerifyTravellerRequest request = null;
                // With no scan result, the request is built from the stored traveller and no MRZ
                // comparison is made.
                if (DocumentScanResult == null)
                {
                    request = CurrentTraveller.ToVerifyTravellerRequest();
                }
                else
                {
                    try
                    {
                        request = DocumentScanResult.ToVerifyTravellerRequest();
                    
                        // The comparison may rewrite CurrentTraveller from the scan and update the
                        // member before the verify call. A false result, or any exception in this
                        // block, shows the mismatch error and ends the command.
                        bool hasMatched = await ValidateMrzAndTraveller(CurrentTraveller);
                        if (!hasMatched)
                        {
                            await ShowIdentityErrorDataMismatch();
                            return;
                        }
                    }
                    catch
                    {
                        await ShowIdentityErrorDataMismatch();
                        return;
                    }
                    
                }
               
                
                try
                {
                    // A non-null traveller means verification passed; it replaces CurrentTraveller
                    // so the later steps use the server's data.
                    var traveller = await MarsService.VerifyTraveller(CurrentTraveller.TravellerProfileId, request);

                    if (traveller != null)
                    {
                        CurrentTraveller = traveller; 
                        NavigateToSelfieCapture();
                        return;
                    }
                    
                    // A null result is treated as a data mismatch, the same as a failed MRZ
                    // comparison.
                    await ShowIdentityErrorDataMismatch();
                }
                catch (Exception ex)
                {
                    // Exceptions from the verify call are only written to the console: no dialog
                    // is shown and no navigation happens.
                    Console.WriteLine(ex);
                }
            });
        }

        private async Task ProcessVerification()
        {
            // Checked before any work, so a counter already past the limit, e.g. 3 > 2, goes
            // straight to the failure page.
            if (_retryCounter > MaxVerificationsAttempts)
            {
                NavigationService.Navigate(AppPages.RefundProfileVerificationFailed);
                return;
            }
            
            await DoWorkAsync(async () =>
            {
                try
                {
                    // The member update runs before the verification request, so the server
                    // profile holds CurrentTraveller's current details when verification is
                    // created.
                    var memberUpdateRequest = CurrentTraveller.ToUpdateDto(true);
            
                    var updateResponse = await _memberStrategy.UpdateMember(memberUpdateRequest);

                    // First() throws when there are no document images or no SELFIE image; that
                    // exception lands in the catch below and shows the generic validation error.
                    var verifyResponse = await MarsService.CreateVerificationForTraveller(new VerificationForTravellerRequest()
                    {
                        DocumentId = CurrentTraveller.Document.Images.First().MultimediaId.Value,
                        SelfieId = CurrentTraveller.Images.First(x => x.Type == MediaTypeSelfie).MultimediaId.Value,
                        TpId = CurrentTraveller.TravellerProfileId,
                        Method = VerificationForTravellerTypes.Facial
                    });

                    if (verifyResponse)
                    {
                        // The refreshed cached traveller decides the outcome: DocumentVerified and
                        // SelfieVerified must both be true to continue.
                        CurrentTraveller = await _travellerService.UpdateTravellerInCacheAsync(CurrentTraveller);
                        if (CurrentTraveller.DocumentVerified && CurrentTraveller.SelfieVerified)
                        {
                            // Travellers with a non-empty Ncid go on to assigning it from the
                            // profile; all others go to the payment target list.
                            NavigationService.Navigate(!String.IsNullOrEmpty(CurrentTraveller.Ncid)
                                ? AppPages.RefundAssignNCPTFromProfile
                                : AppPages.RefundTrackerPaymentTargetList);
                        }
                        else
                        {
                            await ShowValidationError();
                        }
                    }
                    else
                    {
                        await ShowValidationError();
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    // Any failure in the update, the request or the cache refresh ends here, with
                    // the validation text serving as both message and title.
                    await ShowError(ResourceService.GetString("CommonErrorValidation"));
                }
            });
        }

        private async Task ShowIdentityErrorDataMismatch()
        {
            var message = ResourceService.GetString("ErrorMessages_DocumentYouHaveProvidedDuringTheVerificationProcessIsNotMatching");
            await ShowError(message);
        }

        private void NavigateToCaptureDocument()
        {
            NavigationService.Navigate(AppPages.RefundProfileVerificationDocument);
        }

        private void NavigateToSelfieCapture()
        {
            NavigationService.Navigate(AppPages.RefundProfileVerificationSelfie);
        }

        private void NavigateToRefundOffice()
        {
            NavigationService.Navigate(AppPages.RefundTrackerPointSearch);
        }
        
        /// <summary>
        /// Shared error dialog with a fixed validation title and a Retry button label; it waits 300
        /// ms before showing.
        /// </summary>
        private async Task ShowError(string message)
        {
            var title = ResourceService.GetString("CommonErrorValidation");
            var ok = ResourceService.GetString("ErrorMessages_Retry");
            await Task.Delay(300);
            await DialogService.ShowErrorAsync(message, title, ok);
        }

        private void ShowCameraPermissionDeniedAlert()
        {
            // Started without awaiting, so the command completes while the alert is still open.
            DialogService.ShowErrorAsync(ResourceService.GetString("CameraPermissionErrorText"),
                ResourceService.GetString("SignUpStep2ErrorTitle"),
                ResourceService.GetString("CommonLabelOk"));
        }

        private async void ShowUploadError()
        {
            await DialogService.ShowErrorAsync(ResourceService.GetString("ProfilePermanentAddressProofOfResidenceUploadError"),
                ResourceService.GetString("SignUpStep2ErrorTitle"),
                ResourceService.GetString("CommonLabelOk"));
        }
        
        /// <summary>
        /// Static, so every instance of this view model shares one retry count for the life of the
        /// process; only ShowValidationError raises it.
        /// </summary>
        static int _retryCounter = default;
        private const string MediaTypeSelfie = "SELFIE";
        /// <summary>
        /// The counter must exceed this value. Starting from 0, the third Try again tap brings it
        /// to 3, which opens the failure page.
        /// </summary>
        private const int MaxVerificationsAttempts = 2;

        protected async Task ShowValidationError()
        {
            // Records the failed facial check before asking the user whether to retry.
            TrackingService.TrackEvent(TrackingStatics.Event_FacialRecognition,
                                       TrackingStatics.Parameter_FacialRecognition_ValidationFailed,
                                       TrackingStatics.Category_FacialRecognition);

            await Task.Delay(200);

            var title = ResourceService.GetString("CommonErrorValidation");
            var message = ResourceService.GetString("RefundValidationFacialRecognitionValidationError");
            var tryAgain = ResourceService.GetString("CommonLabelTryAgain");
            var cancel = ResourceService.GetString("CommonLabelCancel");

            // retry is compared with true, so anything but an explicit Try again, including
            // Cancel, goes back to the refund tracker home.
            var retry = await DialogService.ShowMessageAsync(message, title, tryAgain, cancel);

            if (retry == true)
            {
                // Below the limit nothing navigates, leaving the user on this page to try again:
                // counts 1 and 2 stay, 3 leaves.
                _retryCounter++;
                if (_retryCounter > MaxVerificationsAttempts)
                {
                    NavigationService.Navigate(AppPages.RefundProfileVerificationFailed);
                }
            }
            else
                NavigationService.GoBackTo(AppPages.RefundTrackerHome);
        }
        
        /// <summary>
        /// Returns false at once when the document number or issuing country differs from the scan.
        /// Otherwise it returns true only when some other field differs, after copying the scan's
        /// values into the traveller and sending a member update. When every field already matches,
        /// it also returns false.
        /// </summary>
        private async Task<bool> ValidateMrzAndTraveller(Traveller traveller)
        {
            string documentType = DocumentScanResult.DocumentType;
            
            bool documentIsDifferent = !(traveller.Document.Number.Equals(DocumentScanResult.DocumentNumber) &&
                                         traveller.Document.Country.Equals(DocumentScanResult.CountryOfIssue));

            if (documentIsDifferent)
                return false;
            
            // A null nationality, expiry date, first name, last name or date of birth counts as
            // different, because ?.Equals then yields null, which is not true. Nationality is
            // compared with the issuing country, and the names with this view model's FirstName
            // and LastName.
            bool personIsDifferent = (traveller.Document.Nationality?.Equals(DocumentScanResult.CountryOfIssue) != true) ||
                                     (!traveller.Document.Type.Equals(documentType)) ||
                                     (traveller.Document.ExpiryDate?.Equals(DocumentScanResult.DocumentExpiryDate) != true) ||
                                     (traveller.FirstName?.Equals(FirstName) != true) ||
                                     (traveller.LastName?.Equals(LastName) != true) ||
                                     (traveller.DateOfBirth?.Equals(DocumentScanResult.DateOfBirth) != true);

            if (personIsDifferent)
            {
                // Overwrites the traveller passed in, which is CurrentTraveller in VerifyDocument,
                // so the later request and pages see the scanned values.
                traveller.Document.Number = DocumentScanResult.DocumentNumber;
                traveller.Document.Country = DocumentScanResult.CountryOfIssue;
                traveller.Document.Nationality = DocumentScanResult.NationalityCountryCode;
                traveller.Document.Type = documentType;
                // Scan dates are read with the yyMMdd pattern and stored as dd/MM/yyyy in the
                // invariant culture; when HasValue() is false, the field becomes null.
                traveller.Document.ExpiryDate = DocumentScanResult.DocumentExpiryDate.HasValue()
                    ? DocumentScanResult.DocumentExpiryDate.ToDate("yyMMdd").Value.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture)
                    : null;

                traveller.FirstName = DocumentScanResult.FirstName;
                traveller.LastName = DocumentScanResult.LastName;
                traveller.DateOfBirth = DocumentScanResult.DateOfBirth.HasValue()
                    ? DocumentScanResult.DateOfBirth.ToDate("yyMMdd").Value.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture)
                    : null;

                // Marks the document as captured automatically before the update DTO is built from
                // the traveller.
                traveller.AutoCaptureDocument = true;
                var memberUpdateRequest = traveller.ToUpdateDto(true);

                var updateResponse = await _memberStrategy.UpdateMember(memberUpdateRequest);
                return true;
            }
            else
            {
                return false;
            }
            
        }

    }
}
