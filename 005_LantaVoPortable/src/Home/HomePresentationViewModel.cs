/*
 * Drives the home screen around the device's location. On init it may start validating the
 * signed-in traveller, then either sends a first-time user to the membership card, starts
 * geolocation, or opens the location permission screen. Each city change from the geolocation
 * service is compared with the country stored in preferences. A new, supported country is saved
 * and greeted with a dialog that can lead to destination info, and geofence registration is
 * started on the first event that gets that far. Commands handle logout and following the pending
 * deeplink.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LantaVo.Portable.Common;
using LantaVo.Portable.Common.Deeplink;
using LantaVo.Portable.GeoFences;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Merchants;
using LantaVo.Portable.Onboarding;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Services;
using ITravellerRepository = LantaVo.Portable.Services.Travellers.ITravellerRepository;
using LantaVo.Portable.Services.Validators;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Storage;
using LantaVo.Portable.Utilities;

namespace LantaVo.Portable.Home
{
    public class HomePresentationViewModel : ViewModelBase
    {
        #region Attributes and properties

        private readonly IDialogService _dialogService;
        /// <summary>
        /// Set before the first geofence registration so later city changes on this instance don't
        /// register again. It is an instance field, so a new view model starts over.
        /// </summary>
        private bool _geofencesAlreadyRegisteredInSession;
        private readonly ILoginService _loginService;
        private readonly IGeoLocationService _geoLocationService;
        private readonly IOnlineResourceRepository _onlineResourceRepository;
        private readonly IPreferencesService _preferencesService;
        private readonly IGeoFenceManagerService _geoFenceManagerService;
        private readonly ILocationChangeMonitorService _locationChangeMonitorService;
        private readonly City _lastKnownCity;
        private readonly IOnlineResourceService _onlineResourceService;
        private readonly IDeeplinkService _deeplinkService;
        /// <summary>
        /// Keeps a second city change from opening another welcome dialog while one is being
        /// awaited; the handler's finally block clears it.
        /// </summary>
        private bool _isPresentingDialog;

        protected override string PageName
        {
            get { return TrackingStatics.ScreenName_Home; }
        }

        public bool IsNotLoggedIn
        {
            get { return !_loginService.UserIsLoggedIn; }
        }

        /// <summary>
        /// Whether the refund calculator is offered on the discover screen.
        /// </summary>
        public static bool RefundCalculatorEnabled { get; set; } = true;

        /// <summary>
        /// The invoice candidates the traveller's validation depends on; screens listen to its
        /// changes.
        /// </summary>
        public readonly ITaxFreeFormRepository _taxFreeFormRepository;
        private readonly ITravellerValidator _travellerValidator;
        private readonly ITravellerRepository _travellerRepository;

        /// <summary>
        /// Raised when the traveller's data have been validated after the invoice candidates were
        /// fetched.
        /// </summary>
        public event Action ValidationEvent;

        public bool IsUserGuest => IsNotLoggedIn;

        /// <summary>
        /// Only a signed-in traveller with stored details is validated.
        /// </summary>
        public bool ShouldValidateTraveller() => !IsUserGuest && _travellerValidator != null && _travellerRepository?.Load() != null;

        /// <summary>
        /// Reports valid when there is no stored traveller or no validator, so only a validator
        /// that actually runs and fails gives false. The traveller is loaded afresh on each call.
        /// </summary>
        public bool IsTravellerValid()
        {
            var traveller = _travellerRepository?.Load();
            return traveller == null || _travellerValidator == null || _travellerValidator.Validate(traveller).IsValid;
        }

        public RelayCommand LogoutCommand { get; private set; }
        public RelayCommand DeeplinkNavigationCommand { get; private set; }

        #endregion
        
        #region Constructor

        /// <summary>
        /// This constructor leaves the tax-free form repository, validator and traveller repository
        /// null, so ShouldValidateTraveller returns false and IsTravellerValid returns true. It
        /// subscribes to GeoCityChanged, so the service holds a reference to this view model while
        /// subscribed.
        /// </summary>
        public HomePresentationViewModel(
            INavigationService navigationService,
            ITrackingService trackingService,
            IResourceService resourceService,
            IDialogService dialogService,
            ILoginService loginService,
            IGeoLocationService geoLocationService,
            IOnlineResourceRepository onlineResourceRepository,
            IOnlineResourceService onlineResourceService,
            IPreferencesService preferencesService,
            IDeeplinkService deeplinkService,
            IGeoFenceManagerService geoFenceManagerService)
            : base(navigationService, trackingService, resourceService)
        {
            _dialogService = dialogService;
            _loginService = loginService;
            _geoLocationService = geoLocationService;
            _onlineResourceRepository = onlineResourceRepository;
            _preferencesService = preferencesService;
            _geoFenceManagerService = geoFenceManagerService;
            _onlineResourceService = onlineResourceService;
            _deeplinkService = deeplinkService;
            _geoLocationService.GeoCityChanged += GeoLocationServiceOnGeoCityChanged;

            LogoutCommand = new RelayCommand(OnLogout);
            DeeplinkNavigationCommand = new RelayCommand(OnDeeplinkNavigation);
        }

        /// <summary>
        /// Chains to the first constructor, which wires the services and subscribes to city
        /// changes, then adds the three members used for traveller validation.
        /// </summary>
        public HomePresentationViewModel(
            INavigationService navigationService,
            ITrackingService trackingService,
            IResourceService resourceService,
            IDialogService dialogService,
            ILoginService loginService,
            IGeoLocationService geoLocationService,
            IOnlineResourceRepository onlineResourceRepository,
            IOnlineResourceService onlineResourceService,
            IPreferencesService preferencesService,
            IDeeplinkService deeplinkService,
            IGeoFenceManagerService geoFenceManagerService,
            ITaxFreeFormRepository taxFreeFormRepository,
            ITravellerValidator travellerValidator,
            ITravellerRepository travellerRepository)
            : this(navigationService, trackingService, resourceService, dialogService, loginService, geoLocationService,
                onlineResourceRepository, onlineResourceService, preferencesService, deeplinkService, geoFenceManagerService)
        {
            _taxFreeFormRepository = taxFreeFormRepository;
            _travellerValidator = travellerValidator;
            _travellerRepository = travellerRepository;
        }

        /// <summary>
        /// Fetches the invoice candidates the validation depends on, then tells the screens that
        /// the traveller can be validated.
        /// </summary>
        private async void ValidateTravellerAsync()
        {
            try
            {
                // Without a repository the event is raised at once. When fetching throws, the
                // exception is tracked and ValidationEvent is not raised.
                if (_taxFreeFormRepository != null)
                {
                    await _taxFreeFormRepository.FetchCandidatesIfNeeded();
                }

                ValidationEvent?.Invoke();
            }
            catch (Exception ex)
            {
                TrackingService.TrackException(ex.Message, false, ex);
            }
        }

        /// <summary>
        /// The three branches are exclusive. A user who is neither on first login nor
        /// OS-authorized, and whose permission state is already Allowed or Denied, gets no
        /// navigation and no location start.
        /// </summary>
        protected override async void OnInit()
        {
            base.OnInit();

            if (ShouldValidateTraveller())
            {
                // Not awaited: the fetch runs on while the rest of init continues, and its outcome
                // arrives only through ValidationEvent.
                ValidateTravellerAsync();
            }

            if (_loginService.IsFirstLoginAfterRegistration)
            {
                // Cleared before navigating so the membership card is shown once; the next init
                // falls through to the location branches.
                _loginService.IsFirstLoginAfterRegistration = false;
                NavigationService.Navigate(NavigationTargets.ProfileMembershipCard, processDeeplink: false);
            }
            else if (_geoLocationService.IsOSGeoLocationAuthorized())
            {
                // Authorization alone is not enough: location updates start only when the OS
                // setting is also on, and otherwise nothing is done here.
                if (_geoLocationService.IsOSGeoLocationEnabled())
                    _geoLocationService.Start();
            }
            else if(_geoLocationService.GetGeoLocationUserPermissionState() == GeoLocationUserPermissionState.Unknown)
            {
                // Only a user who has never answered is sent to the permission screen. That screen
                // records Allowed or Denied, which stops this redirect afterwards.
                NavigationService.Navigate(NavigationTargets.LocationPermission, processDeeplink: false);
            }
        }

        #endregion

        #region Actions

        /// <summary>
        /// Runs for every city change event. A city in a country that differs from the stored one,
        /// and that appears in the online country list, is saved and announced in a dialog; then,
        /// once per instance, geofence registration is started. Exceptions are caught and tracked
        /// here, because an async void handler has no caller to pass them to.
        /// </summary>
        private async void GeoLocationServiceOnGeoCityChanged(object sender, EventArgs eventArgs)
        {
            try
            {
                // With no city there is nothing to compare, and geofence registration is skipped
                // for this event too.
                if (_geoLocationService.GeoCity == null) return;
                var savedlocation = GetStoredLocation();
                // Countries are compared by name, not code. With nothing stored, savedlocation is
                // null, so the first city with a country name enters this branch.
                if (!_isPresentingDialog && (_geoLocationService.GeoCity.Country != savedlocation?.Country))
                {
                    _isPresentingDialog = true;
                    var countries = await _onlineResourceService.GetCountriesAsync();
                    var currentCountryCode = _geoLocationService.GeoCity.CountryCodeTwoLetter;
                    // A null list, or a country missing from it, ends the handler without saving
                    // and without registering geofences. Because nothing is saved, the next event
                    // for that country checks again.
                    if (countries?.Any(tfsCountry => currentCountryCode.Equals(tfsCountry.CountryCodeA2)) != true)
                    {
                        return;
                    }

                    // Saved before the dialog is shown, so later events from the same country no
                    // longer pass the comparison above.
                    SaveCitySelectionAndUpdateView(_geoLocationService.GeoCity.Name,
                        _geoLocationService.GeoCity.Country,
                        _geoLocationService.GeoCity.CountryCodeTwoLetter);

                    var countryInCountryList = countries.FirstOrDefault(d =>
                        d.CountryCodeA2 == _geoLocationService.GeoCity.CountryCodeTwoLetter);
                    // The list's country name is preferred, and an entry without one falls back to
                    // the name from geolocation. The welcome text below falls back the same way,
                    // to a resource string.
                    var countryName =
                        (countryInCountryList != null && !string.IsNullOrEmpty(countryInCountryList.Country))
                            ? countryInCountryList.Country
                            : _geoLocationService.GeoCity.Country;
                    var cityTitle = string.Format(ResourceService.GetString("DiscoverHomeMessageDialogNewCountryTitle"),
                        countryName);
                    var cityMessage =
                        countryInCountryList != null && !string.IsNullOrEmpty(countryInCountryList.WelcomeText)
                            ? countryInCountryList.WelcomeText
                            : ResourceService.GetString("DiscoverHomeMessageDialogNewCountryMessage");

                    // A false result is tracked as a ShowDestinationInfo click and opens
                    // destination info; a true result leads to nothing further in this block.
                    if (!await _dialogService.ShowGenericMessageAsync(
                            cityMessage,
                            cityTitle,
                            ResourceService.GetString("CommonLabelOk"),
                            ResourceService.GetString("DiscoverHomeMessageDialogButtonRules")))
                    {
                        TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick,
                            TrackingStatics.Parameter_WelcomeToCountryMessage_ShowDestinationInfo);

                        // The selected country is set from the two-letter mapping before
                        // navigating; a code missing from the mapping sets an empty string.
                        _onlineResourceRepository.SetSelectedCountryCode(
                            SupportedCountries.CountryCode2LetterMapping.TryGetValueOrDefault(
                                _geoLocationService.GeoCity.CountryCodeTwoLetter, ""));

                        NavigationService.Navigate(NavigationTargets.MoreDestinationInfo, processDeeplink: false);
                    }
                }

                // Reached after the dialog closes, or at once when the country is unchanged or a
                // dialog is already open.
                if (!_geofencesAlreadyRegisteredInSession)
                {
                    _geofencesAlreadyRegisteredInSession = true;
                    _geoFenceManagerService.RegisterGeoFencesAsync();
                }
            }
            catch (Exception ex)
            {
                TrackingService.TrackException("HomePresentationViewModel.cs | GeoLocationServiceOnGeoCityChanged | error occurend when location changed",
                    false, ex);
            }
            finally
            {
                // Runs on every exit, including the early return and exceptions, so the dialog
                // guard is cleared each time the handler ends.
                _isPresentingDialog = false;
            }
        }

        /// <summary>
        /// Writes city, country and code as one dictionary under a single preferences key;
        /// GetStoredLocation reads the same three keys back.
        /// </summary>
        private void SaveCitySelectionAndUpdateView(String city, String country, String countryCode)
        {
            _preferencesService.SaveDictionaryWithKey(SettingsKeys.DiscoverHomeSettings, new Dictionary<string, string>
            {
                {SettingsKeys.DiscoverHomeSettingsCityKey, city},
                {SettingsKeys.DiscoverHomeSettingsCountryKey, country},
                {SettingsKeys.DiscoverHomeSettingsCountryCodeKey, countryCode}
            });
        }

        /// <summary>
        /// Returns null when no dictionary is stored or it is empty; otherwise rebuilds a City from
        /// the three keys written by SaveCitySelectionAndUpdateView.
        /// </summary>
        private City GetStoredLocation()
        {
            var dict = _preferencesService.StringDictionaryForKey(SettingsKeys.DiscoverHomeSettings);

            if (dict == null || dict.Count <= 0)
                return null;

            return new City(
                    dict[SettingsKeys.DiscoverHomeSettingsCityKey],
                    dict[SettingsKeys.DiscoverHomeSettingsCountryKey])
            {
                CountryCodeTwoLetter = dict[SettingsKeys.DiscoverHomeSettingsCountryCodeKey]
            };
        }

        /// <summary>
        /// Tracks the click, logs out, then goes to sign-in. Unlike the other navigations in this
        /// class, it passes processDeeplink: true.
        /// </summary>
        private void OnLogout()
        {
            TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_Home_Logout);

            _loginService.Logout();
            NavigationService.Navigate(NavigationTargets.SignInHome, processDeeplink: true);
        }

        /// <summary>
        /// Acts only when a current deeplink is set: it is followed first, then tracked. A
        /// push-notification click also logs the stored geofence location name when there is one.
        /// Every non-empty trigger source is tracked with the trigger and the deeplink lowercased.
        /// </summary>
        private void OnDeeplinkNavigation()
        {
            TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_Home_Deeplink);

            var deeplink = _deeplinkService.CurrentDeeplink;
            var triggerSource = _deeplinkService.CurrentTriggerSource;
            if (!string.IsNullOrEmpty(deeplink))
            {
                _deeplinkService.ProceedToDeeplink(deeplink);

                if (!string.IsNullOrEmpty(triggerSource))
                {
                    if (triggerSource.Equals(DeeplinkTrigger.PUSH_NOTIFICATIONS_CLICK, StringComparison.OrdinalIgnoreCase))
                    {
                        var locationText = _preferencesService.GetString(SettingsKeys.GeoFenceNotificationLocationName);
                        if (!string.IsNullOrEmpty(locationText))
                            TrackingService.TrackEvent(TrackingStatics.Event_Push_Notification_Clicked,
                                label: locationText,
                                category: TrackingStatics.Category_PushNotifications);
                    }
                    TrackingService.TrackEvent(triggerSource.ToLowerInvariant(),
                        deeplink.ToLowerInvariant(),
                        TrackingStatics.Category_DeepLinking);
                }
            }
        }

        #endregion
    }
}
