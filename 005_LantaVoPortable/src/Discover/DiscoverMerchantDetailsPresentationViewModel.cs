/*
 * Shows the merchant chosen on the previous screen, which OnInit reads from the discover merchants
 * repository, and offers actions on it. The user can open a map, call the merchant, get
 * directions, see destination info or open the refund calculator. The map action picks the Baidu
 * map page when OS location is on and the geolocated city's country code is CN or HK, and the
 * Google map page otherwise. Destination info preselects the country of the repository's selected
 * destination when one is set. Every command except the map view tracks a button click before
 * acting.
 */
using LantaVo.Portable.Common;
using LantaVo.Portable.Discover.Services.Merchants;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Merchants;
using LantaVo.Portable.Models.Discover;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Storage;
using LantaVo.Portable.Utilities;

namespace LantaVo.Portable.Discover
{
    public class DiscoverMerchantDetailsPresentationViewModel : ViewModelBase
    {
        private readonly IPlatformService _platformServices;
        private readonly IDiscoverMerchantsRepository _discoverMerchantsRepository;
        private readonly IOnlineResourceRepository _onlineResourceRepository;
        private readonly IGeoLocationService _geoLocationService;

        /// <summary>
        /// Set only in OnInit. The contact and directions commands read its fields, so a merchant
        /// must have been selected before this page initialises.
        /// </summary>
        private DiscoverMerchant _currentMerchant;

        protected override string PageName
        {
            get { return TrackingStatics.ScreenName_DiscoverMerchantDetails; }
        }

        public DiscoverMerchant CurrentMerchant
        {
            get
            {
                return _currentMerchant;
            }

            set
            {
                _currentMerchant = value;
                RaisePropertyChanged("CurrentMerchant");
            }
        }


        /// <summary>
        /// The short names of the seven days, Monday to Sunday, in the current UI language.
        /// </summary>
        public string[] Days
        {
            get
            {
                // AbbreviatedDayNames starts with Sunday. Moving the first entry to the end turns
                // Sun, Mon, … Sat into Mon, … Sat, Sun.
                var names = System.Globalization.CultureInfo.CurrentUICulture.DateTimeFormat.AbbreviatedDayNames;
                return names.Skip(1).Concat(names.Take(1)).ToArray();
            }
        }

        public RelayCommand ViewOnMapCommand { get; private set; }
        public RelayCommand ContactMerchantCommand { get; private set; }
        public RelayCommand ShowDestinationInfoCommand { get; private set; }
        public RelayCommand ShowRefundCalculatorCommand { get; private set; }
        public RelayCommand GetMeThereCommand { get; private set; }

        public DiscoverMerchantDetailsPresentationViewModel(INavigationService navigationService, 
                                                            ITrackingService trackingService, 
                                                            IResourceService resourceService,
                                                            IGeoLocationService geoLocationService,
                                                            IPlatformService platformServices,
                                                            IDiscoverMerchantsRepository discoverMerchantsRepository,
                                                            IOnlineResourceRepository onlineResourceRepository)
            : base(navigationService, trackingService, resourceService)
        {
            _platformServices = platformServices;
            _discoverMerchantsRepository = discoverMerchantsRepository;
            _onlineResourceRepository = onlineResourceRepository;
            _geoLocationService = geoLocationService;

            ViewOnMapCommand = new RelayCommand(OnViewOnMap);
            ContactMerchantCommand = new RelayCommand(OnContactMerchant);
            ShowDestinationInfoCommand = new RelayCommand(OnShowDestinationInfo);
            ShowRefundCalculatorCommand = new RelayCommand(OnShowRefundCalculator);
            GetMeThereCommand = new RelayCommand(GetMeThere);
        }

        protected override void OnInit()
        {
            base.OnInit();

            // ShowPointDetails in the geo-fence landing view model stores this through
            // SetSelectedMerchant before navigating to DiscoverMerchantDetails.
            CurrentMerchant = _discoverMerchantsRepository.SelectedMerchant;
        }

        private void OnViewOnMap()
        {
            // The geolocated city is only looked at when OS location is enabled. With location
            // off, or with no city known yet, control falls through to the Google map page.
            if (_geoLocationService.IsOSGeoLocationEnabled())
            {
                var city = _geoLocationService.GeoCity;
                _geoLocationService.GetCarrierCountryCode();
                if (city != null)
                {
                    // mainland china and HK users
                    if (city.CountryCodeTwoLetter == "CN" || 
                        city.CountryCodeTwoLetter == "HK")
                    {
                        NavigationService.Navigate(NavigationTargets.DiscoverMerchantDetailsBaiduMap, false);
                        return;
                    }
                }
            }
            // Default map page for every case not caught above.
            NavigationService.Navigate(NavigationTargets.DiscoverMerchantDetailsGoogleMap, false);
        }

        private void OnContactMerchant()
        {
            TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_DiscoverMerchantDetails_Contact);
            // Dials the merchant's Phone field as stored in the model.
            _platformServices.CallPhoneNumber(_currentMerchant.Phone);
        }

        private void OnShowDestinationInfo()
        {
            TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_DiscoverMerchantDetails_ShowDestinationInfo);

            // Without a selected destination the page opens with whatever country code the online
            // resource repository already holds.
            if (_discoverMerchantsRepository.SelectedDestination != null)
            {
                _onlineResourceRepository.SetSelectedCountryCode(_discoverMerchantsRepository.SelectedDestination.CountryCode);
            }

            NavigationService.Navigate(NavigationTargets.MoreDestinationInfo, false);
        }

        private void OnShowRefundCalculator()
        {
            TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_DiscoverMerchantDetails_ShowRefundCalculator);
            NavigationService.Navigate(NavigationTargets.MoreRefundCalculator, false);
        }

        private void GetMeThere()
        {
            TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_DiscoverMerchantDetails_GetMeThere);
            // The directions string is latitude, a comma, longitude, then the name in brackets, so
            // latitude 48.1, longitude 11.5 and name "Shop" give "48.1,11.5(Shop)".
            _platformServices.OpenLocationDirections($"{CurrentMerchant.Latitude},{CurrentMerchant.Longitude}({CurrentMerchant.MerchantName})");
        }
    }
}
