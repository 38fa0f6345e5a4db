/*
 * Backs the page where a traveller submits TFF requests for candidate documents. Construction
 * loads the stored traveller, its payment target and a merged country list. The constructor blocks
 * on InitViewModel before creating the commands, so loading has finished once it returns.
 * Submission requires both the Confirmed flag and at least one candidate in Parameters, and
 * changing Confirmed re-evaluates that rule. On submit, each candidate becomes a TffRequest, all
 * are sent in one Mars service call, and then the page either navigates on or shows an error
 * dialog.
 */
using LantaVo.Portable.Api.Mars.Model;
using LantaVo.Portable.Identifiers;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Services;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Storage;
using LantaVo.Portable.Common;
using System.Threading.Tasks;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Models.Travellers;
using System.Collections.Generic;
using System.Linq;
using LantaVo.Portable.Utilities;
using LantaVo.Portable.Models.RefundMethod;
using LantaVo.Portable.Services.Travellers;
using LantaVo.Portable.Models.More;
using System;
using LantaVo.Portable.Services.Invoice;

namespace LantaVo.Portable.RefundTracker.RequestTff
{
    public class RequestTffViewModel : ViewModelBase
    {
        private Traveller _traveller;
        private TravellerPaymentTargetResponse _paymentTarget;
        private bool _confirmed;
        private readonly IMarsService _marsService;
        private readonly IOnlineResourceService _onlineResourceService;
        private readonly ITravellerRepository _travellerRepository;
        private IEnumerable<Country> _allCountries;
        private TffRequestUIParam _parameters;

        public Traveller Traveller
        {
            get { return _traveller; }

            set
            {
                _traveller = value;
                RaisePropertyChanged("Traveller");
            }
        }

        /// <summary>
        /// Read-only, and filled once by InitViewModel. It stays null if that call failed.
        /// </summary>
        public TravellerPaymentTargetResponse TravellerPaymentTarget
        {
            get { return _paymentTarget; }
        }

        public bool Confirmed
        {
            get { return _confirmed; }
            set
            {
                _confirmed = value;
                RaisePropertyChanged(nameof(Confirmed));
                // Submission depends on Confirmed, so the command must re-query its can-execute
                // state after every change.
                SubmitRequestCommand.RaiseCanExecuteChange();
            }
        }

        /// <summary>
        /// InitViewModel writes the backing field directly, so that first load raises no change
        /// notification.
        /// </summary>
        public IEnumerable<Country> AllCountires
        {
            get => _allCountries;
            set
            {
                _allCountries = value;
                RaisePropertyChanged(nameof(AllCountires));
            }
        }

        public TffRequestUIParam Parameters
        {
            get => _parameters;
            set
            {
                _parameters = value;
                RaisePropertyChanged(nameof(Parameters));
            }
        }

        public RelayCommand SubmitRequestCommand { get; set; }
        public RelayCommand ShowPassportInformationEditorCommand { get; set; }
        public RelayCommand ShowRefundMethodCommand { get; set; }
        public RelayCommand ShowPermanentAddressCommand { get; set; }

        public RequestTffViewModel(
            INavigationService navigationService,
            ITrackingService trackingService,
            IResourceService resourceService,
            IDialogService dialogService,
            IMarsService marsService,
            IOnlineResourceService onlineResourceService,
            ITravellerRepository travellerRepository
            )
            : base(navigationService, trackingService, resourceService, dialogService)
        {
            _marsService = marsService;
            _onlineResourceService = onlineResourceService;
            _travellerRepository = travellerRepository;
            // The traveller must be loaded before InitViewModel runs, because InitViewModel reads
            // _traveller.Ncid.
            _traveller = _travellerRepository.Load();
            // Runs InitViewModel on a thread-pool thread and blocks until it completes, so its
            // awaits never need the blocked calling thread to resume. Its own catch stops load
            // errors from surfacing here.
            Task.Run(async () => await InitViewModel()).GetAwaiter().GetResult();

            SubmitRequestCommand = new RelayCommand(this, SubmitTffRequest, CanSubmittTffRequest);
            ShowPassportInformationEditorCommand       = new RelayCommand(this, ShowPassportInformationEditor);
            ShowRefundMethodCommand                    = new RelayCommand(this, ShowRefundMethod);
            ShowPermanentAddressCommand                = new RelayCommand (this, ShowPermanentAddress);
        }
        private void ShowPermanentAddress()
        {
            NavigationService.Navigate(AppPages.ProfilePermanentAddress);
        }
        void ShowRefundMethod()
        {
            // A null Ncid means there is no refund target yet, so the add page opens; otherwise
            // the change page opens. RequestTff is passed as the navigation parameter.
            var refundTarget = _traveller.Ncid == null ? AppPages.ProfileRefundTargetAdd: AppPages.ProfileRefundTargetChange;
            NavigationService.Navigate(refundTarget, AppPages.RequestTff);
        }

        void ShowPassportInformationEditor()
        {
            NavigationService.Navigate(AppPages.ProfileDetails);
        }

        private async Task InitViewModel()
        {

            try
            {
                // Passes the traveller's Ncid even when it is null. All loads share one try, so a
                // failure here also skips the country loading below.
                _paymentTarget          = await _marsService.GetTravellerPaymentTarget(_traveller.Ncid);
                var issuedCountries     = await _onlineResourceService.GetCountriesOfIssue();
                var countries           = await _onlineResourceService.GetCountriesAsync(false);
                var residenceCountries  = await _onlineResourceService.GetCountriesOfResidence();

                // The country list maps its Country and CountryCode fields. The two key-value
                // sources below use the key as the name and the value as the code.
                var residence = countries.Select(c => new Country { Name = c.Country, Iso3AlphaCode = c.CountryCode });
                var issued = issuedCountries.Select(kvp => new Country { Iso3AlphaCode = kvp.Value, Name = kvp.Key });
                // Country has no equality override, so Union compares references and removes
                // nothing. The GroupBy on Iso3AlphaCode does the real de-duplication, and earlier
                // sources win. For example, a code present in both residence and issued keeps the
                // residence name.
                var residences = residenceCountries.Select(kvp => new Country { Iso3AlphaCode = kvp.Value, Name = kvp.Key });

                // Union the collections and group by Iso3AlphaCode, then get the first from each group
                _allCountries = residence
                  .Union(issued)
                  .Union(residences)
                  .GroupBy(c => c.Iso3AlphaCode)
                  .Select(g => g.First())
                  .ToList();


            }
            catch (Exception ex)
            {
              // Errors are only tracked. Fields set before the failure keep their values, and
              // _allCountries stays null if the failure came earlier.
              TrackException(ex);
            }
        }

        void TrackException(Exception ex)
        {
            TrackingService.TrackException(ex);
        }

        /// <summary>
        /// Candidates is read only when _confirmed is true, so Parameters must be set before
        /// Confirmed can become true.
        /// </summary>
        private bool CanSubmittTffRequest() => _confirmed && _parameters.Candidates.HasItems();

        /// <summary>
        /// Declared async void, so any exception must be caught in this method. Both paths call
        /// FinishWork.
        /// </summary>
        async void SubmitTffRequest()
        {
            try
            {
                // Each candidate becomes one TffRequest tied to the current traveller's profile
                // id. Select is deferred, so the mapping runs only when the sequence is
                // enumerated.
                var tffRequests = _parameters.Candidates.Select(c => new TffRequest
                {
                    TravellerId = new TravellerId(_traveller.TravellerProfileId),
                    InvoiceReference = c.InvoiceReferenceId,
                    Document = new TffRequestDocument
                    {
                        UnknownSalesDocumentReference = c.SalesDocumentReference,
                        DocumentId = c.DocumentId,
                        CountryCode = c.CountryCode
                    }
                });

                await _marsService.SubmitTffRequest(tffRequests);
                // FinishWork runs before navigation, and Parameters is passed on so the submitted
                // page receives the same candidates.
                FinishWork();
                NavigationService.Navigate(AppPages.RequestTffSubmitted, Parameters);
            }
            catch (System.Exception ex)
            {
              TrackException(ex);
              FinishWork();
              await DialogService.ShowErrorAsync(ResourceService.GetString("CommonErrorApiResponse"), ResourceService.GetString("CommonErrorTitle"), ResourceService.GetString("CommonLabelOk"));
            }
        }
    }
}
