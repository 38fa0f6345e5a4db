/*
 * Drives the screen where a traveller picks a city, an airport or their current location before
 * moving on to the list of customs and refund points. On init, recent destinations come from the
 * repository, and the full searchable list is fetched once and cached. Typed text is filtered
 * against that cache off the UI thread. Every choice is saved through the repository as the
 * selected destination before navigating to the point list. The nearby option may leave for the
 * permission screen and resume on the next init.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using LantaVo.Portable.Common;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Merchants;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.RefundTracker.Services.CustomsAndRefundPoint;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Utilities;

namespace LantaVo.Portable.RefundTracker
{
    public class RefundTrackerPointSearchPresentationViewModel : ViewModelBase
    {
        private readonly IGeoLocationService _geoLocationService;
        private readonly ICustomsAndRefundPointsService _customsAndRefundPointsService;
        private readonly ICustomsAndRefundPointsRepository _customsAndRefundPointsRepository;
        private readonly IDialogService _dialogService;
        private readonly IPlatformService _platformServices;
        /// <summary>
        /// Filled by DoGetData and read only by SearchPoint; it stays null until a fetch returns a
        /// non-null list, and searches run before then set SearchResult to null.
        /// </summary>
        private IList<CustomsAndRefundPointSearchResult> _allSearchableResults;
        /// <summary>
        /// Belongs to the latest search; each new call cancels the previous one, so a slower
        /// earlier filter cannot overwrite newer results.
        /// </summary>
        private CancellationTokenSource _searchCancellationTokenSource;
        private IList<CustomsAndRefundPointSearchResult> _searchResult;
        private IList<CustomsAndRefundPointSearchResult> _recentDestinations;
        /// <summary>
        /// True only between sending the user to the permission screen and the next
        /// UseNearbyLocation call, so OnInit resumes the nearby request instead of reloading data.
        /// </summary>
        private bool _justAskedForLocationPermission = false;

        protected override string PageName { get { return TrackingStatics.ScreenName_RefundTrackerPointSearch; } }
        public IList<CustomsAndRefundPointSearchResult> SearchResult
        {
            get => _searchResult;
            set
            {
                _searchResult = value;
                RaisePropertyChanged();
            }
        }

        public IList<CustomsAndRefundPointSearchResult> RecentDestinations
        {
            get => _recentDestinations;
            set
            {
                _recentDestinations = value;
                RaisePropertyChanged();
            }
        }

        public RelayCommand<CustomsAndRefundPointSearchResult> ShowPointsCommand { get; private set; }
        public RelayCommand UseNearbyLocationCommand { get; private set; }
        public RelayCommand<string> SearchPointCommand { get; private set; }

        public RefundTrackerPointSearchPresentationViewModel(
            INavigationService navigationService,
            ITrackingService trackingService,
            IResourceService resourceService,
            IGeoLocationService geoLocationService,
            ICustomsAndRefundPointsService customsAndRefundPointsService,
            ICustomsAndRefundPointsRepository customsAndRefundPointsRepository,
            IDialogService dialogService,
            IPlatformService platformServices,
            IDeeplinkService deeplinkService)
            : base(navigationService, trackingService, resourceService, deeplinkService)
        {
            this._geoLocationService = geoLocationService;
            this._customsAndRefundPointsService = customsAndRefundPointsService;
            this._customsAndRefundPointsRepository = customsAndRefundPointsRepository;
            _dialogService = dialogService;
            _platformServices = platformServices;
            ShowPointsCommand = new RelayCommand<CustomsAndRefundPointSearchResult>(ShowPointsForSelection);
            UseNearbyLocationCommand = new RelayCommand(UseNearbyLocation);
            SearchPointCommand = new RelayCommand<string>(SearchPoint);
        }

        /// <summary>
        /// Matching is a case-insensitive substring test on SearchSource, and Regex.Escape makes
        /// the typed text literal, so "par" matches "Paris" and "st." needs a real dot. A cancelled
        /// run throws OperationCanceledException, either from the token given to Task.Run or from
        /// the check inside, and it is swallowed below.
        /// </summary>
        private async void SearchPoint(string searchString)
        {
            try
            {
                _searchCancellationTokenSource?.Cancel();

                if (string.IsNullOrWhiteSpace(searchString))
                {
                    // SearchResult is left as it was; only a change of RecentDestinations is
                    // announced, so the view can show the recent list again.
                    RaisePropertyChanged(nameof(RecentDestinations));
                    return;
                }

                _searchCancellationTokenSource = new CancellationTokenSource();
                var token = _searchCancellationTokenSource.Token;

                await Task.Run(() =>
                {
                    token.ThrowIfCancellationRequested();

                    var searchResult = _allSearchableResults
                        ?.Where(p => Regex.IsMatch(
                            p.SearchSource,
                            Regex.Escape(searchString),
                            RegexOptions.IgnoreCase))
                        .ToList();

                    // The filter itself cannot be interrupted, so the token is checked again
                    // afterwards; a search superseded mid-filter drops its result.
                    if (!token.IsCancellationRequested)
                    {
                        SearchResult = searchResult;
                    }
                },
                token);
            }
            catch (OperationCanceledException)
            {
            }
        }

        /// <summary>
        /// Worked case: the first nearby tap without permission sets the flag and opens the
        /// permission screen. The next init calls UseNearbyLocation instead of DoGetData. It
        /// proceeds if permission is now Allowed; otherwise it only clears the flag, so the
        /// permission screen is not reopened in a loop.
        /// </summary>
        protected override void OnInit()
        {
            base.OnInit();

            if (_justAskedForLocationPermission)
            {
                UseNearbyLocation();
            }
            else
            {
                DoWorkAsync(DoGetData);
            }
        }

        /// <summary>
        /// Recent destinations are assigned before the await, so they can show while the city and
        /// airport list is loading; a null list keeps the earlier cache.
        /// </summary>
        private async Task DoGetData()
        {
            try
            {
                var recentDestinations = _customsAndRefundPointsRepository.GetRecentDestinations();
                RecentDestinations = recentDestinations;

                var allSearchableResults = await _customsAndRefundPointsService.GetCitiesAndAirportsAsync();

                if (allSearchableResults != null)
                {
                    _allSearchableResults = allSearchableResults;
                }
            }
            /* This deliberately catches everything*/
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Needs the permission state to be Allowed and the OS location both enabled and
        /// authorised. Without permission, the flag starts or ends the round trip; with OS location
        /// off, the settings prompt is shown.
        /// </summary>
        private async void UseNearbyLocation()
        {
            TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_RefundTrackerCustomsAndRefundPoints_Nearby);

            if (_geoLocationService.GetGeoLocationUserPermissionState() == GeoLocationUserPermissionState.Allowed)
            {
                _justAskedForLocationPermission = false;

                var deviceGpsStatus = _geoLocationService.IsOSGeoLocationEnabled();
                var deviceLocationStatus = _geoLocationService.IsOSGeoLocationAuthorized();

                if (deviceGpsStatus && deviceLocationStatus)
                {
                    try
                    {
                        // The fetched location is only checked for null; what is saved as the
                        // destination is a new CustomsAndRefundPointSearchResultNearby.
                        var nearbyLocationResult = await _geoLocationService.GetCurrentLocationAsync();

                        if (nearbyLocationResult != null)
                        {
                            ShowPointsForSelection(new CustomsAndRefundPointSearchResultNearby());
                        }
                        else
                        {
                            await _dialogService.ShowMessageBoxAsync(ResourceService.GetString("CommonErrorNoLocation"), ResourceService.GetString("CommonErrorTitle"));
                        }
                    }
                    catch (Exception e)
                    {
                        TrackingService.TrackException(e.Message, false, e);
                    }
                }
                else
                {
                    OnShowGoToSettings();
                }
            }
            else
            {
                // Second pass after returning without permission: clear the flag and stop.
                if (_justAskedForLocationPermission)
                {
                    _justAskedForLocationPermission = false;
                }
                else
                {
                    _justAskedForLocationPermission = true;
                    NavigationService.Navigate(NavigationTargets.LocationPermission);
                }
            }
        }

        /// <summary>
        /// The Cancel label is passed before the Settings label, and here a false result opens the
        /// device location settings.
        /// </summary>
        public async void OnShowGoToSettings()
        {
            var userDecision = await _dialogService.ShowMessageAsync(
                ResourceService.GetString("LocationPermissionSettingDisabledLabelMessage"),
                ResourceService.GetString("LocationPermissionSettingDisabledLabelTitle"),
                ResourceService.GetString("CommonLabelCancel"),
                ResourceService.GetString("ProfileHomeLabelSettings"));

            if (!userDecision)
            {
                _platformServices.OpenDeviceLocationSettings();
            }
        }

        /// <summary>
        /// Saved before navigating, since the selection reaches the point list only through the
        /// repository, not as a navigation argument.
        /// </summary>
        private void ShowPointsForSelection(CustomsAndRefundPointSearchResult cityOrAirport)
        {
            _customsAndRefundPointsRepository.SetAndSaveSelectedDestination(cityOrAirport);
            NavigationService.Navigate(NavigationTargets.RefundTrackerPointList);
        }

        /// <summary>
        /// Passes the state to the geolocation service, whose GetGeoLocationUserPermissionState is
        /// the value UseNearbyLocation checks.
        /// </summary>
        public void SetLocationPermission(GeoLocationUserPermissionState permissionState)
        {
            _geoLocationService.SetGeoLocationUserPermissionState(permissionState);
        }
    }
}
