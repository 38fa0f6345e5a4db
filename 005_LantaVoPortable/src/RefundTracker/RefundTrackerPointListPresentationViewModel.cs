/*
 * Loads customs desks and refund points, merges them into one list, can reorder that list by
 * distance from the device and narrow it to the device's country, then publishes a filtered subset
 * through Points for binding. OnInit drives the load: it reads the chosen destination from the
 * shared repository, fetches the points, sorts and narrows them, and calls ApplyFilter.
 * ApplyFilter is shared by init and SetFilter and always rebuilds Points from the merged list. The
 * commands move to the map, filter, search and details screens, and the details screen gets its
 * point through the repository.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LantaVo.Portable.Common;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Merchants;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.Onboarding;
using LantaVo.Portable.RefundTracker.Services.CustomsAndRefundPoint;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Utilities;

namespace LantaVo.Portable.RefundTracker
{
    public class RefundTrackerPointListPresentationViewModel : ViewModelBase
    {
        private readonly IGeoLocationService _geoLocationService;
        private readonly ILocationDistanceCalculationService _locationDistanceCalculationService;
        private readonly ICustomsAndRefundPointsService _customsAndRefundPointsService;
        private readonly ICustomsAndRefundPointsRepository _customsAndRefundPointsRepository;
        private CustomsAndRefundPoints _customsAndRefundPoints;
        /// <summary>
        /// Holds refund points followed by customs desks, possibly reordered by distance and
        /// narrowed by country in OnInit; ApplyFilter always reads from here and never from Points,
        /// so switching filters cannot lose points.
        /// </summary>
        private List<CustomsAndRefundPointBase> _allPointsMerged = new List<CustomsAndRefundPointBase>();
        private readonly IDialogService _dialogService;
        private readonly IPlatformService _platformServices;
        private IList<CustomsAndRefundPointBase> _points;
        private CustomsAndRefundPointSearchResult _selectedDestination;
        /// <summary>
        /// Default filter; OnInit and Reset both return to it.
        /// </summary>
        private CustomsAndRefundPointsFilter _activeFilter = CustomsAndRefundPointsFilter.CustomsDesk;
        private bool _showFilterView;

        protected override string PageName => TrackingStatics.ScreenName_RefundTrackerPointList;

        public IList<CustomsAndRefundPointBase> Points
        {
            get { return _points; }
            set
            {
                _points = value;
                RaisePropertyChanged(nameof(Points));
            }
        }

        public CustomsAndRefundPointSearchResult SelectedDestination
        {
            get { return _selectedDestination; }
            set
            {
                _selectedDestination = value;
                RaisePropertyChanged(nameof(SelectedDestination));
            }
        }

        public CustomsAndRefundPointsFilter ActiveFilter
        {
            get { return _activeFilter; }
            set
            {
                _activeFilter = value;
                RaisePropertyChanged(nameof(ActiveFilter));
            }
        }

        public bool ShowFilterView
        {
            get { return _showFilterView; }
            set
            {
                _showFilterView = value;
                RaisePropertyChanged(nameof(ShowFilterView));
            }
        }

        public RelayCommand<CustomsAndRefundPointBase> ShowPointDetailsCommand { get; private set; }
        public RelayCommand ShowMapCommand { get; private set; }
        public RelayCommand ShowPointSearchCommand { get; private set; }
        public RelayCommand ShowFilterCommand { get; private set; }
        public RelayCommand<CustomsAndRefundPointsFilter> SetFilterCommand { get; private set; }
        public RelayCommand ResetCommand { get; private set; }
        public RelayCommand<CustomsAndRefundPointBase> GetMeThereCommand { get; private set; }

        /// <summary>
        /// Commands are bound to private handlers here; the services are stored without null
        /// checks.
        /// </summary>
        public RefundTrackerPointListPresentationViewModel(INavigationService navigationService, ITrackingService trackingService, IResourceService resourceService, IGeoLocationService geoLocationService, ILocationDistanceCalculationService locationDistanceCalculationService, ICustomsAndRefundPointsService customsAndRefundPointsService, ICustomsAndRefundPointsRepository customsAndRefundPointsRepository, IDialogService dialogService, IPlatformService platformServices) : base(navigationService, trackingService, resourceService)
        {
            _geoLocationService = geoLocationService;
            _locationDistanceCalculationService = locationDistanceCalculationService;
            _customsAndRefundPointsService = customsAndRefundPointsService;
            _customsAndRefundPointsRepository = customsAndRefundPointsRepository;

            ShowPointDetailsCommand = new RelayCommand<CustomsAndRefundPointBase>(ShowPointDetails);
            ShowPointSearchCommand = new RelayCommand(ShowPointSearch);
            ShowFilterCommand = new RelayCommand(ShowFilter);
            SetFilterCommand = new RelayCommand<CustomsAndRefundPointsFilter>(SetFilter);
            ShowMapCommand = new RelayCommand(ShowMap);
            ResetCommand = new RelayCommand(Reset);
            GetMeThereCommand = new RelayCommand<CustomsAndRefundPointBase>(GetMeThere);
            _dialogService = dialogService;
            _platformServices = platformServices;
        }

        private void GetMeThere(CustomsAndRefundPointBase currentPoint)
        {
           // Builds a "latitude,longitude(label)" string for the platform's directions feature;
           // with a null point every part is empty, giving ",()".
           _platformServices.OpenLocationDirections($"{currentPoint?.Latitude},{currentPoint?.Longitude}({currentPoint?.AirportLocation})");
        }

        private void Reset()
        {
            ActiveFilter = CustomsAndRefundPointsFilter.CustomsDesk;
            // Points stays null until the next ApplyFilter call rebuilds it.
            Points = null;
        }

        private void ShowMap()
        {
            TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_RefundTrackerCustomsAndRefundPoints_ShowMap, "");

            // The Baidu map is chosen only when OS location is enabled and the located city's
            // country is CN or HK; in every other case, including an unknown city, the default map
            // opens.
            if (_geoLocationService.IsOSGeoLocationEnabled())
            {
                City geoCity = _geoLocationService.GeoCity;
                _geoLocationService.GetCarrierCountryCode();

                if (geoCity != null && (geoCity.CountryCodeTwoLetter == "CN" || geoCity.CountryCodeTwoLetter == "HK"))
                {
                    // This branch returns before TrackScreen, so only the default map screen is
                    // tracked here.
                    NavigationService.Navigate(NavigationTargets.RefundTrackerPointMapBaidu, false);
                    return;
                }
            }

            NavigationService.Navigate(NavigationTargets.RefundTrackerPointMap, false);
            TrackingService.TrackScreen(TrackingStatics.ScreenName_RefundTrackerPointMap);
        }

        private void SetFilter(CustomsAndRefundPointsFilter selectedFilter)
        {
            // Picking the filter that is already active does nothing; the backing field is written
            // directly so Points is rebuilt before the ActiveFilter change is announced.
            if (ActiveFilter != selectedFilter)
            {
                _activeFilter = selectedFilter;
                ApplyFilter(selectedFilter);
                RaisePropertyChanged(nameof(ActiveFilter));
            }
        }

        /// <summary>
        /// Builds Points in two stages: first by point type, then by destination. For example, with
        /// 120 merged points, filter All and a nearby destination, Points gets the first 50, which
        /// are the nearest when OnInit could sort by distance.
        /// </summary>
        private void ApplyFilter(CustomsAndRefundPointsFilter selectedFilter)
        {
            IList<CustomsAndRefundPointBase> filteredPoints = null;

            switch (selectedFilter)
            {
                case CustomsAndRefundPointsFilter.All:
                    // All removes nulls explicitly; the other two cases drop them anyway because a
                    // type test on null is false.
                    filteredPoints = _allPointsMerged?.Where(p => p != null).ToList();
                    break;
                case CustomsAndRefundPointsFilter.CustomsDesk:
                    filteredPoints = _allPointsMerged?.Where(p => p is CustomsDesk).ToList();
                    break;
                case CustomsAndRefundPointsFilter.RefundPoint:
                    filteredPoints = _allPointsMerged?.Where(p => p is RefundPoint).ToList();
                    break;
                default:
                    // An unknown enum value throws; inside OnInit this is caught and tracked.
                    throw new ArgumentOutOfRangeException(nameof(selectedFilter), selectedFilter, null);
            }

            // A nearby search keeps the first 50 in list order; a destination without an airport
            // code matches on city, otherwise on airport code, both compared case-insensitively in
            // the current culture.
            if (SelectedDestination is CustomsAndRefundPointSearchResultNearby)
                Points = filteredPoints?.Take(50).ToList();
            else if (String.IsNullOrWhiteSpace(SelectedDestination?.AirportCode))
                Points = filteredPoints?.Where(p => p.City.Equals(SelectedDestination.City, StringComparison.CurrentCultureIgnoreCase)).ToList();
            else
                Points = filteredPoints?.Where(p => p.AirportCode?.Equals(SelectedDestination.AirportCode, StringComparison.CurrentCultureIgnoreCase) == true).ToList();
        }

        private void ShowFilter()
        {
            TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_RefundTrackerCustomsAndRefundPoints_ShowFilter, "");
            NavigationService.Navigate(NavigationTargets.RefundTrackerPointListFilter, false);
            TrackingService.TrackScreen(TrackingStatics.ScreenName_RefundTrackerPointListFilter);
        }

        /// <summary>
        /// async void, so nothing awaits it; every exception is handled in the catch below and
        /// FinishWork runs in finally.
        /// </summary>
        protected override async void OnInit()
        {
            try
            {
                base.OnInit();

                // When ShowFilterView is true the current filter is kept; otherwise each init
                // starts again from CustomsDesk.
                if (ShowFilterView == false)
                {
                    ActiveFilter = CustomsAndRefundPointsFilter.CustomsDesk;
                }
                
                // Paired with FinishWork in the finally block.
                StartWork(false);


                // The destination is read from the shared repository rather than passed in, so it
                // must be stored there before this screen initializes.
                SelectedDestination = _customsAndRefundPointsRepository.SelectedDestination;

                _customsAndRefundPoints = await _customsAndRefundPointsService.GetCustomsAndRefundPointsAsync();

                if (_customsAndRefundPoints != null)
                {
                    // Refund points come first and customs desks second; this order is what the
                    // list shows when no distance sort happens.
                    _allPointsMerged = new List<CustomsAndRefundPointBase>(_customsAndRefundPoints.RefundPoints);
                    _allPointsMerged.AddRange(new List<CustomsAndRefundPointBase>(_customsAndRefundPoints.CustomsDesks));
                }

                // Sorting by distance needs both the user's permission and OS location to be on.
                if (_geoLocationService.GetGeoLocationUserPermissionState() == GeoLocationUserPermissionState.Allowed && _geoLocationService.IsOSGeoLocationEnabled())
                {
                    GeoLocation geoLocation = await _geoLocationService.GetCurrentLocationAsync();

                    if (geoLocation != null)
                    {
                        List<IGeoLocation> customsOrRefundOnlyPointCollection = _allPointsMerged.OfType<IGeoLocation>().ToList();
                        // Both numeric arguments are set to the collection's size.
                        IList<IGeoLocation> merchantsSortedByDistance = await _locationDistanceCalculationService.GetClosestsGeoLocationsAsync(geoLocation, customsOrRefundOnlyPointCollection, customsOrRefundOnlyPointCollection.Count, customsOrRefundOnlyPointCollection.Count);

                        // Each returned item is cast back to CustomsAndRefundPointBase; an item of
                        // another type would throw InvalidCastException, which the catch handles.
                        _allPointsMerged = merchantsSortedByDistance.Cast<CustomsAndRefundPointBase>().ToList();
                    }

                    string currentCountryCode = _geoLocationService.GeoCity?.CountryCodeTwoLetter;
                    // Country narrowing applies only to nearby searches and only when the located
                    // city is known.
                    if (currentCountryCode != null && SelectedDestination is CustomsAndRefundPointSearchResultNearby)
                    {
                        // The two-letter code is looked up in SupportedCountries; an unmapped code
                        // becomes "", which matches only points whose CountryCode is empty. Both
                        // sides are lowercased before comparing.
                        currentCountryCode = SupportedCountries.CountryCode2LetterMapping.TryGetValueOrDefault(currentCountryCode, "").ToLower();

                        _allPointsMerged = _allPointsMerged.Where(p => p.CountryCode?.ToLower() == currentCountryCode).ToList();

                        // When nothing is left in the country, ApplyFilter still runs so Points is
                        // an empty list rather than stale data, then a message is shown;
                        // FinishWork also runs again in finally.
                        if (!_allPointsMerged.Any())
                        {
                            ApplyFilter(ActiveFilter);

                            await _dialogService.ShowMessageBoxAsync(ResourceService.GetString("RefundTrackerPointListDialogMessage"), ResourceService.GetString("CommonErrorTitle"));
                            FinishWork(false);
                            return;
                        }
                    }
                }

                // Normal path: filter the sorted or unsorted merged list for the destination.
                ApplyFilter(ActiveFilter);

                // Falls back to refund points when the current result has no customs desk. For
                // example, with filter CustomsDesk and a destination that has only refund points,
                // Points is empty, so the filter switches to RefundPoint and Points is rebuilt.
                if (!_points.Any(p => p is CustomsDesk))
                {
                    ActiveFilter = CustomsAndRefundPointsFilter.RefundPoint;
                    ApplyFilter(ActiveFilter);
                }
            }
            catch (Exception ex)
            {
                // Errors are reported to tracking and not rethrown, so the screen stays with
                // whatever Points held.
                TrackingService.TrackException(ex.Message, false, ex);
            }
            finally
            {
                FinishWork(false);
            }
        }

        private void ShowPointSearch()
        {
            // Leaving and then resetting means that coming back to this view model starts from the
            // default filter with an empty list.
            NavigationService.GoBack();
            Reset();
        }

        private void ShowPointDetails(CustomsAndRefundPointBase customsOrRefundPoint)
        {
            TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_RefundTrackerCustomsAndRefundPoints_ShowDetails, "");
            // The details screen reads the point from the repository, so it has to be stored
            // before navigating.
            _customsAndRefundPointsRepository.SetSelectedPoint(customsOrRefundPoint);

            NavigationService.Navigate(NavigationTargets.RefundTrackerPointDetails, false);
        }       
    }
}
