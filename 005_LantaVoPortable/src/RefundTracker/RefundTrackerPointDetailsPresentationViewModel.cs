/*
 * Backs the detail screen of one customs or refund point. OnInit takes the point selected in the
 * repository as CurrentPoint. From it, GetMeThere builds a coordinate string for the platform's
 * directions, and ViewOnMap picks which map page to open. The Baidu map page is used only when OS
 * geolocation is on and the located city's two-letter country code is CN or HK. Every other case
 * opens the default map page.
 */
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.Merchants;
using LantaVo.Portable.RefundTracker.Services;
using LantaVo.Portable.RefundTracker.Services.CustomsAndRefundPoint;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Utilities;
using LantaVo.Portable.Statics;

namespace LantaVo.Portable.RefundTracker
{
	public class RefundTrackerPointDetailsPresentationViewModel : RefundTrackerPresentationViewModelBase
	{
		#region Constructor
		private readonly ICustomsAndRefundPointsRepository _customsAndRefundPointsRepository;
		private readonly IPlatformService _platformServices;
		private readonly IGeoLocationService _geoLocationService;
		public RefundTrackerPointDetailsPresentationViewModel(INavigationService navigationService, ITrackingService trackingService, IResourceService resourceService, IGeoLocationService geoLocationService, IDialogService dialogService, IMarsService marsService, ICustomsAndRefundPointsRepository customsAndRefundPointsRepository, IPlatformService platformServices) : base(navigationService, trackingService, resourceService, dialogService, marsService)
		{
			_customsAndRefundPointsRepository = customsAndRefundPointsRepository;
			_platformServices = platformServices;
			_geoLocationService = geoLocationService;
			GetMeThereCommand = new RelayCommand(GetMeThere);
			ViewOnMapCommand = new RelayCommand(ViewOnMap);
		}
		#endregion

		#region Properties
		protected override string PageName
		{
			get
			{
				return TrackingStatics.ScreenName_RefundTrackerPointDetails;
			}
		}

		private CustomsAndRefundPointBase _currentPoint;
		public CustomsAndRefundPointBase CurrentPoint
		{
			get
			{
				return _currentPoint;
			}
			set
			{
				_currentPoint = value;
				RaisePropertyChanged("CurrentPoint");
			}
		}
		#endregion

		#region Commands
		public RelayCommand GetMeThereCommand { get; private set; }
		public RelayCommand ViewOnMapCommand { get; private set; }
		#endregion

		#region Functions
		protected override void OnInit()
		{
			base.OnInit();

			// May be null when the repository has no selection, and GetMeThere dereferences it
			// without a check.
			CurrentPoint = _customsAndRefundPointsRepository.SelectedPoint;
		}

		private void GetMeThere()
		{
			 // Builds "latitude,longitude(location)", for example 48.1, 11.5 and "Terminal 2" give
			 // "48.1,11.5(Terminal 2)".
			 _platformServices.OpenLocationDirections(string.Format("{0},{1}({2})", CurrentPoint.Latitude, CurrentPoint.Longitude,CurrentPoint.AirportLocation));
}

		/// <summary>
		/// Chooses the map page from the device's location rather than from the point's own
		/// location.
		/// </summary>
		private void ViewOnMap()
		{
			if (_geoLocationService.IsOSGeoLocationEnabled())
			{
				var currentCity = _geoLocationService.GeoCity;
				string carrierCountry = _geoLocationService.GetCarrierCountryCode();
				// A null GeoCity, meaning no located city, falls through to the default map page.
				if (currentCity != null &&
					(currentCity.CountryCodeTwoLetter == "CN" || currentCity.CountryCodeTwoLetter == "HK"))
				{
					NavigationService.Navigate(NavigationTargets.RefundTrackerPointDetailsMapBaidu, false);
				}
				else
				{
					NavigationService.Navigate(NavigationTargets.RefundTrackerPointDetailsMap, false);
				}
			}
			else
			{
				// With OS geolocation turned off the city is never read, and the default map page
				// opens.
				NavigationService.Navigate(NavigationTargets.RefundTrackerPointDetailsMap, false);
			}
		}
		#endregion
	}
}
