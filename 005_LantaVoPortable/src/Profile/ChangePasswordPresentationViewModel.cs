/*
 * Drives a change-password screen. OnInit loads the current traveller from the traveller cache
 * once, and the change command runs ChangePasswordAsync inside DoWorkAsync. The new password first
 * passes a local format check; on failure a field error is set and no request is made. Otherwise
 * the traveller service is called: a true result shows a success dialog and then stores the new
 * credentials, a false result shows an invalid-credentials error, and API exceptions become
 * tracked errors, dialogs or per-field validation messages. Validation properties are cleared at
 * the start of each attempt.
 */
using System;
using System.Threading.Tasks;
using LantaVo.Portable.Api;
using LantaVo.Portable.Common;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Onboarding;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Utilities;

namespace LantaVo.Portable.Profile
{
    public class ChangePasswordPresentationViewModel : ViewModelBase
    {
        private readonly ITravellerService _travellerService;
        private readonly ITravellerCache _travellerCache;
        private readonly IDialogService _dialogService;
        private readonly ICredentialsService _credentialsService;
        private string _oldPassword;
        private string _newPassword;
        /// <summary>
        /// Set to null by ResetValidationProperties; filled when the new password fails the local
        /// check or the server returns an error for that field.
        /// </summary>
        private ErrorFieldAndMessage _passwordValidationProperty;
        /// <summary>
        /// Error for the current-password field, filled only from server validation errors keyed to
        /// that field.
        /// </summary>
        private ErrorFieldAndMessage _wrongPasswordValidationProperty;
        private Traveller _currentTraveller;

        protected override string PageName => TrackingStatics.ScreenName_ChangePassword;

        public string OldPassword
        {
            get
            {
                return _oldPassword;
            }
            set
            {
                if (_oldPassword != value)
                {
                    _oldPassword = value;
                    RaisePropertyChanged(nameof(OldPassword));
                }
            }
        }

        public string NewPassword
        {
            get
            {
                return _newPassword;
            }
            set
            {
                if (_newPassword != value)
                {
                    _newPassword = value;
                    RaisePropertyChanged(nameof(NewPassword));
                }
            }
        }

        public ErrorFieldAndMessage PasswordValidationProperty
        {
            get
            {
                return _passwordValidationProperty;
            }
            set
            {
                if (_passwordValidationProperty != value)
                {

                    _passwordValidationProperty = value;
                    RaisePropertyChanged(nameof(PasswordValidationProperty));
                }
            }
        }

        public ErrorFieldAndMessage WrongPasswordValidationProperty
        {
            get
            {
                return _wrongPasswordValidationProperty;
            }
            set
            {
                if (_wrongPasswordValidationProperty != value)
                {
                    _wrongPasswordValidationProperty = value;
                    RaisePropertyChanged(nameof(WrongPasswordValidationProperty));
                }
            }
        }

        public Traveller CurrentTraveller
        {
            get
            {
                return _currentTraveller;
            }
            // Private setter: only OnInit assigns it, from the traveller cache.
            private set
            {
                _currentTraveller = value;
            }
        }

        public RelayCommand ChangePasswordCommand { get; }

        public ChangePasswordPresentationViewModel(INavigationService navigationService, ITrackingService trackingService, IResourceService resourceService, IDialogService dialogService, ITravellerService travellerService, ITravellerCache travellerCache, ICredentialsService credentialsService)
            : base(navigationService, trackingService, resourceService)
        {
            _travellerService = travellerService;
            _travellerCache = travellerCache;
            _dialogService = dialogService;
            _credentialsService = credentialsService;
            ChangePasswordCommand = new RelayCommand(OnChangePassword);
        }

        protected override void OnInit()
        {
            base.OnInit();
            // The null check means a repeated OnInit keeps the traveller loaded the first time
            // instead of re-reading the cache.
            if (CurrentTraveller == null)
            {
                CurrentTraveller = _travellerCache.Retrieve();
            }
        }

        private async void OnChangePassword()
        {
            // Async void because it is the command callback; the actual work is handed to the base
            // class's DoWorkAsync.
            await DoWorkAsync(ChangePasswordAsync);
        }

        private async Task ChangePasswordAsync()
        {
            // Clearing first means a new attempt never shows errors left over from an earlier one.
            ResetValidationProperties();

            // A failing format check sets only the new-password error and sends nothing to the
            // server.
            if (NewPassword.IsNotValidPassword())
            {
                TrackingService.TrackEvent(TrackingStatics.Event_ChangePasswordValidation, TrackingStatics.Parameter_ChangePassword_InvalidPassword);
                PasswordValidationProperty = new ErrorFieldAndMessage("passwordchange_screen_new_password_label", ValidationMessageKeys.Signup.PassworInvalidFormat);
            }
            else
            {
                try
                {
                    // CurrentTraveller.Id and EmailAddress come from the traveller loaded in
                    // OnInit, so OnInit must have run before this command is used.
                    if (await _travellerService.ChangePassword(CurrentTraveller.Id, OldPassword, NewPassword))
                    {
                        TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_SignIn_Login);

                        var message = ResourceService.GetString("ChangePasswordSuccessulMessage");
                        var title = ResourceService.GetString("ChangePasswordSuccessulTitle");
                        var buttonOk = ResourceService.GetString("CommonLabelOk");
                        // The success dialog is given OnGoBack as its action; the credentials are
                        // stored only after this await completes.
                        await _dialogService.ShowGenericMessageAsync(message, title, buttonOk, OnGoBack, false);


                        // Replaces the stored credentials with the traveller's email and the new
                        // password once the server has accepted the change.
                        _credentialsService.Set(CurrentTraveller.EmailAddress, NewPassword);
                    }
                    else
                    {
                        // A false result is reported with the sign-in invalid-credentials text,
                        // treating it as a wrong current password.
                        TrackingService.TrackEvent(TrackingStatics.Event_LoginFailed, TrackingStatics.Parameter_SignIn_InvalidCredentials);

                        await _dialogService.ShowErrorAsync(ResourceService.GetString("SignInErrorInvalidCredentials"), ResourceService.GetString("SignInErrorTitle"), ResourceService.GetString("CommonLabelOk"));
                    }
                }
                catch (ApiConnectionFailureException exception)
                {
                    // Connection failures and unexpected responses are each tracked both as a
                    // failed event and as a non-fatal exception before the error dialog is shown.
                    TrackingService.TrackEvent(TrackingStatics.Event_LoginFailed, TrackingStatics.Parameter_SignIn_ErrorOccured);
                    TrackingService.TrackException(exception.Message, false, exception);

                    await _dialogService.ShowErrorAsync(ResourceService.GetString("CommonErrorNetworkConnectionFail"), ResourceService.GetString("SignInErrorTitle"), ResourceService.GetString("CommonLabelOk"));
                }
                catch (UnexpectedApiResponseException exception)
                {
                    TrackingService.TrackEvent(TrackingStatics.Event_LoginFailed, TrackingStatics.Parameter_SignIn_ErrorOccured);
                    TrackingService.TrackException(exception.Message, false, exception);

                    await _dialogService.ShowErrorAsync(ResourceService.GetString("CommonErrorUnexpected"), ResourceService.GetString("SignInErrorTitle"), ResourceService.GetString("CommonLabelOk"));
                }
                catch (ValidationErrorResponseException exception)
                {
                    // Server validation errors show no dialog; they are mapped onto the field
                    // validation properties instead.
                    HandleValidationErrors(exception.ValidationError);
                }
            }
        }

        /// <summary>
        /// Order matters: errors are tracked, then all field errors are cleared, then the new ones
        /// are assigned, so any field absent from this response ends up with no error.
        /// </summary>
        protected void HandleValidationErrors(ValidationError validationError)
        {
            TrackValidationErrors(validationError);

            ResetValidationProperties();

            AssignValidationError(validationError);
        }

        private void AssignValidationError(ValidationError validationError)
        {
            // Only the two field keys below are recognised; errors for any other key are ignored,
            // and if a key appears twice the last one wins.
            foreach (var eachError in validationError.Errors)
            {
                switch (eachError.FieldKey)
                {
                    case "passwordchange_screen_new_password_label":
                        PasswordValidationProperty = eachError;
                        break;
                    case "passwordchange_screen_current_password_label":
                        WrongPasswordValidationProperty = eachError;
                        break;
                }
            }
        }

        private void ResetValidationProperties()
        {
            PasswordValidationProperty = null;
            WrongPasswordValidationProperty = null;
        }

        /// <summary>
        /// Each error is tracked once, as either client-side or server-side; if neither flag is
        /// set, nothing is tracked.
        /// </summary>
        private void TrackValidationErrors(ValidationError validationError)
        {
            if (validationError.IsClientSideError)
            {
                foreach (var eachErrorFieldAndMessage in validationError.Errors)
                {
                    TrackingService.TrackClientSideValidationError(eachErrorFieldAndMessage.FieldKey, eachErrorFieldAndMessage.MessageKey);
                }
            }
            else if (validationError.IsServerSideError)
            {
                foreach (var eachErrorFieldAndMessage in validationError.Errors)
                {
                    TrackingService.TrackServerSideValidationError(eachErrorFieldAndMessage.FieldKey, eachErrorFieldAndMessage.MessageKey);
                }
            }
        }
    }
}
