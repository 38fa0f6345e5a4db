/*
 * Drives the phone contact screen. On init it builds an international contact from resource
 * strings and loads contact countries from the online resource service. When location permission
 * and OS location allow, it picks the local contact by mapping the device's two-letter country
 * code to the three-letter code used in that list. Commands dial a contact, open a resource link
 * in the browser, or navigate to the full number list. Failures clear LocalContact, track an
 * event, or show an error dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using LantaVo.Portable.Common;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Models.More;
using LantaVo.Portable.Merchants;
using LantaVo.Portable.Onboarding;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Storage;
using LantaVo.Portable.Utilities;

namespace LantaVo.Portable.More {
	public class MoreContactPhonePresentationViewModel : ViewModelBase {
		#region Services

		private readonly IPlatformService _platformServices;
		private readonly IOnlineResourceService _onlineResourceService;
		private readonly IDialogService _dialogService;
		private readonly IGeoLocationService _geoLocationService;

		#endregion

		#region Constructors

		public MoreContactPhonePresentationViewModel(
			INavigationService navigationService,
			ITrackingService trackingService,
			IResourceService resourceService,
			IPlatformService platformServices,
			IOnlineResourceService onlineResourceService,
			IDialogService dialogService,
			IGeoLocationService geoLocationService) : base(navigationService, trackingService, resourceService) {
			_platformServices = platformServices;
			_onlineResourceService = onlineResourceService;
			_dialogService = dialogService;
			_geoLocationService = geoLocationService;

			// DialCommand receives the tapped ContactCountry as its parameter.
			DialCommand = new RelayCommand<ContactCountry>(Dial);
			ShowCyroNiaWebsiteCommand = new RelayCommand(ShowCyroNiaWebsite);
			ShowWorldwideNumbersCommand = new RelayCommand(ShowWorldwideNumbers);
		}

		#endregion

		private IList<ContactCountry> _contactContries;
		private ContactCountry _selectedContact;
		private ContactCountry _internationalContact;
		private ContactCountry _localContact;

		protected override string PageName => TrackingStatics.ScreenName_MoreContactUsPhone;

		public IList<ContactCountry> ContactCountries {
			get { return _contactContries; }
			set {
				_contactContries = value;
				RaisePropertyChanged(nameof(ContactCountries));
			}
		}

		public ContactCountry SelectedContact {
			get { return _selectedContact; }
			set {
				_selectedContact = value;
				RaisePropertyChanged(nameof(SelectedContact));
			}
		}

		public ContactCountry InternationalContact {
			get { return _internationalContact; }
			set {
				_internationalContact = value;
				RaisePropertyChanged(nameof(InternationalContact));
			}
		}

		public ContactCountry LocalContact {
			get { return _localContact; }
			set {
				_localContact = value;
				RaisePropertyChanged(nameof(LocalContact));
			}
		}

		public RelayCommand ShowWorldwideNumbersCommand { get; private set; }

		public RelayCommand<ContactCountry> DialCommand;
		public RelayCommand ShowCyroNiaWebsiteCommand;

		/// <summary>
		/// The screen is tracked here directly before navigating.
		/// </summary>
		private void ShowWorldwideNumbers() {
			TrackingService.TrackScreen(TrackingStatics.ScreenName_MoreContactUsPhoneAll);
			NavigationService.Navigate(NavigationTargets.MoreContactsPhoneAll);
		}

		private void ShowCyroNiaWebsite() {
			_platformServices.OpenWebsite(ResourceService.GetString("MoreContactsFooterLabelInfoLink"));
		}

		/// <summary>
		/// The tap is tracked first with the phone or "null", so taps without a number are also
		/// logged. The call then goes out with spaces removed, so "+44 20 1234" is dialled as
		/// "+44201234".
		/// </summary>
		private void Dial(ContactCountry contact) {
			TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick,
				string.Format(TrackingStatics.Parameter_MoreContacts_Dial, contact?.Phone ?? "null"));

			if(string.IsNullOrWhiteSpace(contact?.Phone)) {
				return;
			}

			TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick,
				string.Format(TrackingStatics.Parameter_MoreContacts_DialPhoneNumber, contact.Phone));

			_platformServices.CallPhoneNumber(contact.Phone.Replace(" ", ""));
		}

		/// <summary>
		/// Base initialization runs first; the load then runs through DoWorkAsync.
		/// </summary>
		protected override async void OnInit() {
			base.OnInit();

			await DoWorkAsync(GetAndInitializeContactCountriesAsync);
		}

		/// <summary>
		/// The international contact is set before the network call, so it is present even when
		/// loading fails.
		/// </summary>
		private async Task GetAndInitializeContactCountriesAsync() {
			// init international contact numbers
			InternationalContact = new ContactCountry {
				Country = ResourceService.GetString("MoreContactsPhoneLabelIntCallCentreHeader"),
				Phone = ResourceService.GetString("MoreContactsPhoneLabelIntCallCentreNumber")
			};

			var contactCountries = await _onlineResourceService.GetContactCountriesAsync();

			// A null or empty result both take the error path below. Entries with a blank
			// CountryCode are dropped because the local match is made by code.
			if(contactCountries != null && contactCountries.HasItems()) {
				// only use countries with a country code
				ContactCountries = contactCountries.Where(c => !string.IsNullOrWhiteSpace(c.CountryCode))
					.ToList();

				// This must come after ContactCountries is assigned, since the local lookup
				// searches that list.
				await TrySetLocalNumber();
				return;
			}

			// webservice returns no data (isn't reachable)
			LocalContact = null;

			await _dialogService.ShowErrorAsync(
				ResourceService.GetString("CommonErrorNetworkConnectionFail"),
				ResourceService.GetString("CommonErrorTitle"),
				ResourceService.GetString("CommonLabelOk"));
		}

		private async Task TrySetLocalNumber() {
			// Three gates must all pass: app-level permission Allowed, OS location enabled and OS
			// location authorized; any failure leaves LocalContact null.
			if(_geoLocationService.GetGeoLocationUserPermissionState() == GeoLocationUserPermissionState.Allowed) {
				if(_geoLocationService.IsOSGeoLocationEnabled() &&
				   _geoLocationService.IsOSGeoLocationAuthorized()) {
					// Any exception from reading GeoCity or from the lookup is tracked and shown
					// as a generic error; LocalContact then keeps its previous value.
					try {
						// ISO 3166 two letter country code based on device location
						var currentCountryCode2Letters = _geoLocationService.GeoCity?.CountryCodeTwoLetter;

						CheckCountryCodeAvailable(currentCountryCode2Letters);
					} catch(Exception ex) {
						TrackingService.TrackException(ex.ToString());

						await _dialogService.ShowErrorAsync(
							ResourceService.GetString("CommonErrorUnexpected"),
							ResourceService.GetString("CommonErrorTitle"),
							ResourceService.GetString("CommonLabelOk"));
					}
				} else {
					// no local number available on device
					LocalContact = null;
				}
			} else {
				// no local number available when user declines location
				LocalContact = null;
			}
		}

		private void CheckCountryCodeAvailable(string currentCountryCode) {
			// A null GeoCity also lands here, because it yields a null code.
			if(string.IsNullOrWhiteSpace(currentCountryCode)) {
				LocalContact = null;

				TrackingService.TrackEvent(TrackingStatics.Event_GeoLocation_Usage_Failed,
					TrackingStatics.Parameter_MoreContactsPhone_LocationNotAvailable);

				return;
			}

			// we have device country, so we try to set local phone
			SetLocalNumberByCountryCode(currentCountryCode);
		}

		private void SetLocalNumberByCountryCode(string currentCountryCode) {
			// The code is upper-cased before lookup ("gb" becomes "GB"); a code missing from the
			// mapping yields string.Empty.
			var threeLetterCountryCode = SupportedCountries.CountryCode2LetterMapping.TryGetValueOrDefault(
				currentCountryCode?.ToUpper(), string.Empty);

			// country is not in mapping list
			if(string.IsNullOrWhiteSpace(threeLetterCountryCode)) {
				LocalContact = null;

				TrackingService.TrackEvent(TrackingStatics.Event_GeoLocation_Usage_Failed,
					string.Format(TrackingStatics.Parameter_MoreContactsPhone_LocationNotMapped, currentCountryCode));
				return;
			}

			// we have ISO 3166 three letter code
			var contact =
				ContactCountries.FirstOrDefault(c => c.CountryCode == threeLetterCountryCode);

			// country code is not available in webservice
			if(contact == null) {
				// The failure is tracked, and LocalContact is then set to null by the assignment
				// below.
				TrackingService.TrackEvent(TrackingStatics.Event_GeoLocation_Usage_Failed,
					string.Format(TrackingStatics.Parameter_MoreContactsPhone_LocationNotMapped, threeLetterCountryCode));
			}

			// Holds the matching contact, or null when none matched.
			LocalContact = contact;
		}
	}
}
