/*
 * Edits the trip departure country and departure date that are stored in the traveller's metadata.
 * On initialisation the model loads the country list and the stored traveller, fills the fields
 * from the metadata, and then validates the traveller. Saving writes the fields back into the
 * metadata and sends an update through the member strategy. Only after that succeeds does it fetch
 * verifications, store the traveller locally and navigate. Leaving the screen goes through
 * ChooseUnsavedDataAction. When UnsavedDataCommand has turned the chooser on, a Save choice only
 * sets ShouldSaveTravelMetaData for the view. The remembered target screen is used later, once
 * SaveTravelMetadata finishes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using LantaVo.Portable.Api;
using LantaVo.Portable.Api.Exceptions;
using LantaVo.Portable.Common;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Models.AccountVerification;
using LantaVo.Portable.Models.Dto;
using LantaVo.Portable.Models.Travellers;
using LantaVo.Portable.Services;
using LantaVo.Portable.Services.Travellers;
using LantaVo.Portable.Services.Validators;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Storage;
using LantaVo.Portable.Strategies;
using LantaVo.Portable.Utilities;
using ApiConnectionFailureException = LantaVo.Portable.Api.ApiConnectionFailureException;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Resources;

namespace LantaVo.Portable.Profile
{
    public class ProfileTravelDetailsViewModel : ViewModelBase
    {
        private readonly IOnlineResourceService _onlineResourceService;
        private readonly IMarsService _marsService;
        private readonly ITravellerRepository _travellerRepository;
        private readonly ITravellerValidator _travellerValidator;
        private readonly IMemberStrategy _memberStrategy;
        private readonly IUnsavedDataActionChooser _unsavedDataActionChooser;
        private readonly ITaxFreeFormRepository _taxFreeFormRepository;

        /// <summary>
        /// Set only through UnsavedDataCommand. It is cleared on init and by the Delete and Save
        /// choices.
        /// </summary>
        private bool _shouldShowUnsavedDataChooser;
        private bool _shouldSaveTravelMetaData;

        private IEnumerable<Country> _countries;
        private Traveller _traveller;
        private string _tripDepartureCountryKey;
        private string _tripDepartureCountry;
        /// <summary>
        /// The tab to open after leaving. A null or empty value means going back.
        /// ChooseUnsavedDataAction sets it, a Cancel choice clears it, and a successful save reads
        /// it.
        /// </summary>
        private string _screenName;
        private DateTime? _tripDepartureDate;
        private List<string> _validationresult;

        public RelayCommand ResetViewModelCommand { get; }
        public RelayCommand UpdateTripDetailsCommand { get; }
        public RelayCommand<string> UnsavedDataActionChooserCommand { get; }
        public RelayCommand<bool> UnsavedDataCommand { get; }

        public ProfileTravelDetailsViewModel(INavigationService navigationService, ITrackingService trackingService,
            IResourceService resourceService, IDialogService dialogService, IOnlineResourceService onlineResourceService,
            IMarsService marsService, ITravellerRepository travellerRepository, ITravellerValidator travellerValidator,
            IMemberStrategy memberStrategy, IUnsavedDataActionChooser unsavedDataActionChooser,
            ITaxFreeFormRepository taxFreeFormRepository)
            : base(navigationService, trackingService, resourceService, dialogService)
        {
            _onlineResourceService = onlineResourceService;
            _marsService = marsService;
            _travellerRepository = travellerRepository;
            _travellerValidator = travellerValidator;
            _memberStrategy = memberStrategy;
            _unsavedDataActionChooser = unsavedDataActionChooser;
            _taxFreeFormRepository = taxFreeFormRepository;

            ResetViewModelCommand = new RelayCommand(this, ResetViewModel);
            UpdateTripDetailsCommand = new RelayCommand(this, SaveData);
            UnsavedDataActionChooserCommand = new RelayCommand<string>(this, ChooseUnsavedDataAction);
            UnsavedDataCommand = new RelayCommand<bool>(this, SetUnsavedDataChooser);
        }

        public DateTime? TripDepartureDate
        {
            get { return _tripDepartureDate; }
            set
            {
                // The property setters return early when the value is unchanged. Two nulls compare
                // equal, so clearing an already empty date raises nothing.
                if (_tripDepartureDate == value)
                {
                    return;
                }

                _tripDepartureDate = value;
                RaisePropertyChanged(nameof(TripDepartureDate));
            }
        }

        public string TripDepartureCountry
        {
            get { return _tripDepartureCountry; }
            set
            {
                if (_tripDepartureCountry == value)
                {
                    return;
                }

                _tripDepartureCountry = value;
                RaisePropertyChanged(nameof(TripDepartureCountry));
            }
        }

        public string TripDepartureCountryKey
        {
            get { return _tripDepartureCountryKey; }
            set
            {
                if (_tripDepartureCountryKey == value)
                {
                    return;
                }

                _tripDepartureCountryKey = value;
                RaisePropertyChanged(nameof(TripDepartureCountryKey));
            }
        }

        public IEnumerable<Country> Countries
        {
            get { return _countries; }
            private set
            {
                // Equals compares the enumerable instances. Each load assigns a new Select
                // projection, so every load raises the change.
                if (Equals(_countries, value))
                {
                    return;
                }

                _countries = value;
                RaisePropertyChanged(nameof(Countries));
            }
        }

        public List<string> ValidationResult
        {
            get { return _validationresult; }
            // Unlike the setters above, this one and ShouldSaveTravelMetaData raise a change even
            // when the same value is assigned again.
            set
            {
                _validationresult = value;
                RaisePropertyChanged(nameof(ValidationResult));
            }
        }
        public bool ShouldSaveTravelMetaData
        {
            get
            {
                return _shouldSaveTravelMetaData;
            }
            set
            {
                _shouldSaveTravelMetaData = value;
                RaisePropertyChanged(nameof(ShouldSaveTravelMetaData));
            }
        }
        public bool ShouldShowUnsavedDataChooser => _shouldShowUnsavedDataChooser;

        /// <summary>
        /// The chooser flag is reset before loading. Validation only runs after DoWorkAsync has
        /// finished InitViewModel.
        /// </summary>
        protected override async void OnInit()
        {
            base.OnInit();

            _shouldShowUnsavedDataChooser = false;

            await DoWorkAsync(InitViewModel);

            ValidateTraveller();
        }

        internal async Task InitViewModel()
        {
            try
            {
                // Countries holds a deferred projection. Each enumeration, including the
                // FirstOrDefault below, re-runs the Select and creates new Country objects.
                Countries = (await _onlineResourceService.GetCountriesAsync()).Select(c => new Country
                {
                    Iso3AlphaCode = c.CountryCode,
                    Name = c.Country
                });

                _traveller = _travellerRepository.Load();

                // Missing metadata or a missing departure country is compared as an empty string.
                // When nothing matches, both the key and the name become empty.
                var country = Countries.FirstOrDefault(c => c.Iso3AlphaCode == (_traveller.Metadata?.DepartureCountry ?? string.Empty));

                TripDepartureCountryKey = country?.Iso3AlphaCode ?? string.Empty;
                TripDepartureCountry = country?.Name ?? string.Empty;
                // The stored date is expected in yyyy-MM-dd form. The parse goes through
                // ParseExactGracefully.
                TripDepartureDate = _traveller.Metadata?.DepartureDate?.ParseExactGracefully("yyyy-MM-dd");
            }
            catch (Exception ex)
            {
                TrackException(ex);
                // A load failure shows an error and then goes back, with GoBack passed as the
                // action to run after the dialog.
                await ShowException(ex, NavigationService.GoBack);
            }
        }

        private void ValidateTraveller()
        {
            ValidationResult = _travellerValidator.Validate(_traveller).Errors.ToList();
        }

        /// <summary>
        /// This is async void, so the command caller cannot await the save.
        /// </summary>
        private async void SaveData()
        {
            await DoWorkAsync(SaveTravelMetadata);
        }

        /// <summary>
        /// The remote update runs first. Verifications and the local save only happen if it did not
        /// throw. Navigation uses the target remembered by ChooseUnsavedDataAction, or goes back
        /// when there is none.
        /// </summary>
        internal async Task SaveTravelMetadata()
        {
            try
            {
                // Metadata is created on first save so that the assignments below have an object
                // to write to.
                _traveller.Metadata ??= new TravellerMetadata();
                // A missing date is stored as an empty string, not null. A chosen date is written
                // with the invariant culture in the same yyyy-MM-dd form that InitViewModel
                // parses.
                _traveller.Metadata.DepartureDate = TripDepartureDate?.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) ?? string.Empty;
                _traveller.Metadata.DepartureCountry = TripDepartureCountryKey;

                // The update DTO carries only the profile id and the two metadata values.
                var travellerUpdateDto = new TravellerUpdateDto
                {
                    TravellerProfileId = _traveller.TravellerProfileId,
                    Metadata = new TravellerMetadataDto
                    {
                        DepartureCountry = _traveller.Metadata.DepartureCountry,
                        DepartureDate = _traveller.Metadata.DepartureDate
                    }
                };

                await _memberStrategy.UpdateMember(travellerUpdateDto);
                
                var verifications = await _marsService.GetVerificationsAsync();
                _travellerRepository.Save(_traveller, verifications);

                NavigateTo(_screenName);
            }
            catch (Exception ex)
            {
                TrackException(ex);
                await ShowException(ex);
                // After a failed save the error dialog is shown and the pending-save flag is
                // lowered.
                ShouldSaveTravelMetaData = false;
            }
        }

        /// <summary>
        /// Clears only the three edited fields. The loaded traveller and the stored data are left
        /// unchanged.
        /// </summary>
        private void ResetViewModel()
        {
            TripDepartureCountry = string.Empty;
            TripDepartureCountryKey = string.Empty;
            TripDepartureDate = null;
        }

        private void TrackException(Exception ex)
        {
            TrackingService.TrackException(ex);
        }

        private async Task ShowException(Exception ex, Action afterAction = null)
        {
            // Connection failures get the network-error message. Unexpected responses, and every
            // other exception type, get the API-response message.
            var message = ex switch
            {
                ApiConnectionFailureException => ResourceService.GetString("CommonErrorNetworkError"),
                UnexpectedApiResponseException => ResourceService.GetString("CommonErrorApiResponse"),
                _ => ResourceService.GetString("CommonErrorApiResponse")
            };

            await DialogService.ShowErrorAsync(message,
                                               ResourceService.GetString("SignUpStep2ErrorTitle"),
                                               ResourceService.GetString("CommonLabelOk"), afterAction);
        }

        /// <summary>
        /// The target screen is stored before any branching, so the Save path can navigate to it
        /// after saving.
        /// </summary>
        private void ChooseUnsavedDataAction(string screenName = null)
        {
            _screenName = screenName;

            // With the chooser off, navigation happens immediately and nothing is saved.
            if (!_shouldShowUnsavedDataChooser)
            {
                NavigateTo(_screenName);
                return;
            }

            _unsavedDataActionChooser.ChooseUnsavedDataAction(src =>
                                                              {
                                                                  switch (src)
                                                                  {
                                                                      // Delete discards the edits by clearing the fields,
                                                                      // turns the chooser off and navigates.
                                                                      case UnsavedDataAction.Delete:
                                                                          ResetViewModel();
                                                                          _shouldShowUnsavedDataChooser = false;
                                                                          NavigateTo(_screenName);
                                                                          break;
                                                                      // Save does not navigate here. It raises
                                                                      // ShouldSaveTravelMetaData, and the navigation
                                                                      // happens at the end of SaveTravelMetadata.
                                                                      case UnsavedDataAction.Save:
                                                                          _shouldShowUnsavedDataChooser = false;
                                                                          ShouldSaveTravelMetaData = true;
                                                                          break;
                                                                      // Cancel forgets the target and stays on the screen,
                                                                      // so a later save would go back instead.
                                                                      case UnsavedDataAction.Cancel:
                                                                          _screenName = null;
                                                                          ShouldSaveTravelMetaData = false;
                                                                          break;
                                                                      default:
                                                                          // Any choice other than the three handled ones
                                                                          // throws inside the chooser's callback.
                                                                          throw new ArgumentOutOfRangeException();
                                                                  }
                                                              });
        }

        /// <summary>
        /// A null or empty name goes back. Any other name selects that tab.
        /// </summary>
        private void NavigateTo(string screenName = null)
        {
            if (string.IsNullOrEmpty(screenName))
            {
                NavigationService.GoBack();
            }
            else
            {
                NavigationService.NavigateToTab(screenName);
            }
        }

        private void SetUnsavedDataChooser(bool shouldShowUnsavedDataChooser)
        {
            _shouldShowUnsavedDataChooser = shouldShowUnsavedDataChooser;
        }
    }
}
