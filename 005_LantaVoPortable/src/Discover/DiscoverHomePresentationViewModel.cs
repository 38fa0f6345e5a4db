using System;
using System.Collections.Generic;
using System.Linq;
using LantaVo.Portable.Common;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Onboarding;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Utilities;

namespace LantaVo.Portable.Discover
{
    /// <summary>
    /// View model for the discover home screen: traveller info, a shuffled set of top cities and
    /// shortcuts to search, refund and destination screens.
    /// </summary>
    public class DiscoverHomePresentationViewModel : ViewModelBase
    {
        /// <summary>
        /// Must match the number of DiscoverHomeLabelTopCity resources, which are numbered from 1
        /// to this value.
        /// </summary>
        public const int COUNT_OF_TOP_CITIES = 16;

        private readonly ITravellerCache _travellerCache;
        private readonly IDeeplinkService _deeplinkService;

        private Traveller _currentTraveller;
        private IList<string> _topCities;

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

        public RelayCommand ShowCitySearchCommand { get; private set; }
        public RelayCommand ShowDestinationInfoCommand { get; private set; }
        public RelayCommand ShowCustomsAndRefundsCommand { get; private set; }
        public RelayCommand ShowRefundCalculatorCommand { get; private set; }
        public RelayCommand DeeplinkNavigationCommand { get; private set; }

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
        }

        protected override void OnInit()
        {
            base.OnInit();

            CurrentTraveller = _travellerCache.Retrieve();
            InitTopCities();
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
        /// Nothing happens without a pending deeplink. The trigger source is tracked only when
        /// present, and both values are lower-cased so tracking does not split by case.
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
        /// Writes the field directly while filling it, then assigns the property once, so bindings
        /// get one notification with the final order.
        /// </summary>
        private void InitTopCities()
        {
            _topCities = new List<string>(COUNT_OF_TOP_CITIES);
            for (int i = 0; i < COUNT_OF_TOP_CITIES; i++)
            {
                // Resource keys run from 1, e.g. i = 0 reads DiscoverHomeLabelTopCity1 and i = 15
                // reads DiscoverHomeLabelTopCity16.
                _topCities.Add(ResourceService.GetString($"DiscoverHomeLabelTopCity{i + 1}"));
            }

            // pseudo random sort
            TopCities = _topCities.OrderBy(x => Guid.NewGuid()).ToList();
        }
    }
}
