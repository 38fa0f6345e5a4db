/*
 * Base view model for screens that fill in personal details from a scanned passport or identity
 * document. Two commands start a scan through the scanner service and pass it callbacks for start,
 * success, error and cancel. The passport callback copies only the fields whose check digit
 * passes. The document callback copies every field, then sends the outcome to one of three
 * overridable hooks. Country lists come from the online resource service through InitialiseData;
 * the passport mapping looks up the country of issue in CountriesOfIssue. Gender is stored as a
 * localised label, not as a key.
 */
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Utilities;
using System;
using System.Collections.Generic;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Models.Scanner;
using LantaVo.Portable.Statics;
using System.Threading.Tasks;
using LantaVo.Portable.Storage;

namespace LantaVo.Portable.Common
{
    public abstract class ScanViewModel : ViewModelBase
    {
        private readonly IScannerService _scannerService;
        private readonly IOnlineResourceService _onlineResourceService;

        /// <summary>
        /// Internal keys of GenderMapping. The empty key stands for unknown and maps to the generic
        /// gender label.
        /// </summary>
        private const string MaleKey = "male";
        private const string FemaleKey = "female";

        private string _firstName;
        private string _lastName;
        private string _passportNumber;
        private DateTime? _passportExpiryDate;
        private DateTime? _dateOfBirth;
        private string _gender;
        private Dictionary<string, string> _countriesOfIssue;
        private Dictionary<string, string> _countriesOfResidence;
        private string _selectedCountryOfResidence;
        private string _selectedCountryOfIssue;
        /// <summary>
        /// The country code exactly as the scanner read it, kept beside the display value in
        /// _selectedCountryOfIssue.
        /// </summary>
        private string _selectedCountryOfIssueIso;

        protected IPlatformService PlatformService { get; }
        /// <summary>
        /// Maps the keys "", male and female to localised labels. The Gender property holds the
        /// label, never the key.
        /// </summary>
        public Dictionary<string, string> GenderMapping { get; }

        /// <summary>
        /// Check-digit results of the last passport scan. Only OnScanSuccessful sets these; a
        /// document scan leaves them unchanged.
        /// </summary>
        public bool AllCheckDigitsValid { get; set; }
        public bool IsPassportNumberValid { get; set; }
        public bool IsDateOfBirthValid { get; set; }
        public bool IsExpirationDateValid { get; set; }
        /// <summary>
        /// Set to false when any scan starts and to true when one is cancelled, so it shows whether
        /// the latest scan ended by cancel.
        /// </summary>
        public bool CancelPressed { get; set; }

        public string FirstName
        {
            get { return _firstName; }
            set
            {
                if (_firstName != value)
                {
                    _firstName = value;
                    RaisePropertyChanged();
                }
            }
        }

        public string LastName
        {
            get { return _lastName; }
            set
            {
                if (_lastName != value)
                {
                    _lastName = value;
                    RaisePropertyChanged();
                }
            }
        }

        public string PassportNumber
        {
            get { return _passportNumber; }
            set
            {
                // The equality test avoids redundant change events. PassportExpiryDate,
                // DateOfBirth, Gender and DocumentFaceImage have no such test and notify on every
                // set.
                if (_passportNumber != value)
                {
                    _passportNumber = value;
                    RaisePropertyChanged();
                    // DocumentNumber reads this same field, so its bindings must be told as well.
                    RaisePropertyChanged(nameof(DocumentNumber));
                }
            }
        }

        public DateTime? PassportExpiryDate
        {
            get { return _passportExpiryDate; }
            set
            {
                // Setting the same date again still raises both events.
                _passportExpiryDate = value;
                RaisePropertyChanged();
                RaisePropertyChanged(nameof(DocumentExpiryDate));
            }
        }

        public DateTime? DateOfBirth
        {
            get { return _dateOfBirth; }
            set
            {
                _dateOfBirth = value;
                RaisePropertyChanged();
            }
        }

        public string Gender
        {
            get { return _gender; }
            set
            {
                _gender = value;
                RaisePropertyChanged();
            }
        }

        public Dictionary<string, string> CountriesOfIssue
        {
            get { return _countriesOfIssue; }
            set
            {
                if (_countriesOfIssue != value)
                {
                    _countriesOfIssue = value;
                    RaisePropertyChanged();
                }
            }
        }

        public Dictionary<string, string> CountriesOfResidence
        {
            get { return _countriesOfResidence; }
            set
            {
                if (_countriesOfResidence != value)
                {
                    _countriesOfResidence = value;
                    RaisePropertyChanged();
                }
            }
        }

        public string SelectedCountryOfResidence
        {
            get { return _selectedCountryOfResidence; }
            set
            {
                if (_selectedCountryOfResidence != value)
                {
                    _selectedCountryOfResidence = value;
                    RaisePropertyChanged();
                }
            }
        }

        public string SelectedCountryOfIssue
        {
            get { return _selectedCountryOfIssue; }
            set
            {
                if (_selectedCountryOfIssue != value)
                {
                    _selectedCountryOfIssue = value;
                    RaisePropertyChanged();
                }
            }
        }

        public string SelectedCountryOfIssueIso
        {
            get { return _selectedCountryOfIssueIso; }
            set
            {
                if (_selectedCountryOfIssueIso != value)
                {
                    _selectedCountryOfIssueIso = value;
                    RaisePropertyChanged();
                }
            }
        }

        private string _documentType;
        private string _documentFaceImage;

        /// <summary>
        /// The whole result of the last document scan. A null result leaves it unchanged.
        /// </summary>
        public DocumentScanResult DocumentScanResult { get; set; }

        /// <summary>
        /// The passport number under the newer generation's name: one value, whichever name a screen binds.
        /// </summary>
        public string DocumentNumber
        {
            get { return PassportNumber; }
            set { PassportNumber = value; }
        }

        public string DocumentType
        {
            get { return _documentType; }
            set
            {
                if (_documentType != value)
                {
                    _documentType = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// The passport expiry date under the newer generation's name: one value, whichever name a screen binds.
        /// </summary>
        public DateTime? DocumentExpiryDate
        {
            get { return PassportExpiryDate; }
            set { PassportExpiryDate = value; }
        }

        /// <summary>
        /// The face image of the last scanned document, Base64 encoded.
        /// </summary>
        public string DocumentFaceImage
        {
            get { return _documentFaceImage; }
            set
            {
                _documentFaceImage = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// These three are set only by the longer constructor and stay null when the shorter one is
        /// used.
        /// </summary>
        protected Services.IMarsService MarsService { get; }
        protected ICameraService CameraService { get; }
        protected Services.Login.ILoginService LoginService { get; }

        public RelayCommand ScanPassportCommand { get; private set; }

        /// <summary>
        /// Scans an identity document; a screen may set its own scan in its place.
        /// </summary>
        public RelayCommand ScanDocumentCommand { get; protected set; }
        public RelayCommand OpenPermissionsSettingsCommand { get; private set; }

        /// <summary>
        /// The gender labels are read from resources once, here, so GenderMapping keeps the texts
        /// that were current at construction.
        /// </summary>
        protected ScanViewModel(INavigationService navigationService,
                                ITrackingService trackingService,
                                IResourceService resourceService,
                                IDialogService dialogService,
                                IScannerService scannerService,
                                IPlatformService platformService,
                                IOnlineResourceService onlineResourceService)
            : base(navigationService, trackingService, resourceService, dialogService)
        {
            _scannerService = scannerService;
            _onlineResourceService = onlineResourceService;

            PlatformService = platformService;

            var genderMapping = new Dictionary<string, string>();
            // The empty key gives a "no gender chosen" entry, which the scan mappings fall back
            // to.
            genderMapping.Add(string.Empty, this.ResourceService.GetString("ProfileDetailsLabelGender"));
            genderMapping.Add(MaleKey, this.ResourceService.GetString("ProfileDetailsLabelGenderMale"));
            genderMapping.Add(FemaleKey, this.ResourceService.GetString("ProfileDetailsLabelGenderFemale"));
            GenderMapping = genderMapping;

            ScanPassportCommand = new RelayCommand(OnScanPassport);
            ScanDocumentCommand = new RelayCommand(OnScanDocument);
            OpenPermissionsSettingsCommand = new RelayCommand(OpenPermissionsSettings);
        }

        /// <summary>
        /// Runs the shorter constructor first, so the gender mapping and all commands exist before
        /// the extra services are stored.
        /// </summary>
        protected ScanViewModel(INavigationService navigationService,
                                ITrackingService trackingService,
                                IResourceService resourceService,
                                IDialogService dialogService,
                                IScannerService scannerService,
                                IPlatformService platformService,
                                IOnlineResourceService onlineResourceService,
                                Services.IMarsService marsService,
                                ICameraService cameraService,
                                Services.Login.ILoginService loginService)
            : this(navigationService, trackingService, resourceService, dialogService, scannerService, platformService, onlineResourceService)
        {
            MarsService = marsService;
            CameraService = cameraService;
            LoginService = loginService;
        }

        /// <summary>
        /// Each list is fetched only when HasItems reports it empty. Otherwise the change event is
        /// raised again so a newly bound screen picks up the existing list. The two fetches run one
        /// after the other.
        /// </summary>
        protected async Task InitialiseData()
        {
            if (!CountriesOfIssue.HasItems())
            {
                CountriesOfIssue = await _onlineResourceService.GetCountriesOfIssue();
            }
            else
            {
                RaisePropertyChanged(nameof(CountriesOfIssue));
            }

            if (!CountriesOfResidence.HasItems())
            {
                CountriesOfResidence = await _onlineResourceService.GetCountriesOfResidence();
            }
            else
            {
                RaisePropertyChanged(nameof(CountriesOfResidence));
            }
        }

        public void RequestCameraPermission(Action permissionGranted, Action permissionDenied)
        {
            PlatformService.RequestCameraPermission(permissionGranted, permissionDenied);
        }

        private void OpenPermissionsSettings()
        {
            PlatformService.OpenAppSettings();
        }

        /// <summary>
        /// Because this is async void and is passed as a callback, the scanner cannot await it or
        /// see its exceptions. The error is tracked first, then a dialog is shown whose text
        /// depends on whether the key was rejected or the scan failed.
        /// </summary>
        private async void OnScanError(Exception ex)
        {
            TrackingService.TrackException(ex.Message, false, ex);

            if (ex is InvalidScannerRegistrationKeyException)
            {
                await DialogService.ShowErrorAsync(this.ResourceService.GetString("ScannnerErrorInvalidRegistrationKey"), this.ResourceService.GetString("SignUpStep2ErrorTitle"), this.ResourceService.GetString("CommonLabelOk"));
            }
            else
            {
                await DialogService.ShowErrorAsync(this.ResourceService.GetString("ScannnerErrorInvalidScan"), this.ResourceService.GetString("SignUpStep2ErrorTitle"), this.ResourceService.GetString("CommonLabelOk"));
            }
        }

        /// <summary>
        /// The success event is tracked even for a null result, which then changes nothing. Names
        /// are always copied. Passport number and dates are copied only when their check digit
        /// passes and are cleared when it fails.
        /// </summary>
        public void OnScanSuccessful(PassportScanResult scanResult)
        {
            TrackingService.TrackEvent(TrackingStatics.Event_PassportScan, TrackingStatics.Parameter_PassportScan_ScanSuccess, TrackingStatics.Category_Scanning);

            if (scanResult != null)
            {
                // Each field is checked against its own check digit, and AllCheckDigitsValid is
                // true only when all three pass.
                IsPassportNumberValid = TravellerValidator.Validate(scanResult.PassportNumber, scanResult.PassportNumberCheckDigit);
                IsDateOfBirthValid = TravellerValidator.Validate(scanResult.DateOfBirth, scanResult.DateOfBirthCheckDigit);
                IsExpirationDateValid = TravellerValidator.Validate(scanResult.PassportExpiryDate, scanResult.PassportExpiryDateCheckDigit);
                AllCheckDigitsValid = IsPassportNumberValid && IsDateOfBirthValid && IsExpirationDateValid;

                FirstName = scanResult.FirstName;
                LastName = scanResult.LastName;

                if (IsPassportNumberValid)
                {
                    PassportNumber = scanResult.PassportNumber;
                }
                else
                {
                    PassportNumber = string.Empty;
                    TrackingService.TrackEvent(TrackingStatics.Event_PassportScan, TrackingStatics.Parameter_PassportScan_PassportNumberInvalid, TrackingStatics.Category_Scanning);
                }

                if (IsDateOfBirthValid)
                {
                    // A passing check digit with a date that ToDate cannot convert leaves
                    // DateOfBirth at its previous value and only tracks an exception.
                    var dateOfBirth = scanResult.DateOfBirth.ToDate();
                    if (dateOfBirth != null)
                    {
                        DateOfBirth = dateOfBirth;
                    }
                    else
                    {
                        TrackingService.TrackException("PassportScan :: Date of birth :: Invalid date conversion", false, null);
                    }
                }
                else
                {
                    DateOfBirth = null;
                    TrackingService.TrackEvent(TrackingStatics.Event_PassportScan, TrackingStatics.Parameter_PassportScan_DateOfBirthInvalid, TrackingStatics.Category_Scanning);
                }

                if (IsExpirationDateValid)
                {
                    // As for date of birth: a failed conversion keeps the previous expiry date.
                    var expiryDate = scanResult.PassportExpiryDate.ToDate();
                    if (expiryDate != null)
                    {
                        PassportExpiryDate = expiryDate;
                    }
                    else
                    {
                        TrackingService.TrackException("PassportScan :: Passport expiry date :: Invalid date conversion", false, null);
                    }
                }
                else
                {
                    PassportExpiryDate = null;
                    TrackingService.TrackEvent(TrackingStatics.Event_PassportScan, TrackingStatics.Parameter_PassportScan_ExpirationDateInvalid, TrackingStatics.Category_Scanning);
                }

                // This scanner reports single letters: "M" and "F" map to the male and female
                // keys, and anything else, such as "X", maps to the empty key and so to the
                // generic label.
                var genderKey = scanResult.Gender == "M" ? MaleKey : scanResult.Gender == "F" ? FemaleKey : string.Empty;
                Gender = GenderMapping.TryGetValueOrDefault(genderKey, this.ResourceService.GetString("ProfileDetailsLabelGender"));

                // The raw code is kept unchanged. For the display value, a code of "D" is looked
                // up as "DEU", and "" is used when the lookup finds nothing.
                SelectedCountryOfIssueIso = scanResult.CountryOfIssue;
                var countryOfIssueKey = scanResult.CountryOfIssue == "D" ? "DEU" : scanResult.CountryOfIssue;
                SelectedCountryOfIssue = CountriesOfIssue.TryGetKeyOrDefault(countryOfIssueKey, "");

                // Tracked once, on top of the per-field events above, when any of the three checks
                // failed.
                if (!AllCheckDigitsValid)
                {
                    TrackingService.TrackEvent(TrackingStatics.Event_PassportScan, TrackingStatics.Parameter_PassportScan_ScanInvalid, TrackingStatics.Category_Scanning);
                }
            }
        }

        /// <summary>
        /// Takes over what a document scan read. A document whose check digits fail is not valid; a valid one of another
        /// type than passport or ID card is not eligible; an eligible one past its expiry date has expired.
        /// </summary>
        public void OnDocumentScanSuccessful(DocumentScanResult scanResult)
        {
            if (scanResult == null)
                return;

            // Unlike the passport path, every read value is copied even when its check digit
            // fails. The check results only choose which hook runs below, and at most one runs.
            DocumentScanResult = scanResult;
            var numberValid = TravellerValidator.Validate(scanResult.DocumentNumber, scanResult.DocumentNumberCheckDigit);
            var dateOfBirthValid = TravellerValidator.Validate(scanResult.DateOfBirth, scanResult.DateOfBirthCheckDigit);
            var expiryDateValid = TravellerValidator.Validate(scanResult.DocumentExpiryDate, scanResult.DocumentExpiryDateCheckDigit);

            FirstName = scanResult.FirstName;
            LastName = scanResult.LastName;
            DocumentNumber = scanResult.DocumentNumber;
            DocumentType = scanResult.DocumentType;
            // ToDate may give null here. A null expiry date is then treated below as not valid,
            // whatever its check digit says.
            DateOfBirth = scanResult.DateOfBirth.ToDate();
            DocumentExpiryDate = scanResult.DocumentExpiryDate.ToDate();
            DocumentFaceImage = scanResult.DocumentImage;
            SelectedCountryOfIssueIso = scanResult.CountryOfIssue;
            // This scanner reports whole words, "Male" or "Female"; any other value falls back to
            // the generic label.
            var genderKey = scanResult.Gender == "Male" ? MaleKey : scanResult.Gender == "Female" ? FemaleKey : string.Empty;
            Gender = GenderMapping.TryGetValueOrDefault(genderKey, this.ResourceService.GetString("ProfileDetailsLabelGender"));

            // The tests stop at the first match. A document with a failing digit is not valid even
            // if expired. A valid document of another type is not eligible even if expired. Expiry
            // is a strict "before today", so a document expiring today passes.
            if (!numberValid || !dateOfBirthValid || !expiryDateValid || DocumentExpiryDate == null)
                OnDocumentNotValid();
            else if (scanResult.DocumentType != DocumentScanResult.Passport && scanResult.DocumentType != DocumentScanResult.IdCard)
                OnDocumentNotEligible();
            else if (DocumentExpiryDate < DateTime.Today)
                OnDocumentExpiredDate();
        }

        /// <summary>
        /// Subclasses may override these hooks. This default only tracks the event.
        /// </summary>
        protected virtual void OnDocumentNotValid()
        {
            TrackingService.TrackEvent(TrackingStatics.Event_PassportScan, TrackingStatics.Parameter_PassportScan_ScanInvalid, TrackingStatics.Category_Scanning);
        }

        /// <summary>
        /// Does nothing unless a subclass overrides it.
        /// </summary>
        protected virtual void OnDocumentNotEligible()
        {
        }

        protected virtual void OnDocumentExpiredDate()
        {
            TrackingService.TrackEvent(TrackingStatics.Event_PassportScan, TrackingStatics.Parameter_PassportScan_ExpirationDateInvalid, TrackingStatics.Category_Scanning);
        }

        private void OnScanStarted()
        {
            this.CancelPressed = false;
            TrackingService.TrackEvent(TrackingStatics.Event_PassportScan, TrackingStatics.Parameter_PassportScan_ScanStarted, TrackingStatics.Category_Scanning);
        }

        private void OnScanCanceled()
        {
            this.CancelPressed = true;
            TrackingService.TrackEvent(TrackingStatics.Event_PassportScan, TrackingStatics.Parameter_PassportScan_ScanCanceled, TrackingStatics.Category_Scanning);
        }

        /// <summary>
        /// Clears the passport fields, and through the aliases DocumentNumber and
        /// DocumentExpiryDate as well. Date of birth, document type, face image, country code,
        /// country of residence, the last DocumentScanResult and the validity flags keep their
        /// values.
        /// </summary>
        protected void ResetScanProperties()
        {
            FirstName = null;
            LastName = null;
            PassportNumber = null;
            PassportExpiryDate = null;
            Gender = null;
            SelectedCountryOfIssue = null;
        }

        private void OnScanDocument()
        {
            // The same start, error and cancel handlers serve both scan kinds; only the success
            // callback differs.
            _scannerService.ScanDocument(OnScanStarted, OnDocumentScanSuccessful, OnScanError, OnScanCanceled);
        }

        private void OnScanPassport()
        {
            // Tracks the button press before the scan starts; the scan itself then tracks its own
            // start event.
            TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_SignUp_ScanPassport, "");

            _scannerService.ScanPassport(OnScanStarted, (scanResult) => { OnScanSuccessful(scanResult);  }, OnScanError, OnScanCanceled);
        }
    }
}
