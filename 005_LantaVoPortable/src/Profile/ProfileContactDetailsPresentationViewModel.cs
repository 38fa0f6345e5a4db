/*
 * Lets the user edit the traveller's mobile dialing prefix and number, and sends changed values to
 * the member service. OnInit loads the traveller from the repository and fills the bound Email,
 * PhoneNumberPrefix and PhoneNumber; SaveContactDetailsCommand then runs SaveContactDetails. That
 * method skips the update when prefix and number still match the loaded traveller. Otherwise it
 * sends a TravellerUpdateDto, saves the new mobile locally and navigates. Validation failures from
 * the update are shown through two field-specific error properties. UnsavedDataCommand sets a flag
 * that UnsavedDataActionChooserCommand reads to decide whether leaving asks the user to delete,
 * save or cancel, and the chosen destination is kept in _screenName for later navigation.
 */
using System;
using System.Threading.Tasks;
using LantaVo.Portable.Api;
using LantaVo.Portable.Common;
using LantaVo.Portable.Models.Dto;
using LantaVo.Portable.Models.Travellers;
using LantaVo.Portable.Services;
using LantaVo.Portable.Services.Travellers;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Strategies;
using LantaVo.Portable.Utilities;
using Mobile = LantaVo.Portable.Models.Travellers.Mobile;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Resources;

namespace LantaVo.Portable.Profile
{
    public sealed class ProfileContactDetailsPresentationViewModel : ViewModelBase
    {
        private readonly IMemberStrategy _memberStrategy;
        private readonly IMarsService _marsService;
        private readonly ITravellerRepository _travellerRepository;
        private readonly ICredentialsService _credentialsService;
        private readonly IUnsavedDataActionChooser _unsavedDataActionChooser;
        /// <summary>
        /// Set only through UnsavedDataCommand and cleared by OnInit and the Delete and Save
        /// choices; ShouldShowUnsavedDataChooser raises no change notification when it flips.
        /// </summary>
        private bool _shouldShowUnsavedDataChooser;
        /// <summary>
        /// True after the user picks Save in the unsaved-data prompt; set back to false on Cancel
        /// and whenever the update fails.
        /// </summary>
        private bool _shouldSaveContactDetail;
        /// <summary>
        /// Loaded in OnInit; it is the baseline for change detection and the object whose Mobile is
        /// replaced after a successful update.
        /// </summary>
        private Traveller _traveller;
        private string _email;
        private string _phoneNumber;
        private string _phoneNumberPrefix;
        /// <summary>
        /// Destination tab; null or empty means NavigateTo goes back instead.
        /// </summary>
        private string _screenName;
        /// <summary>
        /// Null means no error is shown for the field; otherwise it holds the server or client
        /// error entry for that field.
        /// </summary>
        private ErrorFieldAndMessage _phoneNumberPrefixValidationProperty;
        private ErrorFieldAndMessage _phoneNumberValidationProperty;

        public string Email
        {
            get => _email;
            set
            {
                if (value == _email)
                {
                    return;
                }

                _email = value;
                RaisePropertyChanged(nameof(Email));
            }
        }

        public string PhoneNumberPrefix
        {
            get => _phoneNumberPrefix;
            set
            {
                if (value == _phoneNumberPrefix)
                {
                    return;
                }

                _phoneNumberPrefix = value;
                RaisePropertyChanged(nameof(PhoneNumberPrefix));
            }
        }

        public string PhoneNumber
        {
            get => _phoneNumber;
            set
            {
                if (value == _phoneNumber)
                {
                    return;
                }

                _phoneNumber = value;
                RaisePropertyChanged(nameof(PhoneNumber));
            }
        }

        public ErrorFieldAndMessage PhoneNumberPrefixValidationProperty
        {
            get => _phoneNumberPrefixValidationProperty;
            set
            {
                // Compares by reference, so a different instance with equal content still raises a
                // notification.
                if (!ReferenceEquals(_phoneNumberPrefixValidationProperty, value))
                {
                    _phoneNumberPrefixValidationProperty = value;
                    RaisePropertyChanged(nameof(PhoneNumberPrefixValidationProperty));
                }
            }
        }

        public ErrorFieldAndMessage PhoneNumberValidationProperty
        {
            get => _phoneNumberValidationProperty;
            set
            {
                if (!ReferenceEquals(_phoneNumberValidationProperty, value))
                {
                    _phoneNumberValidationProperty = value;
                    RaisePropertyChanged(nameof(PhoneNumberValidationProperty));
                }
            }
        }

        public bool ShouldSaveContactDetail
        {
            get => _shouldSaveContactDetail;
            // Unlike the other setters, this notifies on every assignment, including a repeat of
            // the same value.
            set
            {
                _shouldSaveContactDetail = value;
                RaisePropertyChanged(nameof(ShouldSaveContactDetail));
            }
        }
        public bool ShouldShowUnsavedDataChooser => _shouldShowUnsavedDataChooser;

        /// <summary>
        /// Has a private setter because OnInit replaces the command created in the constructor.
        /// </summary>
        public RelayCommand SaveContactDetailsCommand { get; private set; }
        public RelayCommand<string> UnsavedDataActionChooserCommand { get; }
        public RelayCommand<bool> UnsavedDataCommand { get; }

        public ProfileContactDetailsPresentationViewModel(INavigationService navigationService, ITrackingService trackingService,
            IResourceService resourceService, IDialogService dialogService, IMemberStrategy memberStrategy,
            IMarsService marsService, ITravellerRepository travellerRepository, ICredentialsService credentialsService,
            IUnsavedDataActionChooser unsavedDataActionChooser)
            : base(navigationService, trackingService, resourceService, dialogService)
        {
            _memberStrategy = memberStrategy;
            _marsService = marsService;
            _travellerRepository = travellerRepository;
            _credentialsService = credentialsService;
            _unsavedDataActionChooser = unsavedDataActionChooser;

            SaveContactDetailsCommand = new RelayCommand(this, SaveData, null);
            UnsavedDataActionChooserCommand = new RelayCommand<string>(this, ChooseUnsavedDataAction);
            UnsavedDataCommand = new RelayCommand<bool>(this, SetUnsavedDataChooser);
        }

        protected override void OnInit()
        {
            base.OnInit();
            // Cleared on each init so a flag set during an earlier visit does not trigger the
            // prompt.
            _shouldShowUnsavedDataChooser = false;
            _traveller = _travellerRepository.Load();
            Email = _traveller.EmailAddress;
            // When the traveller has no Mobile or DialingCode, the prefix and number become null
            // rather than empty.
            PhoneNumberPrefix = _traveller.Mobile?.DialingCode?.Code;
            PhoneNumber = _traveller.Mobile?.Number;
            SaveContactDetailsCommand = new RelayCommand(this, SaveData, null);
        }

        private async void SaveData()
        {
            // async void wrapper so the command can start the Task-returning save through
            // DoWorkAsync.
            await DoWorkAsync(SaveContactDetails, null, false);
        }

        private async Task SaveContactDetails()
        {
            // Built before the change check but used only when something changed.
            var mobileNumber = CreateWholeMobileNumber();

            // Example: loaded prefix "+44" and number "7700", both left as they are, so no service
            // call is made and the user simply navigates on.
            if (PhoneNumberAndPrefixHasNotChanged(PhoneNumber, PhoneNumberPrefix))
            {
                NavigateTo(_screenName);
                return;
            }

            var travellerUpdateDto = CreateUpdateTravellerDTO(mobileNumber);

            try
            {
                // If this throws, the local traveller is left untouched and no navigation happens.
                await _memberStrategy.UpdateMember(travellerUpdateDto);

                // Not awaited, so navigation below runs before the verifications are fetched and
                // the repository save finishes.
                UpdateTravellerLocally();

                NavigateTo(_screenName);
            }
            catch (ValidationErrorResponseException validationErrorResponseException)
            {
                // Cleared so a Save chosen from the unsaved-data prompt can be requested again.
                ShouldSaveContactDetail = false;
                HandlevalidationErrors(validationErrorResponseException.ValidationError);
            }
            catch (Exception exception)
            {
                ShouldSaveContactDetail = false;
                TrackingService.TrackException(exception);
            }
        }

        private void HandlevalidationErrors(ValidationError validationError)
        {
            TrackValidationErrors(validationError);
            // Clears both fields first so a field fixed since the last attempt does not keep its
            // old error.
            ResetValidationProperties();

            AssignValidationProperties(validationError);
        }

        private void AssignValidationProperties(ValidationError validationError)
        {
            // Each unknown field key shows its own error dialog; ShowErrorAsync is not awaited, so
            // several can be opened in a row.
            foreach (var errorFieldAndMessage in validationError.Errors)
            {
                switch (errorFieldAndMessage.FieldKey)
                {
                    case "profile_phone_number_dialing_code":
                        PhoneNumberPrefixValidationProperty = errorFieldAndMessage;
                        break;

                    case "profile_phone_number_only":
                        PhoneNumberValidationProperty = errorFieldAndMessage;
                        break;

                    default:
                        TrackingService.TrackEvent(TrackingStatics.Event_Untracked_Validation_Error, errorFieldAndMessage.ToString(), TrackingStatics.Category_Errors);
                        DialogService.ShowErrorAsync(ResourceService.GetString("CommonErrorUnexpected"),
                                                     ResourceService.GetString("SignUpStep2ErrorTitle"),
                                                     ResourceService.GetString("CommonLabelOk"),
                                                     (Action)null);
                        break;
                }
            }
        }

        private void ResetValidationProperties()
        {
            PhoneNumberPrefixValidationProperty = null;
            PhoneNumberValidationProperty = null;
        }

        private void TrackValidationErrors(ValidationError validationError)
        {
            // Errors that are neither client-side nor server-side are not tracked, but
            // AssignValidationProperties still shows them.
            if (validationError.IsClientSideError)
            {
                foreach (var errorFieldAndMessage in validationError.Errors)
                {
                    TrackingService.TrackClientSideValidationError(errorFieldAndMessage.FieldKey, errorFieldAndMessage.MessageKey);
                }
            }
            else if (validationError.IsServerSideError)
            {
                foreach (var errorFieldAndMessage in validationError.Errors)
                {
                    TrackingService.TrackServerSideValidationError(errorFieldAndMessage.FieldKey, errorFieldAndMessage.MessageKey);
                }
            }
        }

        private bool PhoneNumberAndPrefixHasNotChanged(string phoneNumber, string phoneNumberPrefix)
        {
            // Null equals null, but empty does not equal null: a traveller with no Mobile counts
            // as unchanged while the fields are null, yet counts as changed once a field is typed
            // in and cleared.
            return string.Equals(phoneNumberPrefix, _traveller.Mobile?.DialingCode?.Code, StringComparison.InvariantCultureIgnoreCase) &&
                   string.Equals(phoneNumber, _traveller.Mobile?.Number, StringComparison.InvariantCultureIgnoreCase);
        }

        private async void UpdateTravellerLocally()
        {
            // Replaces the whole Mobile object; a lone "+" prefix is stored as an empty code,
            // matching CreateWholeMobileNumber.
            _traveller.Mobile = new Mobile
            {
                Number = PhoneNumber,
                DialingCode = new DialingCode
                {
                    Code = PhoneNumberPrefix == "+" ? string.Empty : PhoneNumberPrefix
                }
            };

            try
            {
                // If fetching verifications or saving fails, the exception is only tracked and the
                // in-memory traveller keeps the new mobile while the repository does not.
                var verifications = await _marsService.GetVerificationsAsync();
                _travellerRepository.Save(_traveller, verifications);
            }
            catch (Exception exception)
            {
                TrackingService.TrackException(exception);
            }
        }

        private string CreateWholeMobileNumber()
        {
            // Example: prefix "+" with a null or empty number gives "+", so an empty string is
            // sent; prefix "+44" with "7700" gives "+447700". Null plus null concatenates to an
            // empty string.
            if (PhoneNumberPrefix + PhoneNumber == "+")
                return string.Empty;
            return PhoneNumberPrefix + PhoneNumber;
        }

        private TravellerUpdateDto CreateUpdateTravellerDTO(string mobile)
        {
            // Email and the credentials are read from the credentials service at save time; the
            // bound Email field is not part of the update.
            return new TravellerUpdateDto
            {
                TravellerProfileId = _traveller.TravellerProfileId,
                Mobile = mobile,
                Credentials = new Credentials
                {
                    UserName = _credentialsService.Email(),
                    Password = _credentialsService.Password()
                }
            };
        }

        private void ChooseUnsavedDataAction(string screenName = null)
        {
            // Stored before the check so the Save choice can later navigate to this destination
            // from SaveContactDetails.
            _screenName = screenName;

            if (_shouldShowUnsavedDataChooser == false)
            {
                NavigateTo(_screenName);
                return;
            }

            // Save does not call SaveData here; it only clears the prompt flag and sets
            // ShouldSaveContactDetail, leaving _screenName in place.
            _unsavedDataActionChooser.ChooseUnsavedDataAction(src =>
            {
                switch (src)
                {
                    case UnsavedDataAction.Delete:
                        ResetValidationProperties();
                        _shouldShowUnsavedDataChooser = false;
                        NavigateTo(_screenName);
                        break;
                    case UnsavedDataAction.Save:
                        _shouldShowUnsavedDataChooser = false;
                        ShouldSaveContactDetail = true;
                        break;
                    case UnsavedDataAction.Cancel:
                        // Cancel drops the destination, so a later successful save goes back
                        // instead of to that tab.
                        _screenName = null;
                        ShouldSaveContactDetail = false;
                        break;
                    default:
                        // Any value beyond the three handled actions throws inside the chooser
                        // callback.
                        throw new ArgumentOutOfRangeException();
                }
            });
        }

        private void NavigateTo(string screenName = null)
        {
            // Null or empty name goes back; any other value is treated as a tab name.
            if (string.IsNullOrEmpty(screenName))
                NavigationService.GoBack();
            else
                NavigationService.NavigateToTab(screenName);
        }

        private void SetUnsavedDataChooser(bool shouldShowUnsavedDataChooser)
        {
            // Raises no property change, so bindings to ShouldShowUnsavedDataChooser are not told.
            _shouldShowUnsavedDataChooser = shouldShowUnsavedDataChooser;
        }
    }
}
