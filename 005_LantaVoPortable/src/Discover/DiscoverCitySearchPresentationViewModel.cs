/*
 * Lets the user pick a destination city for the merchant list, either by typing a search or by
 * using the device location. On init it loads the recent destinations and the full city list.
 * SearchPoint filters that cached list on a pool thread, cancelling the previous filter each time
 * the text changes. Choosing a city, or a nearby pseudo-city built from the current position,
 * stores it as the selected destination in the merchant repository and navigates to the merchant
 * list. When location permission is missing, _justAskedForLocationPermission makes the OnInit that
 * follows the permission page resume the nearby request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using LantaVo.Portable.Common;
using LantaVo.Portable.Discover.Services.Merchants;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Merchants;
using LantaVo.Portable.Models.Discover;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Utilities;

namespace LantaVo.Portable.Discover
{
    public class DiscoverCitySearchPresentationViewModel : ViewModelBase
    {
        private readonly IGeoLocationService _geoLocationService;

        private readonly IDiscoverMerchantsRepository _merchantRepository;
        private readonly IDiscoverMerchantService _merchantService;
        private readonly IPlatformService _platformServices;
        private readonly ILocationDistanceCalculationService _locationDistanceCalculationService;

        /// <summary>
        /// Full city list from the merchant service, filled by DoGetData. It stays null until a
        /// call returns a list, and while it is null SearchPoint returns at once.
        /// </summary>
        private IList<DiscoverCity> _allSearchableResults;

        /// <summary>
        /// Source for the filter now running. It is replaced on each non-empty search, so an
        /// earlier, slower filter can be cancelled before it overwrites a newer result.
        /// </summary>
        private CancellationTokenSource _searchCancellationTokenSource;

        private IList<DiscoverCity> _searchResult;
        private IList<DiscoverCity> _recentDestinations;

        /// <summary>
        /// Set just before navigating to the permission page, so the next OnInit calls
        /// UseNearbyLocation instead of loading data. That next pass clears it whether or not
        /// permission was granted.
        /// </summary>
        private bool _justAskedForLocationPermission;

        protected override string PageName
        {
            get { return TrackingStatics.ScreenName_DiscoverCitySearch; }
        }

        public IList<DiscoverCity> SearchResult
        {
            get
            {
                return _searchResult;
            }

            set
            {
                _searchResult = value;
                RaisePropertyChanged("SearchResult");
            }
        }

        public IList<DiscoverCity> RecentDestinations
        {
            get
            {
                return _recentDestinations;
            }

            set
            {
                _recentDestinations = value;
                RaisePropertyChanged("RecentDestinations");
            }
        }

        public RelayCommand<DiscoverCity> ShowPointsCommand { get; private set; }

        public RelayCommand UseNearbyLocationCommand { get; private set; }

        public RelayCommand<string> SearchPointCommand { get; private set; }

        public DiscoverCitySearchPresentationViewModel(IGeoLocationService geoLocationService, 
                                                        IDiscoverMerchantsRepository merchantRepository, 
                                                        IDiscoverMerchantService merchantService,
                                                        IPlatformService platformServices,
                                                        IDialogService dialogService,
                                                        ILocationDistanceCalculationService locationDistanceCalculationService,
                                                        INavigationService navigationService, 
                                                        ITrackingService trackingService, 
                                                        IResourceService resourceService)
            : base(navigationService, trackingService, resourceService, dialogService)
        {
            _geoLocationService = geoLocationService;
            _merchantRepository = merchantRepository;
            _merchantService = merchantService;
            _platformServices = platformServices;
            _locationDistanceCalculationService = locationDistanceCalculationService;

            ShowPointsCommand = new RelayCommand<DiscoverCity>(ShowPointsForSelection);
            UseNearbyLocationCommand = new RelayCommand(UseNearbyLocation);
            SearchPointCommand = new RelayCommand<string>(SearchPoint);
        }

        /// <summary>
        /// Keeps the cached cities whose SearchSource contains the typed text, ignoring case. For
        /// example "par" matches a SearchSource holding "Paris" or "PARMA". The text is escaped, so
        /// characters such as "." or "(" match literally instead of acting as pattern syntax.
        /// </summary>
        private async void SearchPoint(string searchString)
        {
            try
            {
                if (_allSearchableResults == null)
                {
                    return;
                }

                // cancel search for previous input immediately, if there was one
                _searchCancellationTokenSource?.Cancel();

                // Empty or whitespace input leaves SearchResult as it was and only raises
                // RecentDestinations again. The filter for the previous input has already been
                // cancelled above.
                if (string.IsNullOrWhiteSpace(searchString))
                {
                    RaisePropertyChanged("RecentDestinations");
                    return;
                }

                _searchCancellationTokenSource = new CancellationTokenSource();
                var token = _searchCancellationTokenSource.Token;

                // Passing the token lets Task.Run skip a filter cancelled before it starts; the
                // TaskCanceledException that then comes from the await is swallowed below.
                await Task.Run(() =>
                {
                    var results = _allSearchableResults.Where(p => p.SearchSource != null && Regex.IsMatch(p.SearchSource, Regex.Escape(searchString), RegexOptions.IgnoreCase)).ToList();
                    // Checked after filtering, so a search cancelled while it ran never publishes
                    // its outdated list.
                    if (!token.IsCancellationRequested)
                    {
                        SearchResult = results;
                    }
                }, token);
            }
            catch (TaskCanceledException)
            {
            }
        }

        /// <summary>
        /// Runs either the resumed nearby-location flow or the data load, never both in one call.
        /// </summary>
        protected override void OnInit()
        {
            base.OnInit();

            if (_justAskedForLocationPermission)
            {
                UseNearbyLocation();
                return;
            }

            // Not awaited, so OnInit returns before the cities arrive; until then SearchPoint
            // returns early.
            DoWorkAsync(DoGetData, null, false);
        }

        private async Task DoGetData()
        {
            try
            {
                // Read before the network call, so recent destinations still show when the city
                // request throws.
                RecentDestinations = _merchantRepository.GetRecentDestinations();

                var result = await _merchantService.GetCitiesAsync();
                // A null result keeps any list loaded earlier, and exceptions are suppressed
                // below, so a failed refresh does not empty the search source.
                if (result != null)
                {
                    _allSearchableResults = result;
                }
            }
            catch (Exception)
            {
                // suppress
            }
        }

        /// <summary>
        /// Branches on the stored permission state. If allowed, it checks the OS settings and
        /// fetches the position. If the user has just come back from the permission page without
        /// allowing, it only resets the flag. Otherwise it sends the user to the permission page.
        /// </summary>
        private async void UseNearbyLocation()
        {
            TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_DiscoverCitySearch_Nearby);

            if (_geoLocationService.GetGeoLocationUserPermissionState() == GeoLocationUserPermissionState.Allowed)
            {
                _justAskedForLocationPermission = false;

                // Both the OS-wide location switch and the app's OS authorization must be on;
                // otherwise the user is offered the device settings.
                if (_geoLocationService.IsOSGeoLocationEnabled()
                    && _geoLocationService.IsOSGeoLocationAuthorized())
                {
                    try
                    {
                        var location = await _geoLocationService.GetCurrentLocationAsync();
                        if (location != null)
                        {
                            // The position is wrapped as a DiscoverCityNearby, so it goes through
                            // the same selection path as a city picked from the list.
                            ShowPointsForSelection(new DiscoverCityNearby
                            {
                                Latitude = location.Latitude,
                                Longitude = location.Longitude
                            });
                        }
                        else
                        {
                            await DialogService.ShowMessageBoxAsync(ResourceService.GetString("CommonErrorNoLocation"),
                                ResourceService.GetString("CommonErrorTitle"));
                        }
                    }
                    catch (Exception e)
                    {
                        // The exception is tracked before the generic error dialog is shown.
                        TrackingService.TrackException(e.ToString(), false, e);
                        await DialogService.ShowErrorAsync(ResourceService.GetString("CommonErrorUnexpected"),
                            ResourceService.GetString("CommonErrorTitle"),
                            ResourceService.GetString("CommonLabelOk"));
                    }
                }
                else
                {
                    OnShowGoToSettings();
                }
            }
            else if (_justAskedForLocationPermission)
            {
                // Permission is still not allowed after the permission page. Clearing the flag
                // without navigating keeps the user from being sent back to that page in a loop.
                _justAskedForLocationPermission = false;
            }
            else
            {
                // Set before navigating, so the OnInit that follows the permission page resumes
                // this flow.
                _justAskedForLocationPermission = true;
                NavigationService.Navigate(NavigationTargets.LocationPermission, false);
            }
        }

        /// <summary>
        /// The device location settings open only when the dialog returns false; the buttons are
        /// passed as the cancel label and then the settings label.
        /// </summary>
        public async void OnShowGoToSettings()
        {
            if (!(await DialogService.ShowMessageAsync(ResourceService.GetString("LocationPermissionSettingDisabledLabelMessage"),
                                                        ResourceService.GetString("LocationPermissionSettingDisabledLabelTitle"),
                                                        ResourceService.GetString("CommonLabelCancel"),
                                                        ResourceService.GetString("ProfileHomeLabelSettings"))))
            {
                _platformServices.OpenDeviceLocationSettings();
            }
        }

        private void ShowPointsForSelection(DiscoverCity city)
        {
            // The chosen city is stored before navigation, so the merchant list is opened with the
            // selection already in place.
            _merchantRepository.SetSelectedDestination(city);
            NavigationService.Navigate(NavigationTargets.DiscoverMerchantList, false);

            //show updated recent results
            RecentDestinations = _merchantRepository.GetRecentDestinations();
        }

        /// <summary>
        /// Hands the state to the geo-location service. UseNearbyLocation picks its branch from
        /// that service's GetGeoLocationUserPermissionState.
        /// </summary>
        public void SetLocationPermission(GeoLocationUserPermissionState permissionState)
        {
            _geoLocationService.SetGeoLocationUserPermissionState(permissionState);
        }
    }
}
