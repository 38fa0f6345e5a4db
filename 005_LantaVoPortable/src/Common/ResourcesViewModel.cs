/*
 * Shared base for sign-up screens that need country lists and a MarsPublicKey from the server.
 * InitialiseData fills the issue and residence dictionaries and the key, reusing any already
 * loaded and re-raising change notifications for those. It then builds Countries from the issue
 * dictionary and clears the nationality fields. ValidateResourcesLoadedCommand is a later check:
 * if either dictionary is still null, it logs the problem and retries InitialiseData once; if that
 * also fails, it shows an error dialog whose OK goes back. Most setters raise PropertyChanged only
 * when the value changes, and the dictionaries are compared by reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Models.RefundValidation;
using LantaVo.Portable.Models.Travellers;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Services;
using LantaVo.Portable.Services.Login;
using LantaVo.Portable.Storage;
using LantaVo.Portable.Utilities;

namespace LantaVo.Portable.Common
{
    public abstract class ResourcesViewModel : SignUpViewModelBase
    {
        readonly IOnlineResourceService _onlineResourceService;
        private Dictionary<string, string> _countriesOfIssue;
        private Dictionary<string, string> _countriesOfResidence;
        private IEnumerable<Country> _countries;
        private string _nationality;
        private string _nationalityKey;
        private string _selectedCountryOfResidence;
        private string _selectedCountryOfIssue;
        private string _selectedCountryOfIssueIso;
        private MarsPublicKey _marsPublicKey;
        public AsyncRelayCommand ValidateResourcesLoadedCommand { get; private set; }

        protected ResourcesViewModel(INavigationService navigationService, ITrackingService trackingService, IResourceService resourceService, IDialogService dialogService,
         IOnlineResourceService onlineResourceService, IMarsService marsService, ILoginService loginService)
         : base(navigationService, trackingService, resourceService, dialogService, loginService)
        {
            _onlineResourceService = onlineResourceService;
            MarsService = marsService;
            ValidateResourcesLoadedCommand = new AsyncRelayCommand(this, ValidateResourcesLoaded);
        }

        public IMarsService MarsService { get; private set; }

        public Dictionary<string, string> CountriesOfIssue
        {
            get => _countriesOfIssue;
            set
            {
                // The comparison is by reference, so assigning the same dictionary instance after
                // its contents change raises nothing; InitialiseData re-raises explicitly for that
                // reason.
                if (_countriesOfIssue != value)
                {
                    _countriesOfIssue = value;

                    RaisePropertyChanged(nameof(CountriesOfIssue));
                }
            }
        }
        public Dictionary<string, string> CountriesOfResidence
        {
            get => _countriesOfResidence;
            set
            {
                if (_countriesOfResidence != value)
                {
                    _countriesOfResidence = value;

                    RaisePropertyChanged(nameof(CountriesOfResidence));
                }
            }
        }

        public IEnumerable<Country> Countries
        {
            get => _countries;
            set
            {
                if (_countries == value)
                    return;
                _countries = value;
                RaisePropertyChanged(nameof(Countries));
            }
        }

        public string Nationality
        {
            get => _nationality;
            set
            {
                // Unlike the other setters, this one raises PropertyChanged even when the value is
                // unchanged.
                _nationality = value;
                RaisePropertyChanged(nameof(Nationality));
            }
        }

        public string NationalityKey
        {
            get => _nationalityKey;
            set
            {
                if (value == _nationalityKey)
                    return;

                _nationalityKey = value;
                RaisePropertyChanged(nameof(NationalityKey));
            }
        }

        public string SelectedCountryOfResidence
        {
            get => _selectedCountryOfResidence;
            set
            {
                if (_selectedCountryOfResidence != value)
                {
                    _selectedCountryOfResidence = value;
                    RaisePropertyChanged(nameof(SelectedCountryOfResidence));
                }
            }
        }

        public string SelectedCountryOfIssue
        {
            get => _selectedCountryOfIssue;
            set
            {
                if (_selectedCountryOfIssue != value)
                {
                    _selectedCountryOfIssue = value;
                    RaisePropertyChanged(nameof(SelectedCountryOfIssue));
                }
            }
        }

        public string SelectedCountryOfIssueIso
        {
            get => _selectedCountryOfIssueIso;
            set
            {
                if (_selectedCountryOfIssueIso != value)
                {
                    _selectedCountryOfIssueIso = value;
                    RaisePropertyChanged(nameof(SelectedCountryOfIssueIso));
                }
            }
        }

        public MarsPublicKey MarsPublicKey
        {
            get => _marsPublicKey;
            set
            {
                if (value == _marsPublicKey)
                    return;

                _marsPublicKey = value;
                RaisePropertyChanged(nameof(MarsPublicKey));
            }
        }

        protected async Task InitialiseData()
        {

            // A non-empty cached dictionary is kept and only re-announced so bound views refresh;
            // a null or empty one triggers a fetch. For example, on a retry where only the
            // residence list failed, the issue list is reused and only residence is fetched again.
            if (CountriesOfIssue != null && CountriesOfIssue.HasItems())
            {
                RaisePropertyChanged(nameof(CountriesOfIssue));
            }
            else
            {
                CountriesOfIssue = await _onlineResourceService.GetCountriesOfIssue();
            }

            if (CountriesOfResidence != null && CountriesOfResidence.HasItems())
            {
                RaisePropertyChanged(nameof(CountriesOfResidence));
            }
            else
            {
                CountriesOfResidence = await _onlineResourceService.GetCountriesOfResidence();
            }

            //If the key is not read obtain the latest value async, else raise the property
            if (string.IsNullOrEmpty(MarsPublicKey?.Key))
            {
                // A null key object and an empty Key string are treated alike and both cause a
                // fetch.
                MarsPublicKey = await MarsService.GetMarsPublicKey();
            }
            else
            {
                RaisePropertyChanged(nameof(MarsPublicKey));
            }

            // Each entry maps a display name to a three-letter code, so {"France": "FRA"} becomes
            // Name "France", Iso3AlphaCode "FRA". Select is deferred, so the sequence reads the
            // dictionary each time it is enumerated, and Countries is null when the issue
            // dictionary is null.
            Countries = CountriesOfIssue?.Select(c => new Country { Iso3AlphaCode = c.Value, Name = c.Key });
            // The nationality choice is cleared on every initialisation, retries included.
            Nationality = string.Empty;
            NationalityKey = string.Empty;

        }

        private async Task ValidateResourcesLoaded()
        {
            // Only null counts as missing here; an empty dictionary passes this check.
            if (CountriesOfIssue == null || CountriesOfResidence == null)
            {
                // A logging failure is swallowed so the retry below still runs.
                try
                {
                    await MarsService.LogAsync("Not able to load CountriesOfIssue or CountriesOfResidence", "Mercury - Retry", "ResourcesViewModel:ValidateResourcesLoaded");
                }
                catch (Exception) { }

                await InitialiseData();

                //If retry fails, also COI and COR service are not working, so we will prompt the user to understand
                if (CountriesOfIssue == null || CountriesOfResidence == null)
                {
                    await ShowTechnicalErrorMessageAsync();
                }
            }
        }

        private async Task ShowTechnicalErrorMessageAsync()
        {
            var title = ResourceService.GetString("CommonErrorTechnical");
            var message = ResourceService.GetString("CommonErrorApiResponse");
            var okAnswer = ResourceService.GetString("CommonLabelOk");

            // The dialog's action runs GoBackCommand, so confirming the error leaves the screen.
            await DialogService.ShowErrorAsync(message, title, okAnswer, () => GoBackCommand.ExecuteAndTrack(null, nameof(ShowTechnicalErrorMessageAsync)));
        }
    }
}
