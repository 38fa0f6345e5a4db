/*
 * Opens a landing page for a geo-fence named by a deeplink. OnInit reads the "Id" deeplink
 * parameter, looks the fence up in the geo-fence repository and, if it finds one, loads merchants
 * near the fence's landing-page point. Retry repeats that load for the same fence. Choosing a
 * merchant stores it in the merchant repository and navigates to the merchant details page. A
 * failed load is tracked and leaves Merchants null.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using LantaVo.Portable.Common;
using LantaVo.Portable.Discover.Services.Merchants;
using LantaVo.Portable.GeoFences;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Models.Discover;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Utilities;

namespace LantaVo.Portable.Discover
{
    public class DiscoverMerchantGeoFenceLandingPresentationViewModel : ViewModelBase
    {
        private readonly IGeoFenceRepository _geoFenceRepository;
        private readonly IDiscoverMerchantsRepository _merchantRepository;
        private readonly IDiscoverSalesForceMerchantService _merchantService;
        private readonly IDeeplinkService _deeplinkService;

        /// <summary>
        /// Stays null when the deeplink has no usable id or the repository finds no fence. Retry
        /// then does nothing.
        /// </summary>
        private GeoFenceInfo _currentGeoFence;
        private IList<DiscoverMerchant> _merchants;

        protected override string PageName
        {
            get { return TrackingStatics.ScreenName_DiscoverMerchantGeoFenceLanding; }
        }

        public GeoFenceInfo CurrentGeoFence
        {
            get
            {
                return _currentGeoFence;
            }

            set
            {
                _currentGeoFence = value;
                RaisePropertyChanged("CurrentGeoFence");
            }
        }

        public IList<DiscoverMerchant> Merchants
        {
            get
            {
                return _merchants;
            }

            set
            {
                _merchants = value;
                RaisePropertyChanged("Merchants");
            }
        }

        public RelayCommand<DiscoverMerchant> ShowPointDetailsCommand { get; private set; }
        public RelayCommand RetryCommand { get; private set; }

        public DiscoverMerchantGeoFenceLandingPresentationViewModel(INavigationService navigationService, 
                                                                    ITrackingService trackingService, 
                                                                    IResourceService resourceService,
                                                                    IDialogService dialogService,
                                                                    IGeoFenceRepository geoFenceRepository,
                                                                    IDiscoverMerchantsRepository merchantRepository,
                                                                    IDiscoverSalesForceMerchantService merchantService,
                                                                    IDeeplinkService deeplinkService)
            : base(navigationService, trackingService, resourceService, dialogService)
        {
            _geoFenceRepository = geoFenceRepository;
            _merchantRepository = merchantRepository;
            _merchantService = merchantService;
            _deeplinkService = deeplinkService;

            ShowPointDetailsCommand = new RelayCommand<DiscoverMerchant>(ShowPointDetails);
            RetryCommand = new RelayCommand(Retry);
        }

        protected override async void OnInit()
        {
            base.OnInit();

            int id;
            // All three checks must pass: parameters exist, they hold "Id", and its value parses
            // as an int. "12" passes; "12a" or a missing key leaves the page with no fence and no
            // merchants.
            if (_deeplinkService.DeepLinkParameters != null && 
                _deeplinkService.DeepLinkParameters.ContainsKey("Id") &&
                int.TryParse(_deeplinkService.DeepLinkParameters["Id"], out id))
            {
                var geoFenceInfo = _geoFenceRepository.GetGeoFenceInfo(id);
                CurrentGeoFence = geoFenceInfo;

                if (CurrentGeoFence != null)
                {
                    await DoWorkAsync(LoadMerchantsForGeoFence, null, true);
                }
            }
        }

        private async Task LoadMerchantsForGeoFence()
        {
            try
            {
                // Coordinates are written with the invariant culture, so 48.5 becomes "48.5" even
                // under a culture that writes "48,5". The radius is converted to double only when
                // the fence has one, and is null otherwise. A fence lacking a landing latitude or
                // longitude makes .Value throw, which the catch below handles.
                var result = await _merchantService.GetNearbyMerchantsAsync(new DiscoverCityNearby
                {
                    Latitude = CurrentGeoFence.LandingPageLatitude.Value.ToString(System.Globalization.CultureInfo.InvariantCulture),
                    Longitude = CurrentGeoFence.LandingPageLongitude.Value.ToString(System.Globalization.CultureInfo.InvariantCulture),
                    Radius = CurrentGeoFence.LandingPageRadius.HasValue ? Convert.ToDouble(CurrentGeoFence.LandingPageRadius.Value) : (double?)null
                });

                // A null response sets Merchants to null rather than leaving the previous list.
                Merchants = result?.Merchants;
            }
            catch (Exception e)
            {
                // The fence's LocationName goes into the tracked message so the failing fence can
                // be identified.
                TrackingService.TrackException($"Error getting Merchant Data for GeoFence: {CurrentGeoFence.LocationName}", false, e);
                Merchants = null;
            }
        }

        /// <summary>
        /// Reloads for the fence already chosen in OnInit; the deeplink is not read again.
        /// </summary>
        private async void Retry()
        {
            if (CurrentGeoFence != null)
            {
                await DoWorkAsync(LoadMerchantsForGeoFence, null, true);
            }
        }

        private void ShowPointDetails(DiscoverMerchant merchant)
        {
            TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_DiscoverMerchantsList_ShowDetails);
            // Stores the merchant before navigating, so the details page can read it as
            // SelectedMerchant in its OnInit.
            _merchantRepository.SetSelectedMerchant(merchant);
            NavigationService.Navigate(NavigationTargets.DiscoverMerchantDetails, false);
        }
    }
}
