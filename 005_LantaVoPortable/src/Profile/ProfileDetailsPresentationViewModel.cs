/*
 * Backs the profile editing screen, which shows the cached traveller's details and sends the
 * edited version to the traveller service. OnInit loads the traveller from the cache once and
 * copies its fields into bindable properties, some held here and some inherited. The save command
 * reads those properties back and builds a new Traveller. Fields the screen does not edit are
 * copied from the loaded traveller. On success the result goes to the cache and the screen
 * navigates back. On a server validation error, each error is routed to the per-field validation
 * property the view binds to; other failures show an error dialog.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using LantaVo.Portable.Api;
using LantaVo.Portable.Common;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Onboarding;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Storage;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Utilities;
using CountryOfIssue = LantaVo.Portable.Onboarding.CountryOfIssue;

namespace LantaVo.Portable.Profile
{
	public class ProfileDetailsPresentationViewModel : ProfileViewModelTraveller
	{
		/// <summary>
		/// Receives the updated traveller after a successful save, and OnInit reads the starting
		/// traveller from it.
		/// </summary>
		readonly ITravellerCache _travellerCache;

		/// <summary>
		/// Kept here as well as passed to the base, because UpdateTravellerAsync calls
		/// UpdateTravellerDetailsAsync on it directly.
		/// </summary>
		readonly ITravellerService _travellerService;

		string _street;
		string _postalCode;
		string _town;
		string _mobileNumberPrefix;
		string _mobileNumber;

		protected override string PageName
		{
			get { return TrackingStatics.ScreenName_ProfileDetails; }
		}

		public string Street
		{
			get { return _street; }
			set
			{
				_street = value;
				RaisePropertyChanged(nameof(Street));
			}
		}

		public string PostalCode
		{
			get { return _postalCode; }
			set
			{
				_postalCode = value;
				RaisePropertyChanged(nameof(PostalCode));
			}
		}

		public string Town
		{
			get { return _town; }
			set
			{
				_town = value;
				RaisePropertyChanged(nameof(Town));
			}
		}

		public string MobileNumberPrefix
		{
			get { return _mobileNumberPrefix; }
			set
			{
				_mobileNumberPrefix = value;
				RaisePropertyChanged(nameof(MobileNumberPrefix));
			}
		}

		public string MobileNumber
		{
			get { return _mobileNumber; }
			set
			{
				_mobileNumber = value;
				RaisePropertyChanged(nameof(MobileNumber));
			}
		}

		/// <summary>
		/// Three localised entries, with the plain gender label first. SetTravellerProperties falls
		/// back to that first label when the stored gender has no mapping.
		/// </summary>
		public List<string> PossibleGenders { get; }

		/// <summary>
		/// Holds the traveller the form was filled from. It supplies the Id, email and every field
		/// the screen does not edit when saving, so it must be set before a save. OnInit only
		/// reloads it while it is null.
		/// </summary>
		Traveller _currentTraveller;
		public Traveller CurrentTraveller
		{
			get { return _currentTraveller; }
			private set { _currentTraveller = value; }
		}

		/// <summary>
		/// Each validation property holds one server error for its field, or null when the field
		/// shows no error.
		/// </summary>
		ErrorFieldAndMessage _streetValidationProperty;
		public ErrorFieldAndMessage StreetValidationProperty
		{
			get { return _streetValidationProperty; }
			set
			{
				_streetValidationProperty = value;
				RaisePropertyChanged(nameof(StreetValidationProperty));
			}
		}

		ErrorFieldAndMessage _postalCodeValidationProperty;
		public ErrorFieldAndMessage PostalCodeValidationProperty
		{
			get { return _postalCodeValidationProperty; }
			set
			{
				_postalCodeValidationProperty = value;
				RaisePropertyChanged(nameof(PostalCodeValidationProperty));
			}
		}

		ErrorFieldAndMessage _townValidationProperty;
		public ErrorFieldAndMessage TownValidationProperty
		{
			get { return _townValidationProperty; }
			set
			{
				_townValidationProperty = value;
				RaisePropertyChanged(nameof(TownValidationProperty));
			}
		}

		ErrorFieldAndMessage _mobileNumberValidationProperty;
		public ErrorFieldAndMessage MobileNumberValidationProperty
		{
			get { return _mobileNumberValidationProperty; }
			set
			{
				_mobileNumberValidationProperty = value;
				RaisePropertyChanged(nameof(MobileNumberValidationProperty));
			}
		}

		ErrorFieldAndMessage _mobileNumberPrefixValidationProperty;
		public ErrorFieldAndMessage MobileNumberPrefixValidationProperty
		{
			get { return _mobileNumberPrefixValidationProperty; }
			set
			{
				_mobileNumberPrefixValidationProperty = value;
				RaisePropertyChanged(nameof(MobileNumberPrefixValidationProperty));
			}
		}

        #region Commands

        public RelayCommand UpdateTravellerCommand { get; private set; }
        
        public RelayCommand ResetViewModelCommand { get; private set; }
        
        public RelayCommand ShowTermsAndConditionsCommand { get; private set; }
        
        public RelayCommand ShowPrivacyPolicyCommand { get; private set; }

        public RelayCommand ShowCustomerServiceCommand { get; private set; }
        #endregion
		
		/// <summary>
		/// Both constructors build the same commands and gender list. They differ only in which
		/// base constructor receives the extra repository, validator and unsaved-data services.
		/// </summary>
		public ProfileDetailsPresentationViewModel(INavigationService navigationService, ITrackingService trackingService, IResourceService resourceService, IDialogService dialogService, IScannerService scannerService, IPlatformService platformService, IOnlineResourceService onlineResourceService, ITravellerService travellerService, ITravellerCache travellerCache)
			: base(navigationService, trackingService, resourceService, dialogService, scannerService, platformService, onlineResourceService, travellerService)
		{
			_travellerCache = travellerCache;
			_travellerService = travellerService;
            UpdateTravellerCommand = new RelayCommand(OnUpdateTraveller);
            ResetViewModelCommand = new RelayCommand(ResetViewModel);
			ShowTermsAndConditionsCommand = new RelayCommand(ShowTermsAndConditions);
			ShowPrivacyPolicyCommand = new RelayCommand(ShowPrivacyPolicy);
			ShowCustomerServiceCommand = new RelayCommand(ShowCustomerService);
			// Built from the resource service, so the entries are in the language current when the
			// view model is created.
			PossibleGenders = new List<string>()
			{
				ResourceService.GetString("ProfileDetailsLabelGender"),
				ResourceService.GetString("ProfileDetailsLabelGenderMale"),
				ResourceService.GetString("ProfileDetailsLabelGenderFemale")
			};
		}

		public ProfileDetailsPresentationViewModel(INavigationService navigationService, ITrackingService trackingService, IResourceService resourceService, IDialogService dialogService, IScannerService scannerService, IPlatformService platformService, IOnlineResourceService onlineResourceService, ITravellerService travellerService, ITravellerCache travellerCache,
			LantaVo.Portable.Services.Travellers.ITravellerRepository travellerRepository, LantaVo.Portable.Services.Validators.ITravellerIdentityValidator identityValidator, IUnsavedDataActionChooser unsavedDataActionChooser)
			: base(navigationService, trackingService, resourceService, dialogService, scannerService, platformService, onlineResourceService, travellerService, travellerRepository, identityValidator, unsavedDataActionChooser)
		{
			_travellerCache = travellerCache;
			_travellerService = travellerService;
			UpdateTravellerCommand = new RelayCommand(OnUpdateTraveller);
			ResetViewModelCommand = new RelayCommand(ResetViewModel);
			ShowTermsAndConditionsCommand = new RelayCommand(ShowTermsAndConditions);
			ShowPrivacyPolicyCommand = new RelayCommand(ShowPrivacyPolicy);
			ShowCustomerServiceCommand = new RelayCommand(ShowCustomerService);
			PossibleGenders = new List<string>()
			{
				ResourceService.GetString("ProfileDetailsLabelGender"),
				ResourceService.GetString("ProfileDetailsLabelGenderMale"),
				ResourceService.GetString("ProfileDetailsLabelGenderFemale")
			};
		}

        /// <summary>
        /// Records the save click before the work starts. DoWorkAsync from the base class runs the
        /// update.
        /// </summary>
        async void OnUpdateTraveller()
        {
            TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_ProfileDetails_Save);
			await DoWorkAsync(UpdateTravellerAsync);
        }

		/// <summary>
		/// Rebuilds a full Traveller from the form and the loaded traveller, then sends it. Order
		/// matters on success: the cache is saved before _currentTraveller is replaced and before
		/// GoBack. This way later cache reads, such as the home screen's, see the returned
		/// traveller.
		/// </summary>
		private async Task UpdateTravellerAsync()
		{
			try
			{
				// Clears errors from an earlier attempt so a field fixed since then no longer
				// shows one.
				ResetValidationProperties();

				// Looks up the selected display name to get a code, keeping the traveller's
				// existing code if the selection is not in the list. The code "DEU" is then sent
				// as "D"; any other code, for example "FRA", goes out unchanged.
				// SetTravellerProperties reverses this on load.
				var countryOfIssueCode = CountriesOfIssue.TryGetValueOrDefault(SelectedCountryOfIssue, _currentTraveller.CountryOfIssueCode);
				var countryOfIssueCodeMapped = countryOfIssueCode == "DEU" ? "D" : countryOfIssueCode;
				var countryOfIssue = new CountryOfIssue
				{
					Code = countryOfIssueCodeMapped,
					Name = SelectedCountryOfIssue
				};

				/* No need to map for country of residence - we are sending ISO Alpha-3 code */
				var countryOfResidenceCode = CountriesOfResidence.TryGetValueOrDefault(SelectedCountryOfResidence, _currentTraveller.CountryOfResidenceCode);

				var country = new Country
				{
					Iso3AlphaCode = countryOfResidenceCode
				};

				// A chosen date is sent in invariant "dd/MM/yyyy HH:mm:ss" format, e.g. 5 March
				// 2030 at midnight becomes "05/03/2030 00:00:00". No date sends an empty string,
				// not null.
				string passportExpiryDate;
				if (PassportExpiryDate.HasValue)
				{
					passportExpiryDate = PassportExpiryDate.Value.ToString("dd/MM/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
				}
				else
				{
					passportExpiryDate = string.Empty;
				}

				var address = new ResidentialAddress
				{
                    AddressLine1 = Street,					
                    PostCode = PostalCode,
					Town = Town,					
					Country = country,
                    AddressLine2 = _currentTraveller.ResidentialAddress?.AddressLine2,
                    County = _currentTraveller.ResidentialAddress?.County,
                    Region = _currentTraveller.ResidentialAddress?.Region
				};

				// A blank or whitespace-only number sends no Mobile at all, so a prefix entered on
				// its own is dropped.
				var mobileNumber = string.IsNullOrWhiteSpace(MobileNumber) ? null : new Mobile
				{
					Number = MobileNumber,
					DialingCode = new DialingCode
                    {
                        Code = MobileNumberPrefix
                    }
                };

				// Gender is looked up in reverse from the shown label to its key. A label with no
				// key, such as the placeholder entry, is sent as null. The date of birth goes out
				// as "dd/MM/yyyy", e.g. 7 January 1990 becomes "07/01/1990", and null stays null.
				var traveller = new Traveller
				{
					/* Non-editable fields */
                    Id = _currentTraveller.Id,
					EmailAddress = _currentTraveller.EmailAddress,
                    /* Editable fields */
					FirstName = FirstName,
					LastName = LastName,
                    Mobile = mobileNumber,
					ResidentialAddress = address,
					Gender = GenderMapping.TryGetKeyOrDefault(Gender, null),
					Passport = new Passport()
					{
						ExpiryDate = passportExpiryDate,
						CountryOfIssue = countryOfIssue,
						Number = PassportNumber
					},

                    DateOfBirth = DateOfBirth?.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture),
                    PersonalTitle = _currentTraveller.PersonalTitle,
                    PreferredLanguage = new PreferredLanguage
                    {
                        Code = ResourceService.CurrentLanguageCode
                    },
                    Credentials = new Credentials
                    {
                        Password = "***"
                    },
                    ElectronicCommunication = _currentTraveller.ElectronicCommunication,
                    LoyaltyCards = _currentTraveller.LoyaltyCards,
                    IdCard = _currentTraveller.IdCard,
                    PreferredRefundTarget = _currentTraveller.PreferredRefundTarget,
                    PreferredContactMethod = _currentTraveller.PreferredContactMethod
				};

                // Replaces the loaded traveller with the server's returned version rather than the
                // object sent, so server-side changes are kept.
                var resultTraveller = await _travellerService.UpdateTravellerDetailsAsync(traveller);
                _travellerCache.Save(resultTraveller);
                _currentTraveller = resultTraveller;
                NavigationService.GoBack();
			}
			catch (ApiConnectionFailureException exception)
			{
				TrackingService.TrackException(exception.Message, false, exception);
				await DialogService.ShowErrorAsync(ResourceService.GetString("CommonErrorNetworkError"), ResourceService.GetString("SignUpStep2ErrorTitle"), ResourceService.GetString("CommonLabelOk"));
			}
			catch (UnexpectedApiResponseException exception)
			{
				TrackingService.TrackException(exception.Message, false, exception);
				await DialogService.ShowErrorAsync(ResourceService.GetString("CommonErrorApiResponse"), ResourceService.GetString("SignUpStep2ErrorTitle"), ResourceService.GetString("CommonLabelOk"));
			}
			catch (ValidationErrorResponseException exception)
			{
				// Validation failures are tracked through TrackValidationErrors instead of
				// TrackException, and they show field errors instead of a dialog.
				HandleValidationErrorsAsync(exception.ValidationError);
			}
			catch (Exception exception)
			{
				TrackingService.TrackException(exception.Message, false, exception);
				await DialogService.ShowErrorAsync(ResourceService.GetString("CommonErrorApiResponse"), ResourceService.GetString("SignUpStep2ErrorTitle"), ResourceService.GetString("CommonLabelOk"));
			}
		}

		/// <summary>
		/// Tracks the errors, clears every field error, then sets only those named in this
		/// response.
		/// </summary>
		private void HandleValidationErrorsAsync(ValidationError validationError)
		{
			TrackValidationErrors(validationError);
			ResetValidationProperties();
			AssignValidationProperties(validationError);
		}

		/// <summary>
		/// Matches each error to a field property by its key. Keys not listed are ignored. Both
		/// address-line keys land on the single Street field. If one field appears twice, the later
		/// error wins.
		/// </summary>
		private void AssignValidationProperties(ValidationError validationError)
		{
			foreach (var error in validationError.Errors)
			{
				switch (error.FieldKey)
				{
					case "profile_email_address":
						EmailValidationProperty = error;
						break;
					case "profile_password":
						PasswordValidationProperty = error;
						break;
					case "profile_first_name":
						FirstNameValidationProperty = error;
						break;
					case "profile_last_name":
						LastNameValidationProperty = error;
						break;
					case "profile_passport_number":
						PassportNumberValidationProperty = error;
						break;
					case "profile_passport_country_of_issue":
						CountryOfIssueValidationProperty = error;
						break;
					case "profile_passport_expiry_date":
						PassportExpiryDateValidationProperty = error;
						break;
					case "profile_country_of_residence":
						CountryOfResidenceValidationProperty = error;
						break;
					case "profile_address_line1":
					case "profile_address_line2":
						StreetValidationProperty = error;
						break;
					case "profile_post_code":
						PostalCodeValidationProperty = error;
						break;
					case "profile_town":
						TownValidationProperty = error;
						break;
					case "profile_phone_number_dialing_code":
						MobileNumberPrefixValidationProperty = error;
						break;
					case "profile_phone_number_only":
						MobileNumberValidationProperty = error;
						break;
					case "profile_gender":
						GenderValidationProperty = error;
						break;
				}
			}
		}

		/// <summary>
		/// Client-side is checked first, so an error flagged both ways is tracked only as
		/// client-side. An error flagged neither way is not tracked at all.
		/// </summary>
		private void TrackValidationErrors(ValidationError validationError)
		{
			if (validationError.IsClientSideError)
			{
				foreach (var error in validationError.Errors)
				{
					TrackingService.TrackClientSideValidationError(error.FieldKey, error.MessageKey);
				}
			}
			else if (validationError.IsServerSideError)
			{
				foreach (var error in validationError.Errors)
				{
					TrackingService.TrackServerSideValidationError(error.FieldKey, error.MessageKey);
				}
			}
		}

        /// <summary>
        /// The two DoWorkAsync calls start without being awaited, so the cache read below can run
        /// while they are still working. The null check keeps edits made on an earlier visit;
        /// ResetViewModel clears CurrentTraveller so the next init reloads from the cache.
        /// </summary>
        protected override void OnInit()
        {
			base.OnInit();
			DoWorkAsync(InitialiseData).ConfigureAwait(false);
			DoWorkAsync(LoadTravellerIdentityAsync).Forget();

            if (CurrentTraveller == null)
            {
                CurrentTraveller = _travellerCache.Retrieve();
                SetTravellerProperties(CurrentTraveller);
            }
        }

        /// <summary>
        /// Does nothing for a null traveller, which leaves whatever the form already holds.
        /// </summary>
        private void SetTravellerProperties(Traveller traveller)
        {
            if (traveller == null)
            {
                return;
            }

            FirstName = traveller.FirstName;
            LastName = traveller.LastName;
            PassportNumber = traveller.PassportNumber;
            // A stored "D" is turned back into "DEU" so the reverse lookup finds its display name.
            // Codes missing from either country list select the empty string.
            SelectedCountryOfIssue = CountriesOfIssue.TryGetKeyOrDefault(traveller.CountryOfIssueCode == "D" ? "DEU" : traveller.CountryOfIssueCode, "");
			SelectedCountryOfResidence = CountriesOfResidence.TryGetKeyOrDefault(traveller.CountryOfResidenceCode, "");
			PassportExpiryDate = traveller.PassportExpiryDate;
			DateOfBirth = traveller.DateOfBirth.ToDate("dd/MM/yyyy");
			Street = traveller.Street;
            PostalCode = traveller.PostalCode;
            Town = traveller.Town;
			// Stored gender is lowercased before the lookup. A null or unknown value shows the
			// placeholder label that PossibleGenders lists first.
			Gender = GenderMapping.TryGetValueOrDefault(traveller.Gender?.ToLower() ?? string.Empty, ResourceService.GetString("ProfileDetailsLabelGender"));
			MobileNumber = traveller?.Mobile?.Number;
			MobileNumberPrefix = traveller?.Mobile?.DialingCode?.Code;
        }

		private void ResetValidationProperties()
		{
			EmailValidationProperty = null;
			PasswordValidationProperty = null;
			FirstNameValidationProperty = null;
			LastNameValidationProperty = null;
			PassportNumberValidationProperty = null;
			CountryOfResidenceValidationProperty = null;
			CountryOfIssueValidationProperty = null;
			PassportExpiryDateValidationProperty = null;
			StreetValidationProperty = null;
			PostalCodeValidationProperty = null;
			TownValidationProperty = null;
			GenderValidationProperty = null;
			MobileNumberValidationProperty = null;
			MobileNumberPrefixValidationProperty = null;
		}

		/// <summary>
		/// Clears the form, every error and CurrentTraveller, so the next OnInit fills the form
		/// again from the cache.
		/// </summary>
		private void ResetViewModel()
		{
			CurrentTraveller = null;
			Email = null;
			Password = null;
			FirstName = null;
			LastName = null;
			PassportNumber = null;
			SelectedCountryOfIssue = null;
			SelectedCountryOfResidence = null;
			PassportExpiryDate = null;
			Street = null;
			PostalCode = null;
			Town = null;
			MobileNumber = null;
			MobileNumberPrefix = null;
			Gender = null;
			ResetValidationProperties();
		}

		/// <summary>
		/// All three link commands open an address read from resources with the platform service;
		/// the view model does not handle them any further.
		/// </summary>
		private void ShowTermsAndConditions()
        {
			PlatformService.OpenWebsite(ResourceService.GetString("CyroNiaTermsAndConditionsLink"));
		}

		private void ShowPrivacyPolicy()
		{
			var link = ResourceService.GetString("CyroNiaPrivacyPolicyLink");
			PlatformService.OpenWebsite(link);

		}

		private void ShowCustomerService()
		{
			var link = ResourceService.GetString("CyroNiaCustomerServicesLink");
			PlatformService.OpenWebsite(link);
		}
    }
}
