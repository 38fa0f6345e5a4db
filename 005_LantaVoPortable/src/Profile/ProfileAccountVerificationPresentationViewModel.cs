/*
 * Drives the profile screen that verifies a traveller's identity document: it collects scanned
 * passport data, shows the document image, reconciles the scan with the stored traveller and
 * submits verification. Scan results live in the static documentReadingInfo field.
 * OnPassportProcessScan points that field at this view model, and OnInit rebuilds it from the
 * stored traveller, so instances created later see the same data and image. SaveVerification runs
 * the main path: guard checks, ValidateMrzAndTraveller to push changed details, and
 * UpdateTravellerImage to upload the image. It then calls VerifyTraveller directly, or opens a
 * facial recognition page whose success callback calls VerifyTravellerAsync. Failures are reported
 * through ShowError dialogs after a short delay.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Maui.ApplicationModel;
using LantaVo.Portable.Common;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Models.AccountVerification;
using LantaVo.Portable.Models.Dto;
using LantaVo.Portable.Models.Onboarding;
using LantaVo.Portable.Models.Scanner;
using LantaVo.Portable.Models.Travellers;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Services;
using LantaVo.Portable.Services.Login;
using LantaVo.Portable.Services.Travellers;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Storage;
using LantaVo.Portable.Strategies;
using LantaVo.Portable.Utilities;

namespace LantaVo.Portable.Profile
{
    public class ProfileAccountVerificationPresentationViewModel : ScanViewModel
    {
        private readonly ICacheClearingService _cacheClearingService;
        private readonly IMarsService _marsService;
        /// <summary>
        /// Static, so it is shared by every instance of this view model and outlives navigation
        /// away from the page; the constructor, OnInit, SaveVerification and VerifyTravellerAsync
        /// all read the scan data from here.
        /// </summary>
        private static DocumentReadingInfo documentReadingInfo;
        private readonly ILocalCache _localCache;
        private readonly ITravellerRepository _travellerRepository;
        private readonly ITravellerService _travellerService;
        private readonly IMemberStrategy _memberStrategy;

        private int _selectedVerification;
        public int SelectedVerification
        {
            get => _selectedVerification;
            set
            {
                // Notification is raised on every set, even for an unchanged value; SetIdentity
                // only assigns when the value actually changes.
                _selectedVerification = value;
                RaisePropertyChanged(nameof(SelectedVerification));
            }
        }

        private string _documentImage64;
        public string DocumentImage64
        {
            get => _documentImage64;
            set
            {
                _documentImage64 = value;
                RaisePropertyChanged(nameof(DocumentImage64));
            }
        }

        /// <summary>
        /// Each read loads the traveller from the repository again, so the binding only refreshes
        /// when RaisePropertyChanged is raised for it, as VerifyTravellerAsync does after
        /// verification.
        /// </summary>
        public bool HasPassportVerified => _travellerRepository.Load().DocumentVerified;
        /// <summary>
        /// A null Images list and an empty one both give false; only a list with at least one entry
        /// gives true.
        /// </summary>
        public bool HasDocumentImages => _travellerRepository.Load().Document.Images?.Any() == true;

        public RelayCommand<int> SetIdentityCommand { get; }
        public AsyncRelayCommand SaveVerificationCommand { get; }
        public RelayCommand ShowIdentityVerificationCommand { get; }
        public AsyncRelayCommand<bool> ProcessPassportScanCommand { get; }

        public ProfileAccountVerificationPresentationViewModel(
            IDialogService dialogService,
            ICacheClearingService cacheClearingService,
            INavigationService navigationService,
            ITrackingService trackingService,
            IResourceService resourceService,
            IScannerService scannerService,
            IPlatformService platformService,
            IOnlineResourceService onlineResourceService,
            IMarsService marsService,
            ILocalCache localCache,
            ICameraService cameraService,
            ITravellerRepository travellerRepository,
            ITravellerService travellerService,
            ILoginService loginService,
            IMemberStrategy memberStrategy
        ) : base(
              navigationService,
              trackingService,
              resourceService,
              dialogService,
              scannerService,
              platformService,
              onlineResourceService,
              marsService,
              cameraService,
              loginService
            )
        {
            _cacheClearingService = cacheClearingService;
            _marsService = marsService;
            _localCache = localCache;
            _travellerRepository = travellerRepository;
            _travellerService = travellerService;
            _memberStrategy = memberStrategy;
            SetIdentityCommand = new RelayCommand<int>(this, SetIdentity);
            SaveVerificationCommand = new AsyncRelayCommand(this, SaveVerification);
            ShowIdentityVerificationCommand = new RelayCommand(this, ShowAccountVerification);
            ProcessPassportScanCommand = new AsyncRelayCommand<bool>(this, OnPassportProcessScan);
            // Restores the image from a scan or fetch made by an earlier instance, so a page
            // rebuilt after navigation shows it immediately.
            if (documentReadingInfo != null)
            {
                DocumentImage64 = documentReadingInfo.DocumentImageEncoded64;
            }
        }

        protected override async void OnInit()
        {
            // Fetches the stored image only when none is cached yet and the stored traveller is
            // already verified with at least one document image.
            if (documentReadingInfo?.DocumentImageEncoded64 == null && HasDocumentImages && HasPassportVerified)
            {
                Traveller traveller = _travellerRepository.Load();
                // Only the first image is used; a null MultimediaId makes documentId.Value throw
                // inside the try below, which ends in the generic error dialog.
                int? documentId = traveller.Document.Images.First().MultimediaId;
                // StartWork is called only after a 300 ms delay.
                await Task.Delay(300);
                StartWork(false);
                try
                {
                // Date of birth is parsed with the default ToDate first and falls back to the
                // "dd/MM/yyyy" pattern when that yields null.
                documentReadingInfo = new DocumentReadingInfo()
                {
                    DateOfBirth = traveller.DateOfBirth.ToDate() ?? traveller.DateOfBirth.ToDate("dd/MM/yyyy"),
                    DocumentExpiryDate = traveller.Document.DocumentExpiryDate,
                    DocumentNumber = traveller.Document.Number,
                    DocumentType = traveller.Document.Type,
                    FirstName = traveller.FirstName,
                    LastName = traveller.LastName,
                    IssuingCountryIcaoCode = traveller.Document.Country,
                    DocumentImageEncoded64 = await _marsService.GetDocumentImage(documentId.Value)
                };
                DocumentImage64 = documentReadingInfo.DocumentImageEncoded64;
                }
                catch (Exception)
                {
                    await ShowError(ResourceService.GetString("CommonErrorUnexpected"));
                }
                finally
                {
                    FinishWork(false);
                }
            }
            // Because the fetch is awaited, base initialisation runs only after the image load has
            // finished or failed.
            base.OnInit();
        }

        /// <summary>
        /// Choosing a different verification clears four caches before storing the choice;
        /// re-selecting the current one skips the clearing. Navigation then depends on stored
        /// state: a verified traveller with images goes straight to the summary, anyone else goes
        /// to the scan information page.
        /// </summary>
        private void SetIdentity(int newVerification)
        {
            if (_selectedVerification != newVerification)
            {
                ClearCache();
                SelectedVerification = newVerification;
            }

            if (HasDocumentImages && HasPassportVerified)
            {
                NavigationService.Navigate(AppPages.DocumentSummary);
            }
            else
            {
                NavigationService.Navigate(AppPages.AccountVerificationIdentityScanInfo);
            }
        }

        /// <summary>
        /// Completes a scan by making this view model the shared scan data. When selfCalled is
        /// false it moves to the document summary. When true it stays and shows the scanned face
        /// image.
        /// </summary>
        public async Task OnPassportProcessScan(bool selfCalled)
        {
            StartWork(false);
            // This instance becomes the shared scan data, so later reads of documentReadingInfo
            // see this view model's scanned fields.
            documentReadingInfo = this;
            if (_travellerRepository.Load() == null || string.IsNullOrEmpty(DocumentFaceImage))
            {
                // The early return happens outside the try, so the busy state has to be cleared
                // here rather than by the finally block.
                FinishWork(false);
                await ShowError(ResourceService.GetString("CommonErrorUnexpected"));
                return;
            }
            try
            {
                if (!selfCalled)
                {
                    NavigationService.Navigate(AppPages.DocumentSummary);
                }
                else
                {
                    DocumentImage64 = DocumentFaceImage;
                }
            }
            catch (Exception)
            {
                await ShowError(ResourceService.GetString("CommonErrorUnexpected"));
            }
            finally
            {
                FinishWork(false);
            }
        }

        /// <summary>
        /// Checks run in order, each with its own outcome: missing dates give a scan error, a
        /// missing number just goes back, and a missing traveller or image gives the generic error.
        /// After that the details are reconciled and the image uploaded under one busy indicator,
        /// and then verification starts.
        /// </summary>
        private async Task SaveVerification()
        {
            if (documentReadingInfo?.DateOfBirth == null || documentReadingInfo?.DocumentExpiryDate == null)
            {
                // The fixed suffix names the two fields that failed the check.
                await ShowError(ResourceService.GetString("CommonScanErrorTitle") + " - (Date of Birth / Expiration Date)");
                return;
            }


            if (string.IsNullOrEmpty(documentReadingInfo.DocumentNumber))
            {
                // No dialog on this path; the user is simply returned to the previous page and the
                // action is tracked under "SaveVerification".
                GoBackCommand.ExecuteAndTrack(null, "SaveVerification");
                return;
            }

            Traveller traveller = _travellerRepository.Load();
            if (traveller is null || string.IsNullOrEmpty(DocumentImage64))
            {
                await ShowError(ResourceService.GetString("CommonErrorUnexpected"));
                return;
            }

            try
            {
                await DoWorkAsync(async () =>
                {
                    await ValidateMrzAndTraveller(traveller);

                    // Reloaded after validation so the upload and later verification use what the
                    // repository holds at that point rather than the instance loaded before the
                    // update.
                    traveller = _travellerRepository.Load();
                    await UpdateTravellerImage(traveller);
                });

                AppSettings appSettings = _localCache?.AppSettings;

                // When settings are missing, the flag counts as false, so facial recognition is
                // required by default.
                if (appSettings?.MobileValidation?.SkipIdentityCheck == true)
                {
                    await MainThread.InvokeOnMainThreadAsync(async () =>
                    {
                        await VerifyTraveller(traveller);
                    });
                }
                else
                {
                    // The singleton carries the image and callback to the facial recognition page;
                    // verification happens only if that page invokes OnSuccess.
                    FacialRecognitionInfo.Instance.PassportImage = DocumentImage64;
                    FacialRecognitionInfo.Instance.OnSuccess = async () =>
                    {
                        await VerifyTravellerAsync(traveller);
                    };
                    NavigationService.Navigate(AppPages.FacialRecognition);
                }
            }
            catch (ArgumentException e)
            {
                // ArgumentException messages are shown to the user as they are; every other
                // exception becomes the generic message.
                await ShowError(e.Message);
            }
            catch (Exception)
            {
                await ShowError(ResourceService.GetString("CommonErrorUnexpected"));
            }
        }

        /// <summary>
        /// A false result from the save only produces an error dialog; SaveVerification continues
        /// on to verification regardless.
        /// </summary>
        private async Task UpdateTravellerImage(Traveller traveller)
        {
            if (!await _marsService.SaveDocumentFile(traveller.TravellerProfileId, DocumentImage64))
            {
                await ShowError(ResourceService.GetString("CommonErrorUnexpected"));
            }
        }

        private Task VerifyTraveller(Traveller traveller)
        {
            return DoWorkAsync(async () =>
            {
                await VerifyTravellerAsync(traveller);
            });
        }

        private async Task VerifyTravellerAsync(Traveller traveller, bool threaded = true)
        {
            // Names are sent in upper case, and nationality is filled with the issuing country
            // code because the scan data supplies no separate nationality.
            VerifyTravellerRequest verifyTraveller = new VerifyTravellerRequest
            {
                Number = documentReadingInfo.DocumentNumber,
                IssuingCountryIcaoCode = documentReadingInfo.IssuingCountryIcaoCode,
                NationalityCountryIcaoCode = documentReadingInfo.IssuingCountryIcaoCode,
                FirstName = documentReadingInfo.FirstName.ToUpper(),
                LastName = documentReadingInfo.LastName.ToUpper(),
                DateOfBirth = documentReadingInfo.DateOfBirth.Value,
                ExpiryDate = documentReadingInfo.DocumentExpiryDate.Value,
                DocumentType = documentReadingInfo.DocumentType
            };

            // With threaded set, the verification call and the cache update run concurrently and
            // Task.WhenAll rethrows if either fails; otherwise they run one after the other.
            if (threaded)
            {
                Task<Traveller> verifiedTraveller = _marsService.VerifyTraveller(traveller.TravellerProfileId, verifyTraveller);
                Task<Traveller> travellerTask = _travellerService.UpdateTravellerInCacheAsync(traveller);
                await Task.WhenAll(verifiedTraveller, travellerTask);
            }
            else
            {
                await _marsService.VerifyTraveller(traveller.TravellerProfileId, verifyTraveller);
                await _travellerService.UpdateTravellerInCacheAsync(traveller);
            }
            // Tells bindings to re-read HasPassportVerified, which is loaded fresh from the
            // repository.
            RaisePropertyChanged(nameof(HasPassportVerified));
            TravellerVerificationInfo.Instance.OnSuccess();
        }

        /// <summary>
        /// Compares the stored traveller with the scan and, on any mismatch, overwrites all eight
        /// fields, sends the member update, refreshes the cache and shows a success message.
        /// </summary>
        private async Task ValidateMrzAndTraveller(Traveller traveller)
        {
            // The selected country of issue is looked up in CountriesOfIssue, with the scanned
            // issuing code passed as the default.
            string countryOfIssue = CountriesOfIssue.TryGetValueOrDefault(SelectedCountryOfIssue, documentReadingInfo.IssuingCountryIcaoCode);
            // Dates are compared as invariant "dd/MM/yyyy" strings, e.g. 7 March 1990 becomes
            // "07/03/1990"; a missing date becomes an empty string.
            string dob = documentReadingInfo.DateOfBirth.HasValue ? documentReadingInfo.DateOfBirth.Value.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) : string.Empty;
            string documentType = documentReadingInfo.DocumentType;
            string dateOfExpiry = documentReadingInfo.DocumentExpiryDate.HasValue ? documentReadingInfo.DocumentExpiryDate.Value.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) : string.Empty;

            // The ?.Equals(...) != true form treats a null stored value as a mismatch, so a
            // traveller missing any of those fields is always updated.
            if (!traveller.Document.Number.Equals(documentReadingInfo.DocumentNumber)
                || !traveller.Document.Country.Equals(countryOfIssue)
                || traveller.Document.Nationality?.Equals(countryOfIssue) != true
                || !traveller.Document.Type.Equals(documentType)
                || traveller.Document.ExpiryDate?.Equals(dateOfExpiry) != true
                || traveller.FirstName?.Equals(documentReadingInfo.FirstName) != true
                || traveller.LastName?.Equals(documentReadingInfo.LastName) != true
                || traveller.DateOfBirth?.Equals(dob) != true)
            {
                traveller.Document.Number = documentReadingInfo.DocumentNumber;
                traveller.Document.Country = countryOfIssue;
                traveller.Document.Nationality = countryOfIssue;
                traveller.Document.Type = documentType;
                traveller.Document.ExpiryDate = dateOfExpiry;
                traveller.FirstName = documentReadingInfo.FirstName;
                traveller.LastName = documentReadingInfo.LastName;
                traveller.DateOfBirth = dob;
                // Marks the document details as coming from an automatic capture before the update
                // is sent.
                traveller.AutoCaptureDocument = true;
                await _memberStrategy.UpdateMember(traveller.ToUpdateDto(false));
                traveller = await _travellerService.UpdateTravellerInCacheAsync(traveller);
                ShowSuccessMessageAsync();
            }
        }

        /// <summary>
        /// Runs the base handling first, then shows the expired-passport message.
        /// </summary>
        protected override async void OnDocumentExpiredDate()
        {
            base.OnDocumentExpiredDate();
            string message = ResourceService.GetString("ProfileIdentityErrorPassportExpired");
            await ShowError(message);
        }

        /// <summary>
        /// Empty override: the base handling is not invoked when a document is not eligible.
        /// </summary>
        protected override void OnDocumentNotEligible()
        {
        }

        /// <summary>
        /// Runs the base handling first, then shows the invalid-passport message.
        /// </summary>
        protected override async void OnDocumentNotValid()
        {
            base.OnDocumentNotValid();
            string message = ResourceService.GetString("ProfileIdentityErrorPassportNotValid");
            await ShowError(message);
        }

        /// <summary>
        /// Every error uses the validation title and the OK label; the 300 ms delay comes before
        /// the dialog is shown.
        /// </summary>
        private async Task ShowError(string message)
        {
            string title = ResourceService.GetString("CommonErrorValidation");
            string ok = ResourceService.GetString("CommonLabelOk");
            await Task.Delay(300);
            await DialogService.ShowErrorAsync(message, title, ok);
        }

        /// <summary>
        /// Clears four caches: static files, refund tracker, general settings and geofences.
        /// </summary>
        private void ClearCache()
        {
            _cacheClearingService.ClearStaticFileCaches();
            _cacheClearingService.ClearRefundTrackerCache();
            _cacheClearingService.ClearGeneralSettingsCache();
            _cacheClearingService.ClearGeofencesCache();
        }

        /// <summary>
        /// Records the button click before returning to the account verification page already on
        /// the navigation stack.
        /// </summary>
        public void ShowAccountVerification()
        {
            TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_ProfileHome_AccountVerification, string.Empty);
            NavigationService.GoBackTo(AppPages.ProfileAccountVerification);
        }

        /// <summary>
        /// The dialog call is not awaited, so ValidateMrzAndTraveller returns without waiting for
        /// the message to close.
        /// </summary>
        private void ShowSuccessMessageAsync()
        {
            string titleResource = ResourceService.GetString("VerificationDocumentVerifiedTitleText");
            string textResource = ResourceService.GetString("VerificationDocumentVerifiedText");
            string okResource = ResourceService.GetString("CommonLabelOk");
            DialogService.ShowGenericMessageAsync(textResource, titleResource, okResource);
        }
    }
}
