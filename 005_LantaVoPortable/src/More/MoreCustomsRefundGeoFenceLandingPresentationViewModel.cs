/*
 * Shows the customs desks or refund points near a geofence that the app was opened for through a
 * deep link. On init the geofence id is read from the deep-link parameters and the geofence is
 * looked up. Its AppLink decides the page title and, later, which kind of point is listed. Loading
 * fetches all points, keeps those within the geofence's landing radius of its landing coordinates,
 * then orders the remaining points against the device location. A failure during loading is
 * tracked and leaves Points null. Retry runs the same load again, and choosing a point stores it
 * in the repository before navigating to its details.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using LantaVo.Portable.Common;
using LantaVo.Portable.GeoFences;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Merchants;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.RefundTracker.Services.CustomsAndRefundPoint;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Utilities;

namespace LantaVo.Portable.More
{
    public class MoreCustomsRefundGeoFenceLandingPresentationViewModel : ViewModelBase
    {
        private readonly IGeoLocationService _geoLocationService;
        private readonly IDialogService _dialogService;
        private IGeoFenceRepository _geoFenceRepository;
        private readonly ILocationDistanceCalculationService _locationDistanceCalculationService;
        private readonly ICustomsAndRefundPointsRepository _customsAndRefundPointsRepository;
        private readonly ICustomsAndRefundPointsService _customsAndRefundPointsService;

        /// <summary>
        /// Holds refund points and customs desks in one list, which the load then narrows and
        /// reorders by replacing it.
        /// </summary>
        private List<CustomsAndRefundPointBase> _allPointsMerged;
        private CustomsAndRefundPoints _customsAndRefundPoints;
        private GeoFenceInfo _currentGeoFence;
        private List<CustomsAndRefundPointBase> _points;
        private string _pageTitle;

        #region Properties

        protected override string PageName => TrackingStatics.ScreenName_MoreCustomsRefundGeoFenceLanding;

        public GeoFenceInfo CurrentGeoFence
        {
            get { return _currentGeoFence; }
            set
            {
                _currentGeoFence = value;
                RaisePropertyChanged(nameof(CurrentGeoFence));
            }
        }

        public List<CustomsAndRefundPointBase> Points
        {
            get { return _points; }
            set
            {
                _points = value;
                RaisePropertyChanged(nameof(Points));
            }
        }

        public string PageTitle
        {
            get { return _pageTitle; }
            set
            {
                _pageTitle = value;
                RaisePropertyChanged(nameof(PageTitle));
            }
        }

        public RelayCommand<CustomsAndRefundPointBase> ShowPointDetailsCommand { get; private set; }
        public RelayCommand RetryCommand { get; private set; }

        #endregion

        public MoreCustomsRefundGeoFenceLandingPresentationViewModel(
            INavigationService navigationService, ITrackingService trackingService, IResourceService resourceService, 
            IGeoLocationService geoLocationService, IDialogService dialogService, IGeoFenceRepository geoFenceRepository, 
            ILocationDistanceCalculationService locationDistanceCalculationService, ICustomsAndRefundPointsRepository customsAndRefundPointsRepository, 
            ICustomsAndRefundPointsService customsAndRefundPointsService, IDeeplinkService deeplinkService)
            : base(navigationService, trackingService, resourceService, deeplinkService)
        {
            _geoLocationService = geoLocationService;
            _dialogService = dialogService;
            _geoFenceRepository = geoFenceRepository;
            _locationDistanceCalculationService = locationDistanceCalculationService;
            _customsAndRefundPointsRepository = customsAndRefundPointsRepository;
            _customsAndRefundPointsService = customsAndRefundPointsService;
            ShowPointDetailsCommand = new RelayCommand<CustomsAndRefundPointBase>(ShowPointDetails);
            RetryCommand = new RelayCommand(Retry);
        }

        protected override async void OnInit()
        {
            base.OnInit();
            int geoFenceId;

            // All three checks must pass: the parameters exist, they contain "Id", and that value
            // parses as an int. For example, "42" gives 42, while "abc" or an absent key skips
            // loading and leaves Points unset.
            if (DeeplinkService.DeepLinkParameters != null && DeeplinkService.DeepLinkParameters.ContainsKey("Id") && Int32.TryParse(DeeplinkService.DeepLinkParameters["Id"], out geoFenceId))
            {
                var geoFenceInfo = _geoFenceRepository.GetGeoFenceInfo(geoFenceId);
                CurrentGeoFence = geoFenceInfo;
                if (CurrentGeoFence != null)
                {
                    // An AppLink that contains "refund" in any letter case selects the refund
                    // title, and anything else gets the customs title. The load repeats the same
                    // test to pick which point type is listed.
                    PageTitle = Regex.IsMatch(CurrentGeoFence.AppLink, "refund", RegexOptions.IgnoreCase) ? ResourceService.GetString("MoreCustomsRefundGeoFenceLandingTitleRefund") : ResourceService.GetString("MoreCustomsRefundGeoFenceLandingTitleCustoms");
                    await DoWorkAsync(LoadCustomsAndRefundPointsForGeoFence);
                }
            }

        }

        private async Task LoadCustomsAndRefundPointsForGeoFence()
        {
            try
            {
                _customsAndRefundPoints = await _customsAndRefundPointsService.GetCustomsAndRefundPointsAsync();
                if (_customsAndRefundPoints != null)
                {
                    // Refund points come first and customs desks after them; the distance passes
                    // below reorder this list.
                    _allPointsMerged = new List<CustomsAndRefundPointBase>(_customsAndRefundPoints.RefundPoints);
                    _allPointsMerged.AddRange(new List<CustomsAndRefundPointBase>(_customsAndRefundPoints.CustomsDesks));
                }

                var currentLocation = await _geoLocationService.GetCurrentLocationAsync();

                // Without a device location, the radius filter and both reorderings are skipped,
                // and the whole merged list goes on to the type filter.
                if (currentLocation != null && _customsAndRefundPoints != null)
                {
                    // The landing coordinates are formatted with the invariant culture, so 48.1
                    // stays "48.1" and does not become "48,1" on devices that use a comma as the
                    // decimal separator.
                    var geoLocation = new GeoLocation()
                    {
                        Latitude = CurrentGeoFence.LandingPageLatitude.Value.ToString(System.Globalization.CultureInfo.InvariantCulture),
                        Longitude = CurrentGeoFence.LandingPageLongitude.Value.ToString(System.Globalization.CultureInfo.InvariantCulture)
                    };

                    var merchantDistancesFromLocation = _allPointsMerged.OfType<IGeoLocation>().ToList();
                    // The list's own count is passed for both numeric arguments, so the whole set
                    // is handed to the service.
                    var orderdGeoLocations = await _locationDistanceCalculationService.GetClosestsGeoLocationsAsync(geoLocation, merchantDistancesFromLocation, merchantDistancesFromLocation.Count, merchantDistancesFromLocation.Count);

                    // Keeps points whose DistanceToOwnLocation is at most LandingPageRadius and
                    // drops points with no distance. For example, with a radius of 500, a point at
                    // 480 stays and one at 520 goes.
                    _allPointsMerged = orderdGeoLocations.Cast<CustomsAndRefundPointBase>().Where(p => p.DistanceToOwnLocation <= CurrentGeoFence.LandingPageRadius && p.DistanceToOwnLocation.HasValue).ToList();

                    merchantDistancesFromLocation = _allPointsMerged.OfType<IGeoLocation>().ToList();
                    // The second pass measures from the device's current location, so which points
                    // are listed follows the geofence while their order follows the user.
                    orderdGeoLocations = await _locationDistanceCalculationService.GetClosestsGeoLocationsAsync(currentLocation, merchantDistancesFromLocation, merchantDistancesFromLocation.Count, merchantDistancesFromLocation.Count);
                    _allPointsMerged = orderdGeoLocations.Cast<CustomsAndRefundPointBase>().ToList();
                }


                // Uses the same AppLink test as the title: customs desks for links without
                // "refund", refund points otherwise.
                if (!Regex.IsMatch(CurrentGeoFence.AppLink, "refund", RegexOptions.IgnoreCase))
                {
                    Points = _allPointsMerged.Where(p => p is CustomsDesk).ToList();
                }
                else
                {
                    Points = _allPointsMerged.Where(p => p is RefundPoint).ToList();
                }
            }
            catch (Exception e)
            {
                TrackingService.TrackException(
                    string.Format("Error getting Merchant Data for GeoFence: {0}", CurrentGeoFence.LocationName),
                    false, e);
                // After a failure the view gets null, not an empty list.
                Points = null;
            }
        }

        private async void Retry()
        {
            // Needs the geofence found in OnInit; without it there is nothing to reload.
            if (CurrentGeoFence != null)
            {
                await DoWorkAsync(LoadCustomsAndRefundPointsForGeoFence);
            }
        }


        private void ShowPointDetails(CustomsAndRefundPointBase point)
        {
            TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick,
                TrackingStatics.Parameter_MoreCustomsRefundGeoFenceLanding_ShowDetails);

            // The selection is passed to the details page through the repository, so it must be
            // set before navigating.
            _customsAndRefundPointsRepository.SetSelectedPoint(point);
            NavigationService.Navigate(NavigationTargets.RefundTrackerPointDetails);
        }



    }
}
