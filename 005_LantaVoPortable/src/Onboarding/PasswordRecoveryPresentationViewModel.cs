/*
 * Backs the password recovery screen. On init it pre-fills Email from the stored credential
 * settings, and ResetPasswordCommand sends a reset request for that address through the traveller
 * service. On success it shows a confirmation message and passes OnGoBack as its callback.
 * Connection failures and unexpected API responses show error dialogs built from localized
 * strings. Validation errors show no dialog: they are tracked and mapped onto
 * EmailValidationProperty for the view to show. Both bindable properties raise change
 * notifications only when the value actually changes.
 */
using System;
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
    public class PasswordRecoveryPresentationViewModel : ViewModelBase
    {
        readonly ITravellerService _travellerService;
        readonly IDialogService _dialogService;
        readonly IPreferencesService _preferencesService;

        private string _email;
        private ErrorFieldAndMessage _emailValidationProperty;

        protected override string PageName => TrackingStatics.ScreenName_PasswordRecovery;

        public string Email
        {
            get => _email; set
            {
                // Skips the notification when the value is unchanged, so setting the same email
                // again does not re-trigger bindings.
                if (_email != value)
                {
                    _email = value;
                    RaisePropertyChanged(nameof(Email));
                }
            }
        }

        public ErrorFieldAndMessage EmailValidationProperty
        {
            get => _emailValidationProperty; set
            {
                if (_emailValidationProperty != value)
                {
                    _emailValidationProperty = value;
                    RaisePropertyChanged(nameof(EmailValidationProperty));
                }
            }
        }

        public AsyncRelayCommand ResetPasswordCommand { get; private set; }

        public PasswordRecoveryPresentationViewModel(INavigationService navigationService,
            ITrackingService trackingService,
            IResourceService resourceService,
            ITravellerService travellerService,
            IDialogService dialogService,
            IPreferencesService preferencesService) : base(navigationService, trackingService, resourceService)
        {
            _travellerService = travellerService;
            _dialogService = dialogService;
            _preferencesService = preferencesService;

            ResetPasswordCommand = new AsyncRelayCommand(ResetPasswordAsync);
        }

        protected override void OnInit()
        {
            base.OnInit();

            // Unlike the tutorial screen, there is no fallback dictionary here. A missing
            // dictionary or missing key leaves Email unchanged, which is null on a new instance.
            var settings = _preferencesService.StringDictionaryForKey(SettingsKeys.CredentialSettings);

            if (settings != null && settings.ContainsKey(SettingsKeys.CredentialSettingsPasswordRecoveryMailAddress))
            {
                Email = settings[SettingsKeys.CredentialSettingsPasswordRecoveryMailAddress];
            }
        }

        async private Task ResetPasswordAsync()
        {
            TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_PasswordRecovery_ResetPassword);
            // Clears any earlier field error before the request, so an error from a previous
            // attempt does not stay visible after a retry.
            ResetValidationProperties();

            try
            {
                // Email is sent exactly as entered, even if it is null or empty; nothing is
                // checked locally, and problems come back as the exceptions caught below.
                await _travellerService.ResetPassword(Email);
                TrackingService.TrackEvent(TrackingStatics.Event_ResetPasswordValidation, TrackingStatics.Parameter_PasswordRecovery_ResetSuccessful);
                await _dialogService.ShowCustomMessageAsync(CustomMessageType.PasswordReseted, OnGoBack);
            }
            catch (ApiConnectionFailureException connectionFailureException)
            {
                TrackingService.TrackEvent(TrackingStatics.Event_ResetPasswordFailed, TrackingStatics.Parameter_PasswordRecovery_ErrorOccured);
                TrackingService.TrackException(connectionFailureException.Message, false, connectionFailureException);

                await _dialogService.ShowErrorAsync(
                    ResourceService.GetString("CommonErrorNetworkConnectionFail"),
                    ResourceService.GetString("PasswordRecoveryErrorTitle"),
                    ResourceService.GetString("CommonLabelOk"));
            }
            catch (UnexpectedApiResponseException unexpectedApiResponseException)
            {
                TrackingService.TrackEvent(TrackingStatics.Event_ResetPasswordFailed, TrackingStatics.Parameter_PasswordRecovery_ErrorOccured);
                TrackingService.TrackException(unexpectedApiResponseException.Message, false, unexpectedApiResponseException);

                await _dialogService.ShowErrorAsync(
                    ResourceService.GetString("CommonErrorUnexpected"),
                    ResourceService.GetString("PasswordRecoveryErrorTitle"),
                    ResourceService.GetString("CommonLabelOk"));
            }
            catch (ValidationErrorResponseException validationErrorException)
            {
                // Validation failures show no dialog; the only visible result is the field error
                // set on EmailValidationProperty.
                HandleValidationErrors(validationErrorException.ValidationError);
            }
        }

        void ResetValidationProperties()
        {
            EmailValidationProperty = null;
        }

        /// <summary>
        /// The order is track, clear, then assign, so the field shows only errors from this
        /// response even if this is called outside ResetPasswordAsync.
        /// </summary>
        void HandleValidationErrors(ValidationError validationError)
        {
            TrackValidationErrors(validationError);
            ResetValidationProperties();
            AssignValidationProperties(validationError);
        }
        void TrackValidationErrors(ValidationError validationError)
        {
            // The client-side flag is checked first. If neither flag is set, nothing is tracked,
            // but the errors are still assigned below.
            if (validationError.IsClientSideError)
            {
                foreach (ErrorFieldAndMessage errorFieldAndMessage in validationError.Errors)
                {
                    TrackingService.TrackClientSideValidationError(errorFieldAndMessage.FieldKey, errorFieldAndMessage.MessageKey);
                }
            }
            else if (validationError.IsServerSideError)
            {
                foreach (ErrorFieldAndMessage errorFieldAndMessage in validationError.Errors)
                {
                    TrackingService.TrackServerSideValidationError(errorFieldAndMessage.FieldKey, errorFieldAndMessage.MessageKey);
                }
            }
        }
        void AssignValidationProperties(ValidationError validationError)
        {
            foreach (ErrorFieldAndMessage errorFieldAndMessage in validationError.Errors)
            {
                string fieldKey = errorFieldAndMessage.FieldKey;

                // Only errors for this field key are shown; other keys are tracked but never
                // surface in the UI. If several entries match, the last one wins.
                if (fieldKey == "passwordrecovery_screen_email_address_label")
                {
                    EmailValidationProperty = errorFieldAndMessage;
                }
            }
        }
    }
}
