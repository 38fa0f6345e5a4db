using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using LantaVo.Portable.Common;
using LantaVo.Portable.Merchants;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Utilities;

namespace LantaVo.Portable.Discover
{
    /// <summary>
    /// Backs the merchant list page: loads the stores for the selected destination once in OnInit,
    /// then derives the visible Merchants list from _allMerchants by search term and category
    /// filter without calling the service again.
    /// </summary>
    public class DiscoverMerchantListPresentationViewModel : ViewModelBase
    {
        #region nonFields

        #region properties

        #region public properties

        protected override string PageName
        {
            get { return TrackingStatics.ScreenName_DiscoverMerchantList; }
        }

        public IList<Models.Discover.DiscoverMerchant> Merchants
        {
            get { return _merchants; }
            set
            {
                _merchants = value;
                RaisePropertyChanged(nameof(Merchants));
            }
        }

        public Models.Discover.DiscoverCity SelectedCity
        {
            get { return _selectedCity; }
            set
            {
                _selectedCity = value;
                RaisePropertyChanged(nameof(SelectedCity));
            }
        }

        public string ActiveFilter
        {
            get { return _activeFilter; }
            set
            {
                _activeFilter = value;
                RaisePropertyChanged(nameof(ActiveFilter));
            }
        }

        public string CurrentSearchTerm
        {
            get { return _currentSearchTerm; }
            set
            {
                _currentSearchTerm = value;
                RaisePropertyChanged(nameof(CurrentSearchTerm));
            }
        }

        public string[] FilterCategories
        {
            get { return _possibleFilters; }
            set
            {
                _possibleFilters = value;
                RaisePropertyChanged(nameof(FilterCategories));
            }
        }

        public bool HideMapButton
        {
            get
            {
                // Only a known current city can block the map; with geolocation off or no city
                // resolved, the map button is always shown.
                if (_geoLocationService.IsOSGeoLocationEnabled() && _geoLocationService.GeoCity != null)
                {
                    // The country code is upper-cased before the lookup because the blocked list
                    // holds upper-case codes only; a null code gives no match, so the button stays
                    // visible.
                    return _blockedMapCountries.Contains(_geoLocationService.GeoCity.CountryCodeTwoLetter?.ToUpper());
                }
                else
                {
                    return false;
                }
            }
        }

        public bool MapLoaded
        {
            get { return _mapLoaded; }
            set
            {
                _mapLoaded = value;
                // True ends the busy state; false starts it again, so the view sets this back to
                // true once the map has loaded.
                if (value == true)
                {
                    FinishWork();
                }
                else
                {
                    StartWork();
                    // Not awaited, so the delay does not hold back this setter.
                    SmallDelay();
                }
            }
        }

        #endregion

        #endregion

        #region commands

        #region public commands

        public RelayCommand<Models.Discover.DiscoverMerchant> ShowPointDetailsCommand { get; private set; }

        public RelayCommand ShowMapCommand { get; private set; }

        public RelayCommand ShowPointSearchCommand { get; private set; }

        public RelayCommand ShowFilterCommand { get; private set; }

        public RelayCommand<string> SearchMerchantsCommand { get; private set; }

        public RelayCommand<string> SetFilterCommand { get; private set; }

        public RelayCommand CancelRunningRequestsCommand { get; private set; }

        public RelayCommand<Models.Discover.DiscoverMerchant> GetMeThereCommand { get; private set; }

        #endregion

        #endregion

        #endregion

        #region field

        #region private fields

        readonly IGeoLocationService _geoLocationService;

        /// <summary>
        /// Country codes, in upper case, where the map button is hidden.
        /// </summary>
        readonly List<string> _blockedMapCountries = new List<string>() { "CN", "HK" };

        readonly Services.Merchants.IDiscoverMerchantsRepository _merchantRepository;

        readonly Services.Merchants.IDiscoverSalesForceMerchantService _merchantService;

        readonly Utilities.ILocationDistanceCalculationService _locationDistanceCalculationService;

        readonly Utilities.IPlatformService _platformServices;

        readonly Interfaces.IDialogService _dialogService;

        /// <summary>
        /// Replaced on every search; only the newest search may write its result into Merchants.
        /// </summary>
        System.Threading.CancellationTokenSource _searchCancellationTokenSource;

        /// <summary>
        /// Full unfiltered merchant list: those with a distance first, then those without. Searches
        /// always read from this list and never change it.
        /// </summary>
        List<Models.Discover.DiscoverMerchant> _allMerchants = new List<Models.Discover.DiscoverMerchant>();

        IList<Models.Discover.DiscoverMerchant> _merchants;

        Models.Discover.DiscoverCity _selectedCity;

        string _activeFilter;

        string _currentSearchTerm;

        string[] _possibleFilters;

        bool _mapLoaded;

        #endregion

        #endregion

        #region ctor

        public DiscoverMerchantListPresentationViewModel(Interfaces.INavigationService navigationService, Legacy.ITrackingService trackingService, Resources.IResourceService resourceService, IGeoLocationService geoLocationService, Services.Merchants.IDiscoverMerchantsRepository merchantRepository, Services.Merchants.IDiscoverSalesForceMerchantService merchantService, Utilities.ILocationDistanceCalculationService locationDistanceCalculationService, Utilities.IPlatformService platformServices, Interfaces.IDialogService dialogService)
            : base(navigationService, trackingService, resourceService)
        {
            _geoLocationService = geoLocationService;

            _merchantRepository = merchantRepository;
            _merchantService = merchantService;
            _locationDistanceCalculationService = locationDistanceCalculationService;
            _platformServices = platformServices;
            _dialogService = dialogService;

            ShowPointDetailsCommand = new RelayCommand<Models.Discover.DiscoverMerchant>(ShowPointDetails);
            ShowPointSearchCommand = new RelayCommand(ShowPointSearch);
            ShowFilterCommand = new RelayCommand(ShowFilter);
            SetFilterCommand = new RelayCommand<string>(SetFilter);
            ShowMapCommand = new RelayCommand(ShowMap);
            SearchMerchantsCommand = new RelayCommand<string>(SearchMerchants);
            GetMeThereCommand = new RelayCommand<Models.Discover.DiscoverMerchant>(GetMeThere);
            CancelRunningRequestsCommand = new RelayCommand(CancelRunningRequests);

            // Starts the filter as an empty string, so the first search shows the full list.
            ResetFilter();
        }

        #endregion

        #region methods

        /// <summary>
        /// Cancels the running requests.
        /// </summary>
        void CancelRunningRequests()
        {
            _merchantService.CancelRunningRequests();
        }

        /// <summary>
        /// Gets me there.
        /// </summary>
        /// <param name="CurrentMerchant">Current merchant.</param>
        void GetMeThere(Models.Discover.DiscoverMerchant CurrentMerchant)
        {
            TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_DiscoverMerchantMap_GetMeThere);
            // The destination is sent as "lat,lon(name)", for example "48.1,11.5(Shop)". With a
            // null merchant every part turns into an empty string and the result is ",()".
            _platformServices.OpenLocationDirections($"{CurrentMerchant?.Latitude},{CurrentMerchant?.Longitude}({CurrentMerchant?.MerchantName})");
        }

        /// <summary>
        /// Searches the merchants.
        /// </summary>
        /// <param name="searchTerm">Search term.</param>
        async void SearchMerchants(string searchTerm)
        {
            // _allMerchants starts as an empty list and is only replaced by a new list, so in the
            // shown code this guard never returns.
            if (_allMerchants == null) { return; }

            CurrentSearchTerm = searchTerm;
            // Continues on the captured context, so the property updates in the search raise their
            // notifications on the UI thread.
            await SearchMerchants(searchTerm, _activeFilter).ConfigureAwait(true);
        }

        /// <summary>
        /// Searches the merchants.
        /// </summary>
        /// <returns>The merchants.</returns>
        /// <param name="searchTerm">Search term.</param>
        /// <param name="selectedFilter">Selected filter.</param>
        async Task SearchMerchants(string searchTerm, string selectedFilter)
        {
            try
            {
                // If there is already a running search, cancel it before we start a new one
                _searchCancellationTokenSource?.Cancel();
                // Create a new token
                _searchCancellationTokenSource = new System.Threading.CancellationTokenSource();
                // The token is captured here, so a later search that replaces the field still
                // cancels this one through it.
                var token = _searchCancellationTokenSource.Token;

                IList<Models.Discover.DiscoverMerchant> merchantSearchResult = null;
                // If both - search term and filter are empty - just show the full list
                if (searchTerm.IsNullOrEmpty() && selectedFilter.IsNullOrEmpty())
                {
                    // The shared list itself is assigned, not a copy.
                    merchantSearchResult = _allMerchants;
                }
                else
                {
                    // If not - start a task to filter the list
                    await Task.Run(() =>
                    {
                        IList<Models.Discover.DiscoverMerchant> searchResult = null;
                        // If novigation was cancelled, dont do anything
                        if (token.IsCancellationRequested) { return; };

                        // If only the searchterm is set, just get the merchant that match the search term
                        if (!searchTerm.IsNullOrEmpty())
                        {
                            // The term is escaped, so characters such as "." or "+" are matched as
                            // plain text. The match is a case-insensitive substring test on
                            // SearchSource.
                            searchResult = _allMerchants.Where(p => System.Text.RegularExpressions.Regex.IsMatch(p.SearchSource, System.Text.RegularExpressions.Regex.Escape(searchTerm), System.Text.RegularExpressions.RegexOptions.IgnoreCase)).ToList();
                        }

                        // If ther is a selcted filter, get that source and filter that source
                        if (!selectedFilter.IsNullOrEmpty())
                        {
                            // The filter narrows the search result if there is one, otherwise the
                            // full list, so term and filter combine as AND.
                            searchResult = ApplyFilter(selectedFilter, searchResult ?? _allMerchants);
                        }

                        // If novigation was cancelled, dont do anything
                        if (token.IsCancellationRequested) { return; };

                        // If all good, put it into the selected property
                        merchantSearchResult = searchResult;
                    }, token);
                }

                // A search that a later one cancelled leaves the list to that one. Passing the token to
                // Task.Run only stops the task if it has not started yet, which raises
                // TaskCanceledException and skips this line.
                if (!token.IsCancellationRequested)
                    Merchants = merchantSearchResult;
            }
            catch (System.Threading.Tasks.TaskCanceledException ex)
            {
                TrackingService.TrackException(ex.ToString(), false, ex);
            }
        }

        /// <summary>
        /// Show the merchant map.
        /// </summary>
        void ShowMap()
        {
            TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_DiscoverMerchantsList_ShowMap);
            NavigationService.Navigate(NavigationTargets.DiscoverMerchantListMap, false);
            TrackingService.TrackScreen(TrackingStatics.ScreenName_DiscoverMerchantListMap);
        }

        /// <summary>
        /// Sets active filter and applies the filtering.
        /// </summary>
        /// <param name="selectedFilter">Selected filter.</param>
        async void SetFilter(string selectedFilter)
        {
            // In case of the 'all' - reset the filter
            // Note - this work only because we are comparing strings here - if we would compare int (actual cateogry index), we would need to add overhead by using constants etc.
            if (selectedFilter == ResourceService.GetString("DiscoverMerchantListCategoryFilterLabelAll"))
            {
                // The "all" option is stored as an empty filter, so SearchMerchants returns the
                // full list without filtering.
                selectedFilter = string.Empty;
            }

            // Only set filter and search for the merchants, if they are not equals with the current active filter
            if (ActiveFilter != selectedFilter)
            {
                // The field is set without raising a notification. The notification comes after
                // the search, so the view sees the new filter together with the filtered list.
                _activeFilter = selectedFilter;
                // The filter is passed on explicitly, together with the last search term, so the
                // term is kept while the category changes.
                await DoWorkAsync(() => { return SearchMerchants(_currentSearchTerm, selectedFilter); }).ConfigureAwait(true);
                RaisePropertyChanged(nameof(ActiveFilter));
            }
        }

        /// <summary>
        /// Applies the filter to a Merchant Source.
        /// </summary>
        /// <returns>The filter.</returns>
        /// <param name="selectedFilter">Selected filter.</param>
        /// <param name="merchantsSource">Merchants source.</param>
        IList<Models.Discover.DiscoverMerchant> ApplyFilter(string selectedFilter, IList<Models.Discover.DiscoverMerchant> merchantsSource)
        {
            // Null in, null out; callers must allow a null result.
            if (merchantsSource == null) { return null; }

            List<Models.Discover.DiscoverMerchant> filteredMerchants;

            // EDGE CASE - "in proximity of"
            // Here the source is taken over unfiltered
            if (SelectedCity is Models.Discover.DiscoverCityNearby)
            {
                // For the nearby pseudo-city the category filter is ignored and only a copy of the
                // source is returned.
                filteredMerchants = merchantsSource?.ToList();
            }
            else
            {
                // If all is selected, there is no need to filter. And dont raise the property
                if (selectedFilter == ResourceService.GetString("DiscoverMerchantListCategoryFilterLabelAll")) { return merchantsSource; }

                // Exact, case-sensitive category match. A merchant whose Category is null is left
                // out, as CollectFilterCategories skips such merchants.
                filteredMerchants = merchantsSource.Where(m => m.Category != null && m.Category.Any(category => category.Equals(selectedFilter))).ToList();
            }

            return filteredMerchants;
        }

        /// <summary>
        /// Shows the filter page.
        /// </summary>
        void ShowFilter()
        {
            TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_DiscoverMerchantsList_ShowFilter);
            NavigationService.Navigate(NavigationTargets.DiscoverMerchantListFilter, false);
            TrackingService.TrackScreen(TrackingStatics.ScreenName_DiscoverMerchantListFilter);
        }

        /// <summary>
        /// On init, get the required informations, such as Merchants.
        /// </summary>
        protected override async void OnInit()
        {
            try
            {
                base.OnInit();

                // Busy state is shown during the location and service calls; every catch branch
                // except the cancellation one ends it again.
                StartWork();

                CurrentSearchTerm = string.Empty;
                // Term and filter are cleared on every init, so returning to the page always
                // starts with an unfiltered list.
                ResetFilter();

                Merchants = new List<Models.Discover.DiscoverMerchant>();

                // Get the selected destination
                SelectedCity = _merchantRepository.SelectedDestination;

                // If geolocation is permitted and enabled, get the current location
                Common.GeoLocation geoLocation = null;
                // The location is only requested with both user permission and OS location
                // enabled; otherwise geoLocation stays null and the city request is sent without a
                // position.
                if (_allMerchants != null && _geoLocationService.GetGeoLocationUserPermissionState() == GeoLocationUserPermissionState.Allowed && _geoLocationService.IsOSGeoLocationEnabled())
                {
                    geoLocation = await _geoLocationService.GetCurrentLocationAsync();
                }

                // Get the Merchants from the source (either cache, or API call via service implementation). 
                // Depending on the business rule regarding the filter options, we need to distinguish between Merchants required for "In proximity of" and merchant required for anywhere else
                Models.Discover.DiscoverCityMerchants merchantsFromSource;
                if (SelectedCity is Models.Discover.DiscoverCityNearby)
                {
                    // The nearby pseudo-city uses the nearby call; all other cities go through a
                    // cast to IDiscoverMerchantService, which throws if the service does not
                    // implement that interface.
                    merchantsFromSource = await _merchantService.GetNearbyMerchantsAsync(SelectedCity).ConfigureAwait(true);
                }
                else
                {
                    // The cast service is expected to fill in distances from the location passed
                    // in.
                    merchantsFromSource = await ((Services.Merchants.IDiscoverMerchantService)_merchantService).GetCityMerchantsAsync(SelectedCity, geoLocation).ConfigureAwait(true);
                }

                // Put the merchants in there source, in the correct order requested. First those POI with the distance calculated, after this those without distance
                if (merchantsFromSource != null)
                {
                    // When Merchants is null, both queries are null and AddRange below throws
                    // ArgumentNullException; the general catch then shows the unexpected-error
                    // dialog.
                    var merchantsWithoutDistance = merchantsFromSource.Merchants?.Where(m => m.DistanceToOwnLocation.HasValue == false);
                    var merchantsWithDistance = merchantsFromSource.Merchants?.Where(m => m.DistanceToOwnLocation.HasValue == true);

                    // A fresh list replaces the old one, so a reused instance never mixes stores
                    // from two cities.
                    _allMerchants = new List<Models.Discover.DiscoverMerchant>();
                    _allMerchants.AddRange(merchantsWithDistance);
                    // Stores with a distance go first and keep the service's order; stores without
                    // a distance follow.
                    _allMerchants.AddRange(merchantsWithoutDistance);
                }

                // Set the filter categories.
                CollectFilterCategories();

                // Busy state ends before the search, because DoWorkAsync manages its own busy
                // state.
                FinishWork();

                // With the term and filter just cleared, this search shows the full list.
                await DoWorkAsync(() => { return SearchMerchants(_currentSearchTerm, _activeFilter); }).ConfigureAwait(true);
            }
            catch (Api.ApiConnectionFailureException ex)
            {
                FinishWork();
                TrackingService.TrackException(ex.Message, false, ex);
                await _dialogService.ShowErrorAsync(ResourceService.GetString("CommonErrorNetworkConnectionFail"),
                                                    ResourceService.GetString("SignInErrorTitle"),
                                                    ResourceService.GetString("CommonLabelOk"))
                                                    .ConfigureAwait(true);
            }
            catch (Api.SalesForceAuthFailedException ex)
            {
                FinishWork();
                TrackingService.TrackException(ex.Message, false, ex);
                await _dialogService.ShowErrorAsync(ResourceService.GetString("CommonErrorUnexpected"),
                                                    ResourceService.GetString("SignInErrorTitle"),
                                                    ResourceService.GetString("CommonLabelOk"))
                                                    .ConfigureAwait(true);
            }
            catch (Api.UnexpectedApiResponseException ex)
            {
                FinishWork();
                TrackingService.TrackException(ex.Message, false, ex);
                await _dialogService.ShowErrorAsync(ResourceService.GetString("CommonErrorUnexpected"),
                                                    ResourceService.GetString("SignInErrorTitle"),
                                                    ResourceService.GetString("CommonLabelOk"))
                                                    .ConfigureAwait(true);
            }
            catch (OperationCanceledException)
            {
                /* ignore expected error */
            }
            catch (Exception ex)
            {
                FinishWork();
                TrackingService.TrackException(ex.Message, false, ex);
                await _dialogService.ShowErrorAsync(ResourceService.GetString("CommonErrorUnexpected"),
                                                    ResourceService.GetString("SignInErrorTitle"),
                                                    ResourceService.GetString("CommonLabelOk"))
                                                    .ConfigureAwait(true);
            }
        }

        /// <summary>
        /// Resets the filter.
        /// </summary>
        void ResetFilter()
        {
            ActiveFilter = string.Empty;
        }

        /// <summary>
        /// Collects the filter categories.
        /// </summary>
        void CollectFilterCategories()
        {
            // Distinct category names across all merchants, in first-seen order. Merchants without
            // categories are skipped; an empty list gives an empty array.
            FilterCategories = _allMerchants?.Where(m => m.Category != null).SelectMany(m => m.Category)?.Distinct().ToArray();
        }

        /// <summary>
        /// Shows the point search.
        /// </summary>
        void ShowPointSearch()
        {
            // This page is opened from the point search, so going back returns to it.
            NavigationService.GoBack();
        }

        /// <summary>
        /// Shows the point details.
        /// </summary>
        /// <param name="merchant">Merchant.</param>
        void ShowPointDetails(Models.Discover.DiscoverMerchant merchant)
        {
            TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_DiscoverMerchantsList_ShowDetails);
            // The merchant is stored before navigation so the details page can read it from the
            // repository.
            _merchantRepository.SetSelectedMerchant(merchant);
            NavigationService.Navigate(NavigationTargets.DiscoverMerchantDetails, false);
        }

        /// <summary>
        /// Delay for the map loading.
        /// In case the map is contained in some collection (like tab for example), the event MapLoaded apparently fires too early.
        /// Therefore, we simply use a small delay.
        /// </summary>
        async void SmallDelay()
        {
            await Task.Delay(100);
        }
        #endregion
    }
}
