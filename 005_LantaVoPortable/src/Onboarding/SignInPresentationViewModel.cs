/*
 * View model for the email-and-password sign-in form. On init it prefills the email from the last
 * logon address saved in preferences. The login command clears old field errors and runs
 * client-side checks. Only when those pass does it call the login service, then either requests
 * biometry setup and goes home, or reports the failure in a dialog chosen by exception type.
 * Forgot-password stores the typed email for the recovery screen. SaveBiometryEnabled writes the
 * Touch ID preference that the sign-in start screen reads.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using LantaVo.Portable.Api;
using LantaVo.Portable.Common;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Utilities;

namespace LantaVo.Portable.Onboarding
{
    public class SignInPresentationViewModel : ViewModelBase
    {
        private readonly ILoginService _loginService;
        private readonly IDialogService _dialogService;
        private readonly IPreferencesService _preferencesService;
        /// <summary>
        /// Same instance the constructor also hands to the base as TrackingService; only
        /// SaveBiometryEnabled uses this field.
        /// </summary>
        private readonly ITrackingService _trackingService;

        private string _email;
        private string _password;
        private ErrorFieldAndMessage _emailValidationProperty;
        private ErrorFieldAndMessage _passwordValidationProperty;
        /// <summary>
        /// Null until a login succeeds, when it is set to true for the view to react to.
        /// </summary>
        private bool? _tryToSetupBiometry;


        protected override string PageName => TrackingStatics.ScreenName_SignIn;

        public string Email
        {
            get { return _email; }
            set
            {
                // String == is ordinal value equality, so setting the same text raises no
                // PropertyChanged.
                if (_email == value) return;
                _email = value;
                RaisePropertyChanged(nameof(Email));
            }
        }

        public string Password
        {
            get { return _password; }
            set
            {
                if (_password == value) return;
                _password = value;
                RaisePropertyChanged(nameof(Password));
            }
        }

        public ErrorFieldAndMessage EmailValidationProperty
        {
            get { return _emailValidationProperty; }
            set
            {
                // Compared with ==, so assigning the current value again raises no change
                // notification.
                if (_emailValidationProperty == value) return;
                _emailValidationProperty = value;
                RaisePropertyChanged(nameof(EmailValidationProperty));
            }
        }

        public ErrorFieldAndMessage PasswordValidationProperty
        {
            get { return _passwordValidationProperty; }
            set
            {
                if (_passwordValidationProperty == value) return;
                _passwordValidationProperty = value;
                RaisePropertyChanged(nameof(PasswordValidationProperty));
            }
        }

        public bool? TryToSetupBiometry
        {
            get { return _tryToSetupBiometry; }
            set
            {
                if (_tryToSetupBiometry == value) return;
                _tryToSetupBiometry = value;
                RaisePropertyChanged(nameof(TryToSetupBiometry));
            }
        }

        /// <summary>
        /// Read from preferences on every access, using the same key SaveBiometryEnabled writes.
        /// </summary>
        public bool BiometryEnabledPreferenceSetting => _preferencesService.GetBool(SettingsKeys.GeneralSettings_TouchIdEnabled_Bool);

        public RelayCommand LoginCommand { get; private set; }
        public RelayCommand ForgotPasswordCommand { get; private set; }

        public RelayCommand RedirectToHomeScreenCommand { get; private set; }


        /// <summary>
        /// Derived from the login service each time it is read.
        /// </summary>
        public bool IsGuest => !_loginService.UserIsLoggedIn;

        public SignInPresentationViewModel(INavigationService navigationService, ITrackingService trackingService, IResourceService resourceService, IDialogService dialogService, ILoginService loginService, IPreferencesService preferencesService)
            : base(navigationService, trackingService, resourceService)
        {
            _loginService = loginService;
            _dialogService = dialogService;
            _preferencesService = preferencesService;
            _trackingService = trackingService;

            LoginCommand = new RelayCommand(OnLogin);
            ForgotPasswordCommand = new RelayCommand(OnForgotPassword);
            RedirectToHomeScreenCommand = new RelayCommand(OnRedirectToHomeScreen);
        }

        protected override void OnInit()
        {
            base.OnInit();

            // The result may be null or lack the key; in either case Email keeps its current
            // value.
            var credentialSettings = _preferencesService.StringDictionaryForKey(SettingsKeys.CredentialSettings);

            if (credentialSettings != null && credentialSettings.ContainsKey(SettingsKeys.CredentialSettingsLastLogonMailAddress))
            {
                Email = credentialSettings[SettingsKeys.CredentialSettingsLastLogonMailAddress];
            }
        }

        private async void OnLogin()
        {
            TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_SignIn_Login, "");
            // Login runs inside the base DoWorkAsync wrapper. Because this handler is async void,
            // the command does not await it.
            await DoWorkAsync(DoLoginAsync);
        }

        private async Task DoLoginAsync()
        {
            // Errors from an earlier attempt are cleared first, so fields the user has fixed stop
            // showing them.
            ResetValidationProperties();

            var validationErrors = GetClientSideValidations(Email, Password);
            // For example, Email "" with Password "x" gives one profile_email_address
            // FieldValueMissing error, which is shown, and no request is sent.
            if (validationErrors.HasErrors())
            {
                AssignValidationProperties(validationErrors);
                return;
            }

            try
            {
                // False means the credentials were rejected; transport and response problems
                // arrive as the exceptions caught below.
                var isloginSucceeded = await _loginService.LoginAsync(Email, Password);

                if (isloginSucceeded)
                {
                    TrackingService.TrackEvent(TrackingStatics.Event_LoginSuccessful, TrackingStatics.Parameter_SignIn_Login, "");
                    // Set before navigating, so the view sees the request to offer biometry setup.
                    TryToSetupBiometry = true;
                    NavigationService.Navigate(NavigationTargets.Home, shouldClear: true);
                }
                else
                {
                    TrackingService.TrackEvent(TrackingStatics.Event_LoginFailed, TrackingStatics.Parameter_SignIn_InvalidCredentials, "");
                    await _dialogService.ShowErrorAsync(ResourceService.GetString("SignInErrorInvalidCredentials"), ResourceService.GetString("SignInErrorTitle"), ResourceService.GetString("CommonLabelOk"));
                }
            }
            catch (ApiConnectionFailureException ex)
            {
                // A connection failure logs a LoginFailed event and the exception, then shows the
                // network error text.
                TrackingService.TrackEvent(TrackingStatics.Event_LoginFailed, TrackingStatics.Parameter_SignIn_ErrorOccured, "");
                TrackingService.TrackException(ex.Message, fatal: false, exception: ex);
                await _dialogService.ShowErrorAsync(ResourceService.GetString("CommonErrorNetworkConnectionFail"), ResourceService.GetString("SignInErrorTitle"), ResourceService.GetString("CommonLabelOk"));
            }
            catch (UnexpectedApiResponseException ex)
            {
                TrackingService.TrackEvent(TrackingStatics.Event_LoginFailed, TrackingStatics.Parameter_SignIn_ErrorOccured, "");
                // Only the message is tracked here; the exception object is passed as null.
                TrackingService.TrackException(ex.Message, fatal: false, exception: null);
                await _dialogService.ShowErrorAsync(ResourceService.GetString("CommonErrorUnexpected"), ResourceService.GetString("SignInErrorTitle"), ResourceService.GetString("CommonLabelOk"));
            }
            catch (Exception ex)
            {
                // Any other exception is tracked but logs no LoginFailed event.
                TrackingService.TrackException(ex.Message, fatal: false, exception: ex);
                await _dialogService.ShowErrorAsync(ResourceService.GetString("CommonErrorUnexpected"), ResourceService.GetString("SignInErrorTitle"), ResourceService.GetString("CommonLabelOk"));
            }
        }

        private void OnRedirectToHomeScreen()
        {
            NavigationService.Navigate(NavigationTargets.Home, true);
        }

        /// <summary>
        /// Email gets at most one error, because the else-if makes a missing value take precedence
        /// over a bad format. Password is only checked for presence. For example, "abc" with ""
        /// gives up to two errors: InvalidFormat for the email if IsNoValidMailAdress rejects it,
        /// and FieldValueMissing for the password.
        /// </summary>
        public ValidationError GetClientSideValidations(string email, string password)
        {
            var validationError = new ClientSideValidationError();

            if (string.IsNullOrWhiteSpace(email))
            {
                validationError.Add("profile_email_address", ValidationMessageKeys.Signup.FieldValueMissing);
            }
            else if (email.IsNoValidMailAdress())
            {
                validationError.Add("profile_email_address", ValidationMessageKeys.Signup.InvalidFormat);
            }


            if (string.IsNullOrWhiteSpace(password))
            {
                validationError.Add("profile_password", ValidationMessageKeys.Signup.FieldValueMissing);
            }

            return validationError;
        }

        private void ResetValidationProperties()
        {
            EmailValidationProperty = null;
            PasswordValidationProperty = null;
        }

        private void OnForgotPassword()
        {
            // Writes a dictionary holding only the recovery address under CredentialSettings, the
            // same key OnInit reads the last logon address from. A null Email is stored as an
            // empty string.
            _preferencesService.SaveDictionaryWithKey(
                SettingsKeys.CredentialSettings,
                new Dictionary<string, string> { { SettingsKeys.CredentialSettingsPasswordRecoveryMailAddress, Email ?? string.Empty } });

            TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_SignIn_ForgotPassword, "");

            NavigationService.Navigate(NavigationTargets.PasswordRecovery);
        }

        /// <summary>
        /// Logs an enabled or disabled event, then writes the bool that
        /// BiometryEnabledPreferenceSetting and the start screen's Touch ID check both read.
        /// </summary>
        public void SaveBiometryEnabled(bool enabled)
        {
            if (enabled)
            {
                _trackingService.TrackEvent(TrackingStatics.Event_Biometry, TrackingStatics.Parameter_SignIn_BiometryEnabled, "");
                _preferencesService.SetBool(SettingsKeys.GeneralSettings_TouchIdEnabled_Bool, true);
            }
            else
            {
                _trackingService.TrackEvent(TrackingStatics.Event_Biometry, TrackingStatics.Parameter_SignIn_BiometryDisabled, "");
                _preferencesService.SetBool(SettingsKeys.GeneralSettings_TouchIdEnabled_Bool, false);
            }
        }


        /// <summary>
        /// Routes each error to its field property by key, so a later error for the same field
        /// overwrites an earlier one.
        /// </summary>
        private void AssignValidationProperties(ValidationError validationError)
        {
            foreach (var fieldError in validationError.Errors)
            {
                switch (fieldError.FieldKey)
                {
                    case "profile_email_address":
                        EmailValidationProperty = fieldError;
                        break;
                    case "profile_password":
                        // An InvalidFormat message for the password is swapped for the
                        // password-specific PassworInvalidFormat key; other password errors are
                        // kept as they are.
                        PasswordValidationProperty = fieldError.MessageKey == ValidationMessageKeys.Signup.InvalidFormat
                            ? new ErrorFieldAndMessage("profile_password", ValidationMessageKeys.Signup.PassworInvalidFormat)
                            : fieldError;
                        break;
                    // An unknown field key is tracked and an error dialog is started without
                    // awaiting it, so the loop goes on to the next error.
                    default:
                        TrackingService.TrackException("SignInPresentationViewModel.cs || AssignValidationProperties || " +  fieldError.ToString(), fatal: false, exception: null);
                        _dialogService.ShowErrorAsync(ResourceService.GetString("CommonErrorUnexpected"), ResourceService.GetString("SignUpStep2ErrorTitle"), ResourceService.GetString("CommonLabelOk"));
                        break;
                }
            }
        }

    }
}
