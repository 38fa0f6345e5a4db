/*
 * Drives a two-step sign-up screen: step 1 asks the traveller service to validate email and
 * password, and step 2 builds a Traveller from the inherited profile properties, creates it, then
 * logs in with the same credentials. CurrentSignUpStep is the shared state; it starts at Step1,
 * moves to Step2 only after step-1 validation succeeds, and going back or resetting returns it to
 * Step1. Both button commands run their work through DoWorkAsync from the base view model. Service
 * exceptions become tracked errors and dialogs, while validation failures clear and then refill
 * the per-field validation properties.
 */
using System;
using System.Threading.Tasks;
using System.Globalization;
using LantaVo.Portable.Api;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Models.Onboarding;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Utilities;
using LantaVo.Portable.Profile;
using LantaVo.Portable.Storage;


namespace LantaVo.Portable.Onboarding
{
    public class SignUpPresentationViewModel : ProfileViewModelBase
    {
        private readonly ITravellerService _travellerService;
        private readonly ILoginService _loginService;
        /// <summary>
        /// Backing field written only by the CurrentSignUpStep setter, so every real change raises
        /// a notification.
        /// </summary>
        private SignUpSteps _currentSignUpStep;

        /// <summary>
        /// Any step other than Step1 reports the step-2 screen name, so the tracked name follows
        /// CurrentSignUpStep; DoNextStepAsync tracks it right after switching to Step2.
        /// </summary>
        protected override string PageName
        {
            get
            {
                if (CurrentSignUpStep != SignUpSteps.Step1)
                {
                    return TrackingStatics.ScreenName_SignUp2;
                }
                return TrackingStatics.ScreenName_SignUp1;
            }
        }

        public SignUpSteps CurrentSignUpStep
        {
            get
            {
                return _currentSignUpStep;
            }
            // The equality check suppresses a notification when the step is set to its current
            // value, e.g. ResetViewModel called while already on Step1.
            protected set
            {
                if (_currentSignUpStep != value)
                {
                    _currentSignUpStep = value;
                    RaisePropertyChanged(nameof(CurrentSignUpStep));
                }
            }
        }

        public RelayCommand NextStepCommand { get; private set; }
        public RelayCommand SignUpCommand { get; private set; }
        public RelayCommand ResetViewModelCommand { get; private set; }
        public RelayCommand ShowTermsAndConditionsCommand { get; private set; }
        public RelayCommand ShowPrivacyPolicyCommand { get; private set; }

        /// <summary>
        /// The traveller service goes to the base class and is also kept here for the validation
        /// and creation calls made by this class.
        /// </summary>
        public SignUpPresentationViewModel(INavigationService navigationService, ITrackingService trackingService, IResourceService resourceService, IDialogService dialogService, IScannerService scannerService, IPlatformService platformService, 
                                           ITravellerService travellerService, IOnlineResourceService onlineResourceService, ILoginService loginService)
            : base(navigationService, trackingService, resourceService, dialogService, scannerService, platformService, onlineResourceService, travellerService)
        {
            _travellerService = travellerService;
            _loginService = loginService;

            NextStepCommand = new RelayCommand(OnNextStep);
            SignUpCommand = new RelayCommand(OnSignUp);
            ResetViewModelCommand = new RelayCommand(ResetViewModel);
            ShowTermsAndConditionsCommand = new RelayCommand(ShowTermsAndConditions);
            ShowPrivacyPolicyCommand = new RelayCommand(ShowPrivacyPolicy);

            CurrentSignUpStep = SignUpSteps.Step1;
        }

        /// <summary>
        /// Clears field errors left from an earlier visit, then starts InitialiseData through
        /// DoWorkAsync without awaiting it, so OnInit returns before that work finishes.
        /// </summary>
        protected override void OnInit()
        {
            base.OnInit();

            ResetValidationProperties();
            DoWorkAsync(InitialiseData).ConfigureAwait(false);
        }

        /// <summary>
        /// On step 2, back returns to step 1 within this screen; the base navigation runs only from
        /// step 1.
        /// </summary>
        protected override void OnGoBack()
        {
            if (CurrentSignUpStep == SignUpSteps.Step1)
            {
                base.OnGoBack();
                return;
            }

            CurrentSignUpStep = SignUpSteps.Step1;
        }

        #region Command Methods
        /// <summary>
        /// Clears credentials, names, passport number and both country selections, returns to Step1
        /// and removes all field errors; it is bound to ResetViewModelCommand and also called by
        /// LogInAsync after a login attempt that returns without throwing.
        /// </summary>
        private void ResetViewModel()
        {
            Email = null;
            Password = null;
            FirstName = null;
            LastName = null;
            PassportNumber = null;
            SelectedCountryOfIssue = null;
            SelectedCountryOfResidence = null;


            CurrentSignUpStep = SignUpSteps.Step1;

            ResetValidationProperties();
        }

        private void ShowTermsAndConditions()
        {
            PlatformService.OpenWebsite(ResourceService.GetString("CyroNiaTermsAndConditionsLink"));
        }

        private void ShowPrivacyPolicy()
        {
            PlatformService.OpenWebsite(ResourceService.GetString("CyroNiaPrivacyPolicyLink"));
        }

        /// <summary>
        /// Step 1 advances only when the server accepts email and password; on failure the step
        /// stays unchanged because the validation helper has already shown a dialog or field
        /// errors. Called on any other step, it records a tracked exception and does nothing else.
        /// </summary>
        private async Task DoNextStepAsync()
        {
            if (CurrentSignUpStep == SignUpSteps.Step1)
            {
                var fieldsValid = await ValidateFieldsForStep1Async();
                if (fieldsValid)
                {
                    CurrentSignUpStep = SignUpSteps.Step2;
                    TrackingService.TrackScreen(PageName);
                }
                return;
            }

            TrackingService.TrackException("SignUpPresentationViewModel.cs || DoNextStepAsync || Invalid NextStep navigation", false, null);
        }

        /// <summary>
        /// Returns true when the validation call completes without throwing. Connection failures
        /// and unexpected responses show a step-1 error dialog and return false, and a validation
        /// response fills the field errors and returns false. Exception types not listed here are
        /// not caught and travel up to the caller.
        /// </summary>
        private async Task<bool> ValidateFieldsForStep1Async()
        {
            try
            {
                await _travellerService.ValidateSignUpEmailAndPasswordAsync(Email, Password);
                return true;
            }
            catch (ApiConnectionFailureException ex)
            {
                TrackingService.TrackException(ex.Message, false, ex);
                await DialogService.ShowErrorAsync(ResourceService.GetString("CommonErrorNetworkError"), ResourceService.GetString("SignUpStep1ErrorTitle"), ResourceService.GetString("CommonLabelOk"));
                return false;
            }
            catch (UnexpectedApiResponseException ex)
            {
                TrackingService.TrackException("Unexpected API response from signup", false, ex);
                await DialogService.ShowErrorAsync(ResourceService.GetString("CommonErrorApiResponse"), ResourceService.GetString("SignUpStep1ErrorTitle"), ResourceService.GetString("CommonLabelOk"));
                return false;
            }
            catch (ValidationErrorResponseException ex)
            {
                HandleValidationErrorsAsync(ex.ValidationError);
                return false;
            }
        }
        public async void ShowDialog(string message)
        {
            await DialogService.ShowErrorAsync(message, ResourceService.GetString("SignUpStep2ErrorTitle"), ResourceService.GetString("CommonLabelOk"));

        }
        /// <summary>
        /// Creation and login run in order, so if SignUpAsync throws, no login is attempted.
        /// Connection and unexpected-response errors get specific step-2 dialogs, validation errors
        /// map onto fields, and any other exception gets the generic unexpected-error dialog.
        /// LogInAsync catches its own connection and unexpected-response failures itself.
        /// </summary>
        private async Task DoSignUpAsync()
        {
            try
            {
                await SignUpAsync();
                await LogInAsync();
            }
            catch (ApiConnectionFailureException ex)
            {
                TrackingService.TrackException(ex.Message, false, ex);
                await DialogService.ShowErrorAsync(ResourceService.GetString("CommonErrorNetworkError"), ResourceService.GetString("SignUpStep2ErrorTitle"), ResourceService.GetString("CommonLabelOk"));
                return;
            }
            catch (UnexpectedApiResponseException ex)
            {
                TrackingService.TrackException("Unexpected API response from signup", false, ex);
                await DialogService.ShowErrorAsync(ResourceService.GetString("CommonErrorApiResponse"), ResourceService.GetString("SignUpStep2ErrorTitle"), ResourceService.GetString("CommonLabelOk"));
                return;
            }
            catch (ValidationErrorResponseException ex)
            {
                HandleValidationErrorsAsync(ex.ValidationError);
                return;
            }
            catch (Exception ex)
            {
                TrackingService.TrackException(ex.Message, false, ex);
                await DialogService.ShowErrorAsync(ResourceService.GetString("CommonErrorUnexpected"), ResourceService.GetString("SignUpStep2ErrorTitle"), ResourceService.GetString("CommonLabelOk"));
                return;
            }
        }

        /// <summary>
        /// Builds the Traveller from the inherited bound properties and sends it to
        /// CreateTravellerAsync; exceptions from that call propagate to DoSignUpAsync. Each country
        /// object stays null when nothing is selected; otherwise its code is looked up in
        /// CountriesOfIssue by the selected name, with an empty string passed as the fallback.
        /// </summary>
        private async Task SignUpAsync()
        {
            CountryOfIssue countryOfIssueData = null;
            Country countryOfResidenceData = null;


            if (!string.IsNullOrEmpty(SelectedCountryOfIssue))
            {
                countryOfIssueData = new CountryOfIssue
                {
                    Code = CountriesOfIssue.TryGetValueOrDefault(SelectedCountryOfIssue, ""),
                    Name = SelectedCountryOfIssue
                };
            }

            if (!string.IsNullOrEmpty(SelectedCountryOfResidence))
            {
                countryOfResidenceData = new Country
                {
                    Iso3AlphaCode = CountriesOfIssue.TryGetValueOrDefault(SelectedCountryOfResidence, ""),
                    Name = SelectedCountryOfResidence,

                };

            }


            // Gender is upper-cased; a null or empty gender, expiry date or birth date is left off
            // the traveller by the checks after the object is built.
            var gender = Gender?.ToUpper();
            // Formats use the invariant culture's separators and calendar; e.g. 5 March 2030 gives
            // "05/03/2030 00:00:00".
            var passportExpiryDateString = PassportExpiryDate.HasValue ? PassportExpiryDate.Value.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture) : string.Empty;
            // Date of birth is day/month/year with no time part, e.g. 9 July 1990 gives
            // "09/07/1990".
            var dateOfBirthString = DateOfBirth.HasValue ? DateOfBirth.Value.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) : string.Empty;

            // Email doubles as the credentials user name; ElectronicCommunication is hard-coded to
            // true, while TermsAccepted mirrors the bound property.
            var traveller = new Traveller
            {
                FirstName = FirstName,
                LastName = LastName,
                EmailAddress = Email,
                Credentials = new Credentials
                {
                    Password = Password,
                    UserName = Email,
                },
                ResidentialAddress = new ResidentialAddress
                {
                    Country = countryOfResidenceData
                },
                Passport = new Passport
                {
                    Number = PassportNumber,
                    CountryOfIssue = countryOfIssueData
                },

                ElectronicCommunication = true,
                TermsAccepted = TermsAccepted
            };

            // These fields are assigned only when non-empty, so unset values keep the Traveller
            // type's own defaults instead of becoming empty strings.
            if (!string.IsNullOrEmpty(gender)) traveller.Gender = gender;
            if (!string.IsNullOrEmpty(passportExpiryDateString)) traveller.Passport.ExpiryDate = passportExpiryDateString;
            if (!string.IsNullOrEmpty(dateOfBirthString)) traveller.DateOfBirth = dateOfBirthString;

            await _travellerService.CreateTravellerAsync(traveller);


        }

        /// <summary>
        /// Logs in with the just-registered email and password. Success tracks the sign-up, waits
        /// for the success dialog, flags the first login after registration and opens Home; a false
        /// result shows an invalid-credentials message and opens sign-in. Both outcomes then reset
        /// the form. Connection or unexpected-response failures open sign-in without the reset, and
        /// other exceptions propagate to DoSignUpAsync.
        /// </summary>
        private async Task LogInAsync()
        {
            try
            {
                var isUserLoggedIn = await _loginService.LoginAsync(Email, Password);

                if (isUserLoggedIn == true)
                {
                    TrackingService.TrackEvent(TrackingStatics.Event_SignUpSuccessful, TrackingStatics.Parameter_SignUp_Success, TrackingStatics.Category_SignUp);
                    await DialogService.ShowGenericMessageAsync(ResourceService.GetString("SignUpStep2RegisterSuccessfulMessage"), ResourceService.GetString("SignUpStep2RegisterSuccessfulTitle"), ResourceService.GetString("SignUpStep2RegisterSuccessfulButtonShowCard"));
                    _loginService.IsFirstLoginAfterRegistration = true;
                    NavigationService.Navigate(NavigationTargets.Home, true);
                }
                else
                {
                    await DialogService.ShowMessageBoxAsync(ResourceService.GetString("SignInErrorTitle"), ResourceService.GetString("SignInErrorInvalidCredentials"));
                    NavigationService.Navigate(NavigationTargets.SignInHome, true);
                }

                ResetViewModel();
            }
            catch (ApiConnectionFailureException ex)
            {
                TrackingService.TrackException(ex.Message, false, ex);
                await DialogService.ShowMessageBoxAsync(ResourceService.GetString("SignInErrorTitle"), ResourceService.GetString("CommonErrorNetworkError"));
                NavigationService.Navigate(NavigationTargets.SignInHome, true);
            }
            catch (UnexpectedApiResponseException ex)
            {
                TrackingService.TrackException("Unexpected API response from signup: login", false, ex);
                await DialogService.ShowMessageBoxAsync(ResourceService.GetString("SignInErrorTitle"), ResourceService.GetString("CommonErrorApiResponse"));
                NavigationService.Navigate(NavigationTargets.SignInHome, true);
            }

        }

        /// <summary>
        /// Tracks the errors, then clears every field error before assigning the new ones, so
        /// fields that passed this time lose messages from an earlier attempt.
        /// </summary>
        private void HandleValidationErrorsAsync(ValidationError validationError)
        {
            TrackValidationErrors(validationError);
            ResetValidationProperties();
            AssignValidationProperties(validationError);
        }

        /// <summary>
        /// Maps each error's field key to its validation property; when a key appears twice, the
        /// later error wins. Unknown keys are tracked and each triggers the generic
        /// unexpected-error dialog, which is not awaited.
        /// </summary>
        private void AssignValidationProperties(ValidationError validationError)
        {
            foreach (var field in validationError.Errors)
            {
                switch (field.FieldKey)
                {
                    case "profile_email_address":
                        EmailValidationProperty = field;
                        break;

                    case "profile_password":
                        ErrorFieldAndMessage alternativeMessage = new ErrorFieldAndMessage("profile_password", ValidationMessageKeys.Signup.PassworInvalidFormat);
                        // An invalid-format password error is swapped for a password-specific
                        // message key under the same field key; any other password message is kept
                        // as sent.
                        PasswordValidationProperty = field.MessageKey == ValidationMessageKeys.Signup.InvalidFormat ? alternativeMessage : field;
                        break;

                    case "profile_first_name":
                        FirstNameValidationProperty = field;
                        break;

                    case "profile_last_name":
                        LastNameValidationProperty = field;
                        break;

                    case "profile_passport_number":
                        PassportNumberValidationProperty = field;
                        break;

                    case "profile_passport_country_of_issue":
                        CountryOfIssueValidationProperty = field;
                        break;

                    case "profile_country_of_residence":
                        CountryOfResidenceValidationProperty = field;
                        break;
                    case "profile_terms_accepted":
                        AcceptTermsCheckboxValidationProperty = field;
                        break;
                    default:
                        TrackingService.TrackException("SignUpPresentationViewModel.cs || AssignValidationProperties || " + field.ToString(), false, null);
                        DialogService.ShowErrorAsync(ResourceService.GetString("CommonErrorUnexpected"), ResourceService.GetString("SignUpStep2ErrorTitle"), ResourceService.GetString("CommonLabelOk"));
                        break;
                }
            }
        }

        /// <summary>
        /// Clears all eight field-error properties that AssignValidationProperties can set.
        /// </summary>
        private void ResetValidationProperties()
        {
            EmailValidationProperty = null;
            PasswordValidationProperty = null;
            FirstNameValidationProperty = null;
            LastNameValidationProperty = null;
            PassportNumberValidationProperty = null;
            CountryOfResidenceValidationProperty = null;
            CountryOfIssueValidationProperty = null;
            AcceptTermsCheckboxValidationProperty = null;
        }

        /// <summary>
        /// The client-side flag is checked first: when both flags are true only client-side
        /// tracking runs, and when neither is true nothing is tracked.
        /// </summary>
        private void TrackValidationErrors(ValidationError validationError)
        {
            if (validationError.IsClientSideError == true)
            {
                foreach (var error in validationError.Errors)
                {
                    TrackingService.TrackClientSideValidationError(error.FieldKey, error.MessageKey);
                }
            }
            else if (validationError.IsServerSideError == true)
            {
                foreach (var error in validationError.Errors)
                {
                    TrackingService.TrackServerSideValidationError(error.FieldKey, error.MessageKey);
                }
            }
        }
        #endregion

        /// <summary>
        /// async void command handler: the click is tracked at once, then the step logic runs
        /// through DoWorkAsync.
        /// </summary>
        private async void OnNextStep()
        {
            TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_SignUp_NextStep, string.Empty);
            await DoWorkAsync(DoNextStepAsync);
        }

        /// <summary>
        /// Tracks the click, then runs creation and login through DoWorkAsync.
        /// </summary>
        private async void OnSignUp()
        {
            TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_SignUp_SignUp, string.Empty);
            await DoWorkAsync(DoSignUpAsync);
        }
    }
}
