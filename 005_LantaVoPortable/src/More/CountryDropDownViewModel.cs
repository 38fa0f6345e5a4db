/*
 * Loads the destination country list from an online resource service and decides which country is
 * selected first, for pages that offer a country dropdown. OnInit reads the traveller from the
 * cache once, then runs the country load through the base class's DoWorkAsync. The load tries
 * three sources in turn: the country code stored in the resource repository, then a location-based
 * suggestion from GetCountryToSelect, then the first country in the list, with the list opened.
 * Setting SelectedCountry also rebuilds Title. A null or empty country list shows a network error
 * and navigates back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using LantaVo.Portable.Api;
using LantaVo.Portable.Common;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Onboarding;
using LantaVo.Portable.Merchants;
using LantaVo.Portable.Models.More;
using LantaVo.Portable.More.Services.CurrencyConversion;
using LantaVo.Portable.RefundCalculator;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Storage;
using LantaVo.Portable.Utilities;
using LantaVo.Portable.Statics;

namespace LantaVo.Portable.More
{
    /// <summary>
    /// Base for the destination info and refund calculator view models, which read
    /// PossibleCountries, SelectedCountry and CurrentTraveller after the load has finished.
    /// </summary>
    public class CountryDropDownViewModel : ViewModelBase
    {
        private readonly IGeoLocationService _geoLocationService;
        private readonly IOnlineResourceService _onlineResourceService;
        private readonly IOnlineResourceRepository _onlineResourceRepository;
        private readonly IResourceService _resourceService;
        private readonly ITravellerCache _travellerCache;
        private readonly IDialogService _dialogService;

        /// <summary>
        /// Assigned only by GetAndInitializeCountriesInfo, so it stays null until the online load
        /// returns; GetCountryToSelect and derived view models search it.
        /// </summary>
        private IList<DestinationInfo> _possibleCountries;
        private DestinationInfo _selectedCountry;
        private string _title;
        private Traveller _currentTraveller;
        private bool _shouldShowList;
        public IList<DestinationInfo> PossibleCountries
        {
            get { return _possibleCountries; }
            set
            {
                _possibleCountries = value;
                RaisePropertyChanged("PossibleCountries");
            }
        }

        public DestinationInfo SelectedCountry
        {
            get { return _selectedCountry; }
            set
            {
                _selectedCountry = value;
                // Title is written before SelectedCountry is raised, so a listener reacting to
                // SelectedCountry already sees the matching title. The resource string is a format
                // with one slot for the country name, and a null selection gives an empty title.
                Title = value != null
                    ? string.Format(ResourceService.GetString("MoreDestinationInfoLabelTitle"), value.Country)
                    : string.Empty;
                RaisePropertyChanged("SelectedCountry");
            }
        }

        public string Title
        {
            get { return _title; }
            set
            {
                _title = value;
                RaisePropertyChanged("Title");
            }
        }

        public Traveller CurrentTraveller
        {
            get { return _currentTraveller; }
            // OnInit writes the backing field directly, so no change notification is raised for
            // the traveller.
            private set { _currentTraveller = value; }
        }

        /// <summary>
        /// Set to true only in the fallback where neither a stored code nor a location-based
        /// suggestion produced a country; nothing in this class sets it back to false.
        /// </summary>
        public bool ShouldShowList
        {
            get { return _shouldShowList; }
            set
            {
                _shouldShowList = value;
                RaisePropertyChanged("ShouldShowList");
            }

        }

        public RelayCommand<DestinationInfo> SelectCountryCommand { get; private set; }

        public CountryDropDownViewModel(INavigationService navigationService,
            ITrackingService trackingService,
            IResourceService resourceService,
            IGeoLocationService geoLocationService,
            IOnlineResourceService onlineResourceService,
            IOnlineResourceRepository onlineResourceRepository,
            ITravellerCache travellerCache,
            IDialogService dialogService)
            : base(navigationService, trackingService, resourceService)
        {
            _resourceService = resourceService;
            _geoLocationService = geoLocationService;
            _onlineResourceService = onlineResourceService;
            _onlineResourceRepository = onlineResourceRepository;
            _travellerCache = travellerCache;
            _dialogService = dialogService;
            SelectCountryCommand = new RelayCommand<DestinationInfo>(SelectCountry);
        }

        private void SelectCountry(DestinationInfo selectedCountry)
        {
            SelectedCountry = selectedCountry;
        }

        protected override async void OnInit()
        {
            base.OnInit();

            // The traveller is read from the cache only when it is not already set, so a later
            // OnInit keeps the first one.
            if (_currentTraveller == null)
            {
                _currentTraveller = _travellerCache.Retrieve();
            }

            await DoWorkAsync(GetAndInitializeCountriesInfo);
        }

        private async Task GetAndInitializeCountriesInfo()
        {
            PossibleCountries = await _onlineResourceService.GetCountriesAsync();

            // A null or empty result is handled as a network failure. The error dialog call is
            // awaited before GoBackCommand runs, so navigation back follows the dialog.
            if (PossibleCountries != null && PossibleCountries.HasItems())
            {
                var previousSelectedCountry = _onlineResourceRepository.SelectedCountryCode;
                // A stored code takes precedence over location. It is matched exactly and
                // case-sensitively on CountryCode, and a stored code that matches nothing falls
                // back to the first country without opening the list.
                if (!string.IsNullOrEmpty(previousSelectedCountry))
                {
                    var cachedCountry =
                        PossibleCountries.FirstOrDefault(
                            c =>
                                c.CountryCode == previousSelectedCountry);

                    SelectedCountry = cachedCountry ?? PossibleCountries.FirstOrDefault();
                }
                else
                {
                    DestinationInfo selectedCountry = null;
                    // Any exception from the location lookup is tracked and then treated like "no
                    // suggestion", so the page still ends up with a selection.
                    try
                    {
                        selectedCountry = GetCountryToSelect();
                    }
                    catch (Exception e)
                    {
                        TrackingService.TrackException(e.ToString(), false, e);
                    }

                    if (selectedCountry != null)
                    {
                        SelectedCountry = selectedCountry;
                    }
                    else
                    {
                        // Fallback: the first country is shown, and ShouldShowList is raised so
                        // the list is presented for an explicit choice.
                        SelectedCountry = PossibleCountries.FirstOrDefault();
                        ShouldShowList = true;
                    }
                }
            }
            else
            {
                await _dialogService.ShowErrorAsync(ResourceService.GetString("CommonErrorNetworkError"),
                    ResourceService.GetString("CommonErrorTitle"),
                    ResourceService.GetString("CommonLabelOk"));
                this.GoBackCommand.Execute(null);
            }
        }

        /// <summary>
        /// Suggests the country the device is in, but only when it differs from the traveller's
        /// home country. It needs OS location enabled, a known GeoCity and a traveller with a
        /// residence code; otherwise it returns null. All code comparisons are case-insensitive.
        /// Example: city code "fr" with residence "GB" finds two different entries and returns
        /// France. Residence "FR" lands on the same entry, so the result is null, and the caller
        /// selects the first country and shows the list.
        /// </summary>
        protected DestinationInfo GetCountryToSelect()
        {
            if (_geoLocationService.IsOSGeoLocationEnabled())
            {
                var city = _geoLocationService.GeoCity;
                var carrierCountryCode = _geoLocationService.GetCarrierCountryCode();
                if (PossibleCountries != null && city != null)
                {
                    var cityCountry =
                        PossibleCountries.FirstOrDefault(
                            c =>
                                c.CountryCodeA2.ToLowerInvariant() == city.CountryCodeTwoLetter.ToLowerInvariant());

                    DestinationInfo residenceCountry = null;

                    if (_currentTraveller != null && !string.IsNullOrEmpty(_currentTraveller.CountryOfResidenceCode))
                    {
                        residenceCountry =
                            PossibleCountries.FirstOrDefault(
                                c =>
                                    c.CountryCode.ToLowerInvariant() ==
                                    _currentTraveller?.CountryOfResidenceCode.ToLowerInvariant());

                        // The carrier's country code is used only when the traveller has a
                        // residence code that matches no listed country. It is never consulted
                        // when the traveller has no residence code.
                        if (residenceCountry == null && !carrierCountryCode.IsNullOrEmpty())
                        {
                            residenceCountry =
                                PossibleCountries.FirstOrDefault(
                                    c => c.CountryCode.ToLowerInvariant() == carrierCountryCode.ToLowerInvariant());
                        }


                        if (cityCountry != null && residenceCountry != null && cityCountry != residenceCountry)
                        {
                            return cityCountry;
                        }
                    }
                }
            }

            return null;
        }
    }
}
