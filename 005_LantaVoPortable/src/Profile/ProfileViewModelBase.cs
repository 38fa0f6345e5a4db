/*
 * Base class for form screens that holds shared form inputs (email, password, terms acceptance)
 * and one bindable error slot per form field. The error properties are set and cleared from
 * outside this class, with null meaning no error, and screens bind to them to show field messages.
 * The passport-number error is reachable under a second name that shares its storage and
 * notifications. Two constructors match two ScanViewModel constructors: the first stores the
 * traveller service passed in, and the second forwards the mars, camera and login services to the
 * base.
 */
using LantaVo.Portable.Api;
using LantaVo.Portable.Common;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Onboarding;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Storage;
using LantaVo.Portable.Utilities;

namespace LantaVo.Portable.Profile
{
    /// <summary>
    /// Derives from ScanViewModel, whose constructors receive the dialog, scanner, platform and
    /// online resource services passed in below.
    /// </summary>
    public abstract class ProfileViewModelBase : ScanViewModel
    {
        private readonly ITravellerService _travellerService;
        /// <summary>
        /// No validation happens in these setters; values are stored exactly as given, including
        /// null.
        /// </summary>
        private string _email;
        private string _password;
        private bool _termsAccepted;
        private ErrorFieldAndMessage _emailValidationProperty;
        private ErrorFieldAndMessage _passwordValidationProperty;
        private ErrorFieldAndMessage _firstNameValidationProperty;
        private ErrorFieldAndMessage _lastNameValidationProperty;
        private ErrorFieldAndMessage _passportNumberValidationProperty;
        private ErrorFieldAndMessage _countryOfIssueValidationProperty;
        private ErrorFieldAndMessage _countryOfResidenceValidationProperty;
        private ErrorFieldAndMessage _acceptTermsCheckboxValidationProperty;

        /// <summary>
        /// Every setter in this class except the last three compares against the current value and
        /// raises PropertyChanged only on a real change.
        /// </summary>
        public string Email
        {
            get
            {
                return _email;
            }
            set
            {
                if (_email != value)
                {
                    _email = value;
                    RaisePropertyChanged(nameof(Email));
                }
            }
        }

        /// <summary>
        /// Compared with != on strings, so assigning equal text, even as a different string
        /// instance, raises no notification.
        /// </summary>
        public string Password
        {
            get
            {
                return _password;
            }
            set
            {
                if (_password != value)
                {
                    _password = value;
                    RaisePropertyChanged(nameof(Password));
                }
            }
        }

        public bool TermsAccepted
        {
            get
            {
                return _termsAccepted;
            }
            set
            {
                // Setting the same bool again raises no notification.
                if (_termsAccepted != value)
                {
                    _termsAccepted = value;
                    RaisePropertyChanged(nameof(TermsAccepted));
                }
            }
        }

        /// <summary>
        /// Each ...ValidationProperty holds the error for one form field, or null when that field
        /// has none.
        /// </summary>
        public ErrorFieldAndMessage EmailValidationProperty
        {
            get
            {
                return _emailValidationProperty;
            }
            set
            {
                // Error objects are compared with !=; assigning null clears the error and notifies
                // only if an error was set.
                if (_emailValidationProperty != value)
                {
                    _emailValidationProperty = value;
                    RaisePropertyChanged(nameof(EmailValidationProperty));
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

        public ErrorFieldAndMessage FirstNameValidationProperty
        {
            get
            {
                return _firstNameValidationProperty;
            }
            set
            {
                if (_firstNameValidationProperty != value)
                {
                    _firstNameValidationProperty = value;
                    RaisePropertyChanged(nameof(FirstNameValidationProperty));
                }
            }
        }

        public ErrorFieldAndMessage LastNameValidationProperty
        {
            get
            {
                return _lastNameValidationProperty;
            }
            set
            {
                if (_lastNameValidationProperty != value)
                {
                    _lastNameValidationProperty = value;
                    RaisePropertyChanged(nameof(LastNameValidationProperty));
                }
            }
        }

        public ErrorFieldAndMessage PassportNumberValidationProperty
        {
            get
            {
                return _passportNumberValidationProperty;
            }
            set
            {
                // The change check happens here, so a write through either name that leaves the
                // value the same notifies neither name.
                if (_passportNumberValidationProperty != value)
                {
                    _passportNumberValidationProperty = value;
                    RaisePropertyChanged(nameof(PassportNumberValidationProperty));
                    // Also notifies DocumentNumberValidationProperty because that property reads
                    // this one; without it, a screen bound to the newer name would not refresh.
                    RaisePropertyChanged(nameof(DocumentNumberValidationProperty));
                }
            }
        }

        /// <summary>
        /// The passport number's error under the newer generation's name: one value, whichever name a screen binds.
        /// </summary>
        public ErrorFieldAndMessage DocumentNumberValidationProperty
        {
            get
            {
                // Has no field of its own; it reads the passport slot.
                return PassportNumberValidationProperty;
            }
            // Writing through this name goes through the passport setter, so both names are
            // notified together.
            set
            {
                PassportNumberValidationProperty = value;
            }
        }

        public ErrorFieldAndMessage CountryOfIssueValidationProperty
        {
            get
            {
                return _countryOfIssueValidationProperty;
            }
            set
            {
                if (_countryOfIssueValidationProperty != value)
                {
                    _countryOfIssueValidationProperty = value;
                    RaisePropertyChanged(nameof(CountryOfIssueValidationProperty));
                }
            }
        }

        public ErrorFieldAndMessage CountryOfResidenceValidationProperty
        {
            get
            {
                return _countryOfResidenceValidationProperty;
            }
            set
            {
                if (_countryOfResidenceValidationProperty != value)
                {
                    _countryOfResidenceValidationProperty = value;
                    RaisePropertyChanged(nameof(CountryOfResidenceValidationProperty));
                }
            }
        }

        /// <summary>
        /// Error slot for the terms checkbox, kept separate from the TermsAccepted value itself.
        /// </summary>
        public ErrorFieldAndMessage AcceptTermsCheckboxValidationProperty
        {
            get
            {
                return _acceptTermsCheckboxValidationProperty;
            }
            set
            {
                if (_acceptTermsCheckboxValidationProperty != value)
                {
                    _acceptTermsCheckboxValidationProperty = value;
                    RaisePropertyChanged(nameof(AcceptTermsCheckboxValidationProperty));
                }
            }
        }

		/// <summary>
		/// The last three error properties skip the equality check, so assigning the same value,
		/// e.g. null over null, still raises PropertyChanged.
		/// </summary>
		ErrorFieldAndMessage _passportExpiryDateValidationProperty;
		public ErrorFieldAndMessage PassportExpiryDateValidationProperty
		{
			get { return _passportExpiryDateValidationProperty; }
			set
			{
				_passportExpiryDateValidationProperty = value;
				RaisePropertyChanged(nameof(PassportExpiryDateValidationProperty));
			}
		}

		ErrorFieldAndMessage _genderValidationProperty;
		public ErrorFieldAndMessage GenderValidationProperty
		{
			get { return _genderValidationProperty; }
			set
			{
				_genderValidationProperty = value;
				RaisePropertyChanged(nameof(GenderValidationProperty));
			}
		}

		ErrorFieldAndMessage _dateOfBirthValidationProperty;
		public ErrorFieldAndMessage DateOfBirthValidationProperty
		{
			get { return _dateOfBirthValidationProperty; }
			set
			{
				_dateOfBirthValidationProperty = value;
				RaisePropertyChanged(nameof(DateOfBirthValidationProperty));
			}
		}

        /// <summary>
        /// Constructor for the older service set: the traveller service is kept in
        /// _travellerService and the remaining services go to ScanViewModel.
        /// </summary>
        protected ProfileViewModelBase(INavigationService navigationService, ITrackingService trackingService, IResourceService resourceService, IDialogService dialogService, IScannerService scannerService, IPlatformService platformService, IOnlineResourceService onlineResourceService, ITravellerService travellerService) : base(navigationService, trackingService, resourceService, dialogService, scannerService, platformService, onlineResourceService)
        {
            _travellerService = travellerService;
        }

        /// <summary>
        /// Constructor taking the Services-namespace traveller interface; marsService,
        /// cameraService and loginService go to the matching ScanViewModel constructor along with
        /// the shared services.
        /// </summary>
        protected ProfileViewModelBase(INavigationService navigationService, ITrackingService trackingService, IResourceService resourceService, IDialogService dialogService, IScannerService scannerService, IPlatformService platformService, IOnlineResourceService onlineResourceService, LantaVo.Portable.Services.Travellers.ITravellerService travellerService, LantaVo.Portable.Services.IMarsService marsService, ICameraService cameraService, LantaVo.Portable.Services.Login.ILoginService loginService) : base(navigationService, trackingService, resourceService, dialogService, scannerService, platformService, onlineResourceService, marsService, cameraService, loginService)
        {
        }
    }
}
