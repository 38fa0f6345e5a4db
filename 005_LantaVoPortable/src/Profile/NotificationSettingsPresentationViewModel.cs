/*
 * Shows and edits the marketing opt-in flag of the traveller stored in the repository. The
 * constructor loads the traveller, sets the toggle from its stored flag and creates the toggle
 * command. Each toggle sets the property and starts a save, which is skipped when the value
 * already matches the stored traveller. Otherwise the save sends an update through the member
 * strategy, fetches verifications and writes the traveller back together with them. If any of
 * these steps fails, the toggle is flipped back, the exception is tracked and a localized error
 * dialog is shown.
 */
using System;
using System.Threading.Tasks;
using LantaVo.Portable.Api.Exceptions;
using System.Collections.Generic;
using LantaVo.Portable.Api;
using LantaVo.Portable.Common;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Models.AccountVerification;
using LantaVo.Portable.Models.Dto;
using LantaVo.Portable.Models.Travellers;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Services;
using LantaVo.Portable.Services.Travellers;
using LantaVo.Portable.Strategies;
using LantaVo.Portable.Utilities;
using ApiConnectionFailureException = LantaVo.Portable.Api.ApiConnectionFailureException;

namespace LantaVo.Portable.Profile
{
    public sealed class NotificationSettingsPresentationViewModel : ViewModelBase
    {
        /// <summary>
        /// The last loaded or saved copy of the traveller. Saves compare the toggle against it, and
        /// it changes only after an update succeeds.
        /// </summary>
        private Traveller _traveller;

        private readonly IMarsService _marsService;

        private readonly ITravellerRepository _travellerRepository;

        private readonly IMemberStrategy _memberStrategy;

        private bool _marketingOptInEnabled;

        private bool _isLoading;

        public bool MarketingOptInEnabled
        {
            get
            {
                return _marketingOptInEnabled;
            }
            set
            {
                // The equality guard raises a change notification only on a real change, while
                // IsLoading notifies on every assignment.
                if (_marketingOptInEnabled != value)
                {
                    _marketingOptInEnabled = value;
                    RaisePropertyChanged(nameof(MarketingOptInEnabled));
                }
            }
        }

        public bool IsLoading
        {
            get
            {
                return _isLoading;
            }

            set
            {
                _isLoading = value;
                RaisePropertyChanged(nameof(IsLoading));
            }
        }
        public RelayCommand<bool> ChangeMarketingOptInEnabledCommand { get; private set; }


        public NotificationSettingsPresentationViewModel(INavigationService navigationService,
            ITrackingService trackingService,
            IResourceService resourceService,
            IMarsService marsService,
            ITravellerRepository travellerRepository,
            IDialogService dialogService,
            IMemberStrategy memberStrategy)
           : base(
               navigationService,
               trackingService,
               resourceService,
               dialogService)
        {
            _marsService = marsService ?? throw new ArgumentNullException(nameof(marsService));
            _travellerRepository = travellerRepository ?? throw new ArgumentNullException(nameof(travellerRepository));
            _memberStrategy = memberStrategy;
            // Called here so the traveller and the command exist before any binding reads them.
            OnInit();
        }

        protected override void OnInit()
        {
            base.OnInit();

            _traveller = _travellerRepository.Load();

            // A traveller with no stored choice is shown as opted out.
            MarketingOptInEnabled = _traveller.GbMarketingOptIn ?? false;

            ChangeMarketingOptInEnabledCommand = new RelayCommand<bool>(this, SetMarketingOptInEnabled);
        }

        private void SetMarketingOptInEnabled(bool isMarketingOptInEnabled)
        {
            // The property is set before saving because SaveMarketingOptIn reads the new value
            // from it.
            MarketingOptInEnabled = isMarketingOptInEnabled;
            SaveData();
        }

        private async void SaveData()
        {
            await DoWorkAsync(SaveMarketingOptIn);
        }

        private async Task SaveMarketingOptIn()
        {
            // The comparison lifts the bool to a nullable bool. With a stored value of null and
            // the toggle at false, the values are unequal, so the request is still sent and the
            // null is replaced by an explicit false.
            if (MarketingOptInEnabled == _traveller.GbMarketingOptIn)
            {
                return;
            }

            IsLoading = true;

            var request = new TravellerUpdateDto
            {
                TravellerProfileId = _traveller.TravellerProfileId,
                GbMarketingOptIn = MarketingOptInEnabled,
            };

            // SendRequest catches failures of the update itself, so IsLoading is reset after both
            // success and failure.
            await SendRequest(request);

            IsLoading = false;
        }

        private async Task SendRequest(TravellerUpdateDto request)
        {
            try
            {

                await _memberStrategy.UpdateMember(request);

                IEnumerable<Verification> verifications = await _marsService.GetVerificationsAsync();

                // The local flag changes only after both the update and the verification fetch
                // succeed, and it is then persisted together with those verifications.
                _traveller.GbMarketingOptIn = MarketingOptInEnabled;

                _travellerRepository.Save(_traveller, verifications);
            }
            catch (Exception ex)
            {
                // Undoes the toggle so it matches the stored value again. For example, a switch
                // from false to true whose update fails is set back to false, and the setter
                // notifies the UI.
                MarketingOptInEnabled = !MarketingOptInEnabled;

                TrackingService.TrackException(ex);

                await ShowException(ex);
            }
        }


        private async Task ShowException(Exception ex, Action afterAction = null)
        {
            // Connection failures get the network error text. Every other exception,
            // UnexpectedApiResponseException included, gets the API response text.
            string localizedMessage = ex is ApiConnectionFailureException
                ? ResourceService.GetString("CommonErrorNetworkError")
                : ex is UnexpectedApiResponseException
                    ? ResourceService.GetString("CommonErrorApiResponse")
                    : ResourceService.GetString("CommonErrorApiResponse");

            await DialogService.ShowErrorAsync(localizedMessage, ResourceService.GetString("CommonErrorTitle"), ResourceService.GetString("CommonLabelOk"), afterAction);
        }
    }
}
