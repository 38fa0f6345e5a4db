/*
 * Drives the second sign-up step. The user's profile fields (names, document, countries, dates,
 * gender, terms) are combined with the email and password that the credentials service holds, and
 * the result is sent as a traveller-creation request. OnSignUp runs DoSignUpAsync inside
 * DoWorkAsync. That method creates the traveller and then logs in, and turns each kind of API
 * exception into either an error dialog or per-field validation errors. Both OnInit and
 * ValidateResourcesLoadedCommand load the form data through InitialiseData. Going back logs out
 * and then reapplies the current language.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using LantaVo.Portable.Api;
using LantaVo.Portable.Api.Exceptions;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Models.AccountVerification;
using LantaVo.Portable.Models.Travellers;
using LantaVo.Portable.Profile;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Services;
using LantaVo.Portable.Services.Login;
using LantaVo.Portable.Services.Travellers;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Storage;
using LantaVo.Portable.Utilities;
using ApiConnectionFailureException = LantaVo.Portable.Api.ApiConnectionFailureException;

namespace LantaVo.Portable.Onboarding
{
    /// <summary>
    /// Form state, country dictionaries, InitialiseData and the per-field validation properties
    /// come from ProfileViewModelBase. This class adds the submit, login and error-mapping flow.
    /// </summary>
    public class SignUpProfileViewModel : ProfileViewModelBase
    {
        private readonly LantaVo.Portable.Services.Travellers.ITravellerService _travellerService;
        private readonly LantaVo.Portable.Services.Login.ILoginService _loginService;
        private readonly ILoginService _memberLoginService;
        private readonly ICredentialsService _credentialsService;

        protected override string PageName => TrackingStatics.ScreenName_SignUp2;

        public RelayCommand SignUpCommand { get; private set; }
        public RelayCommand ShowTermsAndConditionsCommand { get; private set; }
        public RelayCommand ShowPrivacyPolicyCommand { get; private set; }

        /// <summary>
        /// Loads the country lists the form needs when they are not there yet.
        /// </summary>
        public RelayCommand ValidateResourcesLoadedCommand { get; private set; }

        /// <summary>
        /// Because this is always false, the request built in SignUpAsync computes GbMarketingOptIn
        /// as !false || TermsAccepted, which is true whatever the checkbox says.
        /// PartnersMarketingOptIn still follows TermsAccepted.
        /// </summary>
        public bool IsMarketingEnabled => false; //Feature currently disabled

        public SignUpProfileViewModel(INavigationService navigationService, ITrackingService trackingService,
            IResourceService resourceService, IDialogService dialogService, IScannerService scannerService,
            IPlatformService platformService, LantaVo.Portable.Services.Travellers.ITravellerService travellerService, IOnlineResourceService onlineResourceService,
            LantaVo.Portable.Services.Login.ILoginService loginService, IMarsService marsService, ICameraService cameraService, ICredentialsService credentialsService,
            ILoginService memberLoginService)
            : base(navigationService, trackingService, resourceService, dialogService, scannerService, platformService,
                   onlineResourceService, travellerService, marsService, cameraService, loginService)
        {
            _travellerService = travellerService;
            _loginService = loginService;
            _credentialsService = credentialsService;
            _memberLoginService = memberLoginService;
            SignUpCommand = new RelayCommand(this, OnSignUp);
            ShowTermsAndConditionsCommand = new RelayCommand(this, ShowTermsAndConditions);
            ShowPrivacyPolicyCommand = new RelayCommand(this, ShowPrivacyPolicy);
            // This runs the same InitialiseData load as OnInit, without waiting for it, so the
            // view can ask for the country lists again later. The meaning of the null and true
            // arguments is defined by DoWorkAsync in the base.
            ValidateResourcesLoadedCommand = new RelayCommand(this, () => DoWorkAsync(InitialiseData, null, true).Forget());
        }

        protected override void OnInit()
        {
            base.OnInit();

            // Validation markers are cleared before loading, so errors from an earlier attempt are
            // not shown when the step opens again.
            ResetValidationProperties();

            DoWorkAsync(InitialiseData, null, true).Forget();
        }

        /// <summary>
        /// This is the completion callback that OnGoBack passes to Logout. It reapplies the
        /// language that is already active, rather than switching to a different one.
        /// </summary>
        private void OnLogoutCompleted(object sender, EventArgs args)
        {
            //Changing language to remove cache strings.
            var languageCode = ResourceService.CurrentLanguageCode;
            ResourceService.SetAppLanguage(languageCode);
        }

        protected override void OnGoBack()
        {
            // Back navigation does not leave this step directly. It ends the login session, and
            // the language refresh runs once logout reports completion.
            _loginService.Logout(OnLogoutCompleted);
        }

        /// <summary>
        /// Only the names, the document number, both country selections and the validation markers
        /// are cleared. Expiry date, date of birth, gender, document type and the terms checkbox
        /// keep their values.
        /// </summary>
        private void ResetViewModel()
        {
            FirstName = null;
            LastName = null;
            DocumentNumber = null;
            SelectedCountryOfIssue = null;
            SelectedCountryOfResidence = null;
            ResetValidationProperties();
        }

        private void ShowTermsAndConditions()
        {
            PlatformService.OpenWebsite(ResourceService.GetString("CyroNiaTermsAndConditionsLink"), false);
        }

        private void ShowPrivacyPolicy()
        {
            PlatformService.OpenWebsite(ResourceService.GetString("CyroNiaPrivacyPolicyLink"), false);
        }

        /// <summary>
        /// This is async void, so a caller cannot await the dialog or observe an exception thrown
        /// from it.
        /// </summary>
        public async void ShowDialog(string message)
        {
            await DialogService.ShowErrorAsync(message,
                                               ResourceService.GetString("SignUpStep2ErrorTitle"),
                                               ResourceService.GetString("CommonLabelOk"));
        }

        /// <summary>
        /// The order matters: the login only runs if creating the traveller did not throw.
        /// LogInAsync handles its own connection and unexpected-response exceptions, so the first
        /// two catches here mostly see failures from the create call. Any other exception from
        /// either step falls through to the generic catch.
        /// </summary>
        private async Task DoSignUpAsync()
        {
            try
            {
                await SignUpAsync();
                await LogInAsync();
            }
            catch (ApiConnectionFailureException connectionEx)
            {
                TrackingService.TrackException(connectionEx);

                await DialogService.ShowErrorAsync(ResourceService.GetString("CommonErrorApiResponse"),
                                                   ResourceService.GetString("SignUpStep2ErrorTitle"),
                                                   ResourceService.GetString("CommonLabelOk"));
            }
            catch (UnexpectedApiResponseException exception)
            {
                TrackingService.TrackException(exception);

                await DialogService.ShowErrorAsync(ResourceService.GetString("CommonErrorApiResponse"),
                                                   ResourceService.GetString("SignUpStep2ErrorTitle"),
                                                   ResourceService.GetString("CommonLabelOk"));
            }
            catch (ValidationErrorResponseException validationErrorEx)
            {
                // Validation failures are not passed to TrackException here. TrackValidationErrors
                // records them field by field instead.
                HandleValidationErrorsAsync(validationErrorEx.ValidationError);
            }
            catch (Exception exception)
            {
                TrackingService.TrackException(exception);
                
                await DialogService.ShowErrorAsync(ResourceService.GetString("CommonErrorUnexpected"),
                                                   ResourceService.GetString("SignUpStep2ErrorTitle"),
                                                   ResourceService.GetString("CommonLabelOk"));
            }
        }

        /// <summary>
        /// Builds the creation request from the form state. Any exception, including validation
        /// responses, propagates to DoSignUpAsync.
        /// </summary>
        private async Task SignUpAsync()
        {
            CountryOfIssue countryOfIssue = null;
            Country countryOfResidence = null;

            // The selected value is a country name used as a key into CountriesOfIssue, with an
            // empty string passed as the default. A name that is not in the dictionary is
            // therefore sent with an empty code rather than null.
            if (!string.IsNullOrEmpty(SelectedCountryOfIssue))
                countryOfIssue = new CountryOfIssue
                                 {
                                     Code = CountriesOfIssue.TryGetValueOrDefault(SelectedCountryOfIssue, ""),
                                     Name = SelectedCountryOfIssue
                                 };

            if (!string.IsNullOrEmpty(SelectedCountryOfResidence))
                countryOfResidence = new Country
                                     {
                                         Iso3AlphaCode = CountriesOfResidence.TryGetValueOrDefault(SelectedCountryOfResidence, ""),
                                         Name = SelectedCountryOfResidence
                                     };

            // Dates are formatted with the invariant culture, so the separator stays a slash
            // whatever the device locale. For example, the fifth of March 1990 becomes
            // "05/03/1990". No date becomes an empty string, which the checks further down use to
            // leave the field unset.
            var documentExpiryDate = DocumentExpiryDate.HasValue
                                         ? DocumentExpiryDate.Value.ToString(@"dd/MM/yyyy", CultureInfo.InvariantCulture)
                                         : string.Empty;

            var dateOfBirth = DateOfBirth.HasValue ? DateOfBirth.Value.ToString(@"dd/MM/yyyy", CultureInfo.InvariantCulture) : string.Empty;

            // When no document type has been chosen, the request falls back to "PASSPORT".
            var documentType = string.IsNullOrEmpty(DocumentType) ? "PASSPORT" : DocumentType;

            // The email and password are not form fields. They are read from the credentials
            // service at submit time.
            var email = _credentialsService.Email();
            var passwordEncrypted = _credentialsService.Password();

            // If no country was selected, the null-conditional reads send null for both the
            // residence country and the document country.
            var travellerCreate = new TravellerCreate
                                  {
                                      FirstName = FirstName,
                                      LastName = LastName,
                                      EmailAddress = email,
                                      Password = passwordEncrypted,
                                      ResidentialAddress = new Models.Travellers.ResidentialAddress
                                                           {
                                                               Country = countryOfResidence?.Iso3AlphaCode,
                                                           },
                                      Document = new Document
                                                 {
                                                     Number = DocumentNumber,
                                                     Country = countryOfIssue?.Code,
                                                     Type = documentType
                                                 },
                                      GbMarketingOptIn = !IsMarketingEnabled || TermsAccepted,
                                      PartnersMarketingOptIn = TermsAccepted,
                                      RegistrationSourceCode = "OTMOB004XXXXXXXXX000"
                                  };

            // Gender maps from the displayed value back to its key, with null as the fallback when
            // the value is not in GenderMapping.
            if (!string.IsNullOrEmpty(Gender))
                travellerCreate.Gender =
                    GenderMapping.TryGetKeyOrDefault(Gender, null);

            //No expiry date on c/cards - no date used instead of empty date (1/01/0001)
            if (!string.IsNullOrEmpty(documentExpiryDate))
                //Expiry date may not be in the past
                if (DocumentExpiryDate!.Value >= DateTime.Today.AddDays(1))
                    travellerCreate.Document.ExpiryDate = documentExpiryDate;

            if (!string.IsNullOrEmpty(dateOfBirth))
                travellerCreate.DateOfBirth = dateOfBirth;

            await _travellerService.CreateTravellerAsync(travellerCreate);
        }

        /// <summary>
        /// The login takes a null provider config. The result is switched three ways: false, true
        /// and a remaining outcome.
        /// </summary>
        private async Task LogInAsync()
        {
            try
            {
                LoginProviderConfig config = null;

                var loginSuccessful = await _loginService.LoginAsync(config);

                switch (loginSuccessful)
                {
                    //Failure
                    case false:
                        await DialogService.ShowMessageBoxAsync(
                            ResourceService.GetString("SignInErrorTitle"),
                            ResourceService.GetString("SignInErrorInvalidCredentials"));

                        // On failure the user is sent to the sign-in screen, so that they sign in
                        // manually instead of staying on the sign-up form.
                        NavigationService.Navigate(AppPages.SignInHome, true, true);
                        break;

                    //Success
                    case true:
                        TrackingService.TrackEvent(TrackingStatics.Event_SignUpSuccessful,
                                                   TrackingStatics.Parameter_SignUp_Success, TrackingStatics.Category_SignUp);

                        await DialogService.ShowGenericMessageAsync(
                            ResourceService.GetString("SignUpStep2RegisterSuccessfulMessage"),
                            ResourceService.GetString("SignUpStep2RegisterSuccessfulTitle"),
                            ResourceService.GetString("SignUpStep2RegisterSuccessfulButtonShowCard"));

                        // The flag is set before the stored-credential login runs, so it is
                        // already true while that call runs and on the screens that follow.
                        _memberLoginService.IsFirstLoginAfterRegistration = true;
                        // The screens past Home read the member signed in with the credentials the sign-up kept.
                        await _memberLoginService.AttemptLoginWithStoredCredentials();
                        NavigationService.Navigate(AppPages.Home, true, true);

                        break;

                    //Connection Problem (null in response)
                    default:
                        // Navigates to this same sign-up step, using the overload without the two
                        // extra flags the other branches pass.
                        NavigationService.Navigate(AppPages.SignUpStep2);
                        break;
                }
                
                // Clearing runs after all three branches. It does not run when one of the catches
                // below handles the exception.
                ResetViewModel();
            }
            catch (ApiConnectionFailureException exception)
            {
                TrackingService.TrackException(exception);

                // A connection failure gets the network-error message. An unexpected response gets
                // the API-response message. Both then send the user to sign-in. Any other
                // exception type propagates to DoSignUpAsync.
                await DialogService.ShowMessageBoxAsync(ResourceService.GetString("SignInErrorTitle"),
                                                        ResourceService.GetString("CommonErrorNetworkError"));

                NavigationService.Navigate(AppPages.SignInHome, true, true);
            }
            catch (UnexpectedApiResponseException exception)
            {
                TrackingService.TrackException(exception);

                await DialogService.ShowMessageBoxAsync(ResourceService.GetString("SignInErrorTitle"),
                                                        ResourceService.GetString("CommonErrorApiResponse"));

                NavigationService.Navigate(AppPages.SignInHome, true, true);
            }
        }

        /// <summary>
        /// Despite the suffix, this runs synchronously. Tracking comes first. Then every marker is
        /// cleared, so a field fixed since the last attempt loses its old error. Then only the
        /// errors in this response are assigned.
        /// </summary>
        private void HandleValidationErrorsAsync(ValidationError validationError)
        {
            TrackValidationErrors(validationError);

            ResetValidationProperties();

            AssignValidationProperties(validationError);
        }

        private void AssignValidationProperties(ValidationError validationError)
        {
            // If the same field key appears twice, the later error overwrites the earlier one. The
            // dialogs below are started without being awaited, so several can be requested in one
            // pass. For example, three unrecognised keys request three generic error dialogs.
            foreach (var error in validationError.Errors)
            {
                switch (error.FieldKey)
                {
                    // An email error has no inline marker. It is reported as a dialog that says
                    // the address is not unique.
                    case "profile_email_address":
                        DialogService.ShowErrorAsync(ResourceService.GetString("SignUpErrorFieldNotUnique"), ResourceService.GetString("ContactDetailsEmailLabelText"), ResourceService.GetString("CommonLabelOk"));
                        break;
                    case "profile_first_name":
                        FirstNameValidationProperty = error;
                        break;
                    case "profile_last_name":
                        LastNameValidationProperty = error;
                        break;
                    case "profile_document_number":
                        DocumentNumberValidationProperty = error;
                        break;
                    case "profile_document_country":
                        CountryOfIssueValidationProperty = error;
                        break;
                    case "profile_country_of_residence":
                        CountryOfResidenceValidationProperty = error;
                        break;
                    case "profile_terms_accepted":
                        AcceptTermsCheckboxValidationProperty = error;
                        break;
                    // Any field key without a case is tracked with its ToString text and shown as
                    // the generic unexpected-error dialog.
                    default:
                        TrackingService.TrackEvent(TrackingStatics.Event_Untracked_Validation_Error,
                            error.ToString(), TrackingStatics.Category_Errors);

                        DialogService.ShowErrorAsync(ResourceService.GetString("CommonErrorUnexpected"),
                            ResourceService.GetString("SignUpStep2ErrorTitle"),
                            ResourceService.GetString("CommonLabelOk"));
                        break;
                }
            }
        }

        /// <summary>
        /// Clears the six inline markers that AssignValidationProperties can set.
        /// </summary>
        private void ResetValidationProperties()
        {
            FirstNameValidationProperty = null;
            LastNameValidationProperty = null;
            DocumentNumberValidationProperty = null;
            CountryOfResidenceValidationProperty = null;
            CountryOfIssueValidationProperty = null;
            AcceptTermsCheckboxValidationProperty = null;
        }

        private void TrackValidationErrors(ValidationError validationError)
        {
            // Client-side classification is checked first. If neither flag is set, nothing is
            // tracked.
            if (validationError.IsClientSideError)
                foreach (var error in validationError.Errors)
                    TrackingService.TrackClientSideValidationError(error.FieldKey, error.MessageKey);
            else if (validationError.IsServerSideError)
                foreach (var error in validationError.Errors)
                    TrackingService.TrackServerSideValidationError(error.FieldKey, error.MessageKey);
        }

        /// <summary>
        /// The button click is tracked with an empty category before the work starts. DoWorkAsync
        /// then wraps the whole sign-up.
        /// </summary>
        private async void OnSignUp()
        {
            TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_SignUp_SignUp, "");
            await DoWorkAsync(DoSignUpAsync);
        }
    }
}
