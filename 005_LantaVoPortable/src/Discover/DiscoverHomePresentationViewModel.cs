/*
 * Drives the discover home screen. On init it reads the current traveller from the cache and
 * builds a shuffled list of sixteen top-city labels from resources. When the Magnolia client is
 * present, it also loads top destinations as carousel cards in the background. CurrentCity,
 * IsMobileValidationEnabled and ValidHomeCards are recomputed on each read from the geolocation
 * service's city and the cached app settings. The commands navigate to city search, destination
 * info, refunds, the calculator, a home card or a pending deeplink. The shorter constructor leaves
 * the cache, client and online resource repository null, so OnInit skips the carousel and those
 * properties fall back to null, false or empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using LantaVo.Portable.Api.Magnolia;
using LantaVo.Portable.Common;
using LantaVo.Portable.Merchants;
using LantaVo.Portable.Models.Dto;
using LantaVo.Portable.Storage;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Onboarding;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Utilities;
using Microsoft.Maui.Devices;

namespace LantaVo.Portable.Discover
{
    public class DiscoverHomePresentationViewModel : LocationViewModel
    {
        /// <summary>
        /// Number of top-city labels read from resources; their keys are numbered 1 to 16.
        /// </summary>
        public const int COUNT_OF_TOP_CITIES = 16;

        private readonly ITravellerCache _travellerCache;
        private readonly IDeeplinkService _deeplinkService;

        private readonly ILocalCache _localCache;
        private readonly IMagnoliaApiClient _magnoliaApiClient;
        private readonly IOnlineResourceRepository _onlineResourceRepository;

        private Traveller _currentTraveller;
        /// <summary>
        /// Holds the labels from InitTopCities, in shuffled order once the setter has run.
        /// </summary>
        private IList<string> _topCities;
        private IEnumerable<CarouselCardItem> _topDestinations;

        protected override string PageName
        {
            get { return TrackingStatics.ScreenName_DiscoverHome; }
        }

        public Traveller CurrentTraveller
        {
            get
            {
                return _currentTraveller;
            }

            set
            {
                _currentTraveller = value;
                RaisePropertyChanged("CurrentTraveller");
            }
        }

        public IList<string> TopCities
        {
            get
            {
                return _topCities;
            }

            set
            {
                _topCities = value;
                RaisePropertyChanged("TopCities");
            }
        }

        /// <summary>
        /// The city the device is in, or null while it is not known.
        /// </summary>
        public City CurrentCity => GeolocationService?.GeoCity;

        /// <summary>
        /// Refunding in the app is offered in the countries the app settings list for mobile
        /// validation.
        /// </summary>
        public bool IsMobileValidationEnabled
            => CurrentCity?.CountryCodeTwoLetter is { } countryCode
               && _localCache?.AppSettings?.MobileValidation?.ActiveCountries?.Contains(countryCode, StringComparer.OrdinalIgnoreCase) == true;

        /// <summary>
        /// The home cards of the app settings for the current country, by name as the cards list them, and for this
        /// platform.
        /// </summary>
        public IEnumerable<HomeCard> ValidHomeCards
            => _localCache?.AppSettings?.HomeCards?.FilterByCountry(CurrentCity?.Country).FilterByPlatform(DeviceInfo.Current.Platform.ToString())
               ?? Enumerable.Empty<HomeCard>();

        /// <summary>
        /// Null until LoadTopDestinationsAsync completes. It stays null when the client is absent
        /// or returns no destinations.
        /// </summary>
        public IEnumerable<CarouselCardItem> TopDestinations
        {
            get { return _topDestinations; }
            set
            {
                _topDestinations = value;
                RaisePropertyChanged(nameof(TopDestinations));
            }
        }

        public RelayCommand<HomeCard> ShowHomeCardCommand { get; private set; }
        public RelayCommand ShowMobileValidationCommand { get; private set; }

        public RelayCommand ShowCitySearchCommand { get; private set; }
        public RelayCommand ShowDestinationInfoCommand { get; private set; }
        public RelayCommand ShowCustomsAndRefundsCommand { get; private set; }
        public RelayCommand ShowRefundCalculatorCommand { get; private set; }
        public RelayCommand DeeplinkNavigationCommand { get; private set; }

        /// <summary>
        /// Sets only the traveller cache and deeplink service, and passes no dialog, geolocation or
        /// platform service to the base. _localCache, _magnoliaApiClient and
        /// _onlineResourceRepository stay null.
        /// </summary>
        public DiscoverHomePresentationViewModel(INavigationService navigationService, 
                                                    ITrackingService trackingService, 
                                                    IResourceService resourceService, 
                                                    ITravellerCache travellerCache,
                                                    IDeeplinkService deeplinkService)
            : base(navigationService, trackingService, resourceService)
        {
            _travellerCache = travellerCache;
            _deeplinkService = deeplinkService;

            ShowCitySearchCommand = new RelayCommand(ShowCitySearch);
            ShowDestinationInfoCommand = new RelayCommand(ShowDestinationInfo);
            ShowCustomsAndRefundsCommand = new RelayCommand(ShowCustomsAndRefunds);
            ShowRefundCalculatorCommand = new RelayCommand(ShowRefundCalculator);
            DeeplinkNavigationCommand = new RelayCommand(OnDeeplinkNavigation);
            ShowHomeCardCommand = new RelayCommand<HomeCard>(ShowHomeCard);
            ShowMobileValidationCommand = new RelayCommand(ShowMobileValidation);
        }

        /// <summary>
        /// Full constructor; an instance built with it also loads the top-destination carousel in
        /// OnInit.
        /// </summary>
        public DiscoverHomePresentationViewModel(INavigationService navigationService,
                                                    ITrackingService trackingService,
                                                    IResourceService resourceService,
                                                    ITravellerCache travellerCache,
                                                    IDeeplinkService deeplinkService,
                                                    IDialogService dialogService,
                                                    IGeolocationService geolocationService,
                                                    IPlatformService platformService,
                                                    ILocalCache localCache,
                                                    IMagnoliaApiClient magnoliaApiClient,
                                                    IOnlineResourceRepository onlineResourceRepository)
            : base(navigationService, trackingService, resourceService, dialogService, geolocationService, platformService)
        {
            _travellerCache = travellerCache;
            _deeplinkService = deeplinkService;
            _localCache = localCache;
            _magnoliaApiClient = magnoliaApiClient;
            _onlineResourceRepository = onlineResourceRepository;

            ShowCitySearchCommand = new RelayCommand(ShowCitySearch);
            ShowDestinationInfoCommand = new RelayCommand(ShowDestinationInfo);
            ShowCustomsAndRefundsCommand = new RelayCommand(ShowCustomsAndRefunds);
            ShowRefundCalculatorCommand = new RelayCommand(ShowRefundCalculator);
            DeeplinkNavigationCommand = new RelayCommand(OnDeeplinkNavigation);
            ShowHomeCardCommand = new RelayCommand<HomeCard>(ShowHomeCard);
            ShowMobileValidationCommand = new RelayCommand(ShowMobileValidation);
        }

        protected override void OnInit()
        {
            base.OnInit();

            CurrentTraveller = _travellerCache.Retrieve();
            InitTopCities();
            // The carousel needs the Magnolia client, which only the longer constructor sets.
            if (_magnoliaApiClient != null)
            {
                // Started without awaiting, so OnInit returns before the cards are set and the
                // screen shows without them at first.
                LoadTopDestinationsAsync().Forget();
            }
        }

        /// <summary>
        /// Each top destination becomes a carousel card that opens the destination info.
        /// </summary>
        private async Task LoadTopDestinationsAsync()
        {
            // Destinations are requested in the current UI language code.
            var destinations = await _magnoliaApiClient.GetTopDestinations(ResourceService.CurrentLanguageCode);
            // The subtitle joins Vat and MinimalPurchaseAmount with " | ", skipping blank parts.
            // For example "19%" and "50" give "19% | 50", "19%" and "" give "19%", and two blanks
            // give an empty string. Each card's action captures its own destination's CountryKey.
            // A null list leaves TopDestinations null.
            TopDestinations = destinations?.Select(destination => new CarouselCardItem(
                destination.Image,
                destination.Title,
                string.Join(" | ", new[] { destination.Vat, destination.MinimalPurchaseAmount }.Where(part => !string.IsNullOrWhiteSpace(part))),
                () => ShowDestinationInfo(destination.CountryKey))).ToList();
        }

        /// <summary>
        /// A top destination's card shows the destination info of its country (keyed by two letters).
        /// </summary>
        private void ShowDestinationInfo(string countryKey)
        {
            // The card's key is translated through SupportedCountries.CountryCode2LetterMapping,
            // with "" given as the default for keys the map lacks.
            _onlineResourceRepository.SetSelectedCountryCode(SupportedCountries.CountryCode2LetterMapping.TryGetValueOrDefault(countryKey, ""));
            // Opens the same page as the parameterless overload, but with the country preselected
            // and no click event tracked.
            NavigationService.Navigate(NavigationTargets.MoreDestinationInfo, false);
        }

        private void ShowHomeCard(HomeCard homeCard)
        {
            // The home card is handed to the info page as the navigation parameter.
            NavigationService.Navigate(AppPages.HomeCardInfo, homeCard);
        }

        private void ShowMobileValidation()
        {
            NavigationService.Navigate(AppPages.RefundValidationValidationInfo);
        }

        private void ShowRefundCalculator()
        {
            TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_DiscoverHome_ShowRefundCalculator);
            NavigationService.Navigate(NavigationTargets.MoreRefundCalculator, false);
        }

        private void ShowCustomsAndRefunds()
        {
            TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_DiscoverHome_ShowCustomsAndRefunds);
            NavigationService.Navigate(NavigationTargets.RefundTrackerPointSearch, false);
        }

        private void ShowDestinationInfo()
        {
            TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_DiscoverHome_ShowDestinationInfo);
            NavigationService.Navigate(NavigationTargets.MoreDestinationInfo, false);
        }

        private void ShowCitySearch()
        {
            TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_DiscoverHome_ShowCitySearch);
            NavigationService.Navigate(NavigationTargets.DiscoverCitySearch, false);
        }

        /// <summary>
        /// Pressing this when no deeplink is pending only tracks the click. With one pending, the
        /// trigger-source event is sent after ProceedToDeeplink, with both strings lower-cased, so
        /// source "Push" and link "App/Refunds" are tracked as "push" and "app/refunds".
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
                    TrackingService.TrackEvent(triggerSource.ToLowerInvariant(), deeplink.ToLowerInvariant(), TrackingStatics.Category_DeepLinking);
                }
            }
        }

        /// <summary>
        /// Builds keys DiscoverHomeLabelTopCity1 to DiscoverHomeLabelTopCity16 because i starts at
        /// 0.
        /// </summary>
        private void InitTopCities()
        {
            // The field is filled directly, and only the shuffled copy goes through the TopCities
            // setter, so bindings are notified once. Ordering by a fresh Guid per element gives a
            // new order on every init.
            _topCities = new List<string>(COUNT_OF_TOP_CITIES);
            for (int i = 0; i < COUNT_OF_TOP_CITIES; i++)
            {
                _topCities.Add(ResourceService.GetString($"DiscoverHomeLabelTopCity{i + 1}"));
            }

            // pseudo random sort
            TopCities = _topCities.OrderBy(x => Guid.NewGuid()).ToList();
        }
    }
}
