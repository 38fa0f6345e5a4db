using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using LantaVo.Portable.Api.MultiMedia.Model;
using LantaVo.Portable.Common;
using LantaVo.Portable.DocumentScanner;
using LantaVo.Portable.Identifiers;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Merchants;
using LantaVo.Portable.Models.RefundMethod;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.Onboarding;
using LantaVo.Portable.Profile;
using LantaVo.Portable.RefundTracker.Services;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Services.Invoice;
using LantaVo.Portable.Services.Multimedia;
using LantaVo.Portable.Services.Validators;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Storage;
using LantaVo.Portable.Utilities;
using MarsV2Service = LantaVo.Portable.Services.IMarsService;
using TransactionsRepository = LantaVo.Portable.Services.ITransactionsRepository;
using TravellerRepository = LantaVo.Portable.Services.Travellers.ITravellerRepository;

namespace LantaVo.Portable.RefundTracker
{
    /// <summary>
    /// The purchases screen of the newer generation: the open transactions, the invoice candidates and the requested
    /// tax-free forms of the signed-in traveller, and the refund-target steps reached from it.
    /// </summary>
    public partial class RefundTrackerPresentationViewModel
    {
        private readonly MarsV2Service _marsV2Service;
        private readonly TransactionsRepository _transactionsRepository;
        private readonly TravellerRepository _travellerRepository;
        private readonly ITravellerValidator _travellerValidator;
        private readonly IGeolocationService _geolocationService;
        private readonly IDocumentImageSourceChooser _documentImageSourceChooser;
        private readonly IDocumentScanner _documentScanner;
        private readonly IDocumentImagePicker _documentImagePicker;
        private readonly IMultimediaService _multimediaService;
        private readonly ProfileRefundTargetPresentationViewModel _refundTarget;

        private IEnumerable<InvoiceCandidate> _invoiceCandidates;
        private IEnumerable<RequestedTff> _requestedTffs;
        private bool _travellerIsValid = true;
        private bool _shouldRefresh;
        private bool _isB2CDeeplink;
        private bool? _lastGuestState;

        public RefundTrackerPresentationViewModel(INavigationService navigationService, ITrackingService trackingService, IResourceService resourceService, IDialogService dialogService, IScannerService scannerService, IPlatformService platformService, IOnlineResourceService onlineResourceService, ILocalCache localCache, IMarsService marsService, ILoginService loginService,
            MarsV2Service marsV2Service, TransactionsRepository transactionsRepository, TravellerRepository travellerRepository, ITravellerValidator travellerValidator,
            IGeolocationService geolocationService, IDocumentImageSourceChooser documentImageSourceChooser, IDocumentScanner documentScanner, IDocumentImagePicker documentImagePicker,
            IMultimediaService multimediaService, ProfileRefundTargetPresentationViewModel refundTargetViewModel)
            : this(navigationService, trackingService, resourceService, dialogService, scannerService, platformService, onlineResourceService, localCache, marsService, loginService)
        {
            _marsV2Service = marsV2Service;
            _transactionsRepository = transactionsRepository;
            _travellerRepository = travellerRepository;
            _travellerValidator = travellerValidator;
            _geolocationService = geolocationService;
            _documentImageSourceChooser = documentImageSourceChooser;
            _documentScanner = documentScanner;
            _documentImagePicker = documentImagePicker;
            _multimediaService = multimediaService;
            _refundTarget = refundTargetViewModel;

            // The refund-target screens of this flow listen to this view model, so the refund target's changes are
            // passed on under the same names.
            if (_refundTarget != null)
            {
                _refundTarget.PropertyChanged += (_, e) =>
                {
                    if (e.PropertyName == nameof(IsRefundTargetUpdated) || e.PropertyName == nameof(TravellerPaymentTarget))
                    {
                        RaisePropertyChanged(e.PropertyName);
                    }
                };
            }

            RefreshDataSetCommand = new RelayCommand<bool>(this, force => DoWorkAsync(() => RefreshDataSetAsync(force)).Forget());
            ShowInvoiceDetailsCommand = new RelayCommand<InvoiceCandidate>(this, candidate => NavigationService.Navigate(AppPages.InvoiceDetails, candidate));
            ShowRequestedTffInvoiceDetailsCommand = new RelayCommand<(RequestedTffInvoice invoice, RequestedTff taxFreeForm)>(this,
                selection => NavigationService.Navigate(AppPages.RequestedTffInvoiceDetails, selection.invoice, selection.taxFreeForm));
            ShowRequestTffCommand = new RelayCommand<TffRequestUIParam>(this, ShowRequestTff);
            ChooseDocumentImageSourceCommand = new RelayCommand(this, ChooseDocumentImageSource);
            RedirectAccordingVerificationCommand = new RelayCommand<TransactionInfo>(this, RedirectAccordingVerification);
            AssignNcidToEligibleTransactionsCommand = new RelayCommand<string>(this, ncid => DoWorkAsync(() => AssignNcidToEligibleTransactionsAsync(ncid)).Forget());
            RefundTargetUpdatedCommand = new RelayCommand(this, OnRefundTargetUpdated);
            ShowPaymentTargetCommand = new RelayCommand(this, () => NavigationService.Navigate(AppPages.RefundTrackerPaymentTargetList));
            VerifyPushNotificationsCommand = new RelayCommand(this, () => VerifyPushNotificationsAsync().Forget());
        }

        #region Properties

        public IEnumerable<InvoiceCandidate> InvoiceCandidates
        {
            get { return _invoiceCandidates; }
            set
            {
                _invoiceCandidates = value;
                RaisePropertyChanged(nameof(InvoiceCandidates));
            }
        }

        public IEnumerable<RequestedTff> RequestedTffs
        {
            get { return _requestedTffs; }
            set
            {
                _requestedTffs = value;
                RaisePropertyChanged(nameof(RequestedTffs));
            }
        }

        /// <summary>
        /// False while the stored traveller's details fail validation; the screen then shows the missing-profile banner.
        /// </summary>
        public bool TravellerIsValid
        {
            get { return _travellerIsValid; }
            private set
            {
                _travellerIsValid = value;
                RaisePropertyChanged(nameof(TravellerIsValid));
            }
        }

        /// <summary>
        /// Set when the traveller signed in or out since the last load, so the screen builds its layout again.
        /// </summary>
        public bool ShouldRefresh
        {
            get { return _shouldRefresh; }
            private set
            {
                _shouldRefresh = value;
                RaisePropertyChanged(nameof(ShouldRefresh));
            }
        }

        /// <summary>
        /// Set when the app was opened from a B2C link; the screen clears it once it has started the B2C onboarding.
        /// </summary>
        public bool IsB2CDeeplink
        {
            get { return _isB2CDeeplink; }
            set
            {
                _isB2CDeeplink = value;
                RaisePropertyChanged(nameof(IsB2CDeeplink));
            }
        }

        /// <summary>
        /// B2C travellers (in a country the app settings list for B2C) add purchases as invoices.
        /// </summary>
        public bool IsB2CUser => _geolocationService?.IsUserB2C == true;

        /// <summary>
        /// The passport number of the last scan.
        /// </summary>
        public string LastScannedPassportNo => PassportNumber;

        /// <summary>
        /// Set by the screen: adds a refund's pass (document id, purchase amount) to the wallet.
        /// </summary>
        public Action<string, decimal> AppleWalletAction { get; set; }

        /// <summary>
        /// Set by the screen: shows the sheet that asks for the missing profile details.
        /// </summary>
        public Action PresentMissingProfileDataSheet { get; set; }

        public bool IsRefundTargetUpdated => _refundTarget?.IsRefundTargetUpdated ?? false;

        public TravellerPaymentTargetResponse TravellerPaymentTarget => _refundTarget?.TravellerPaymentTarget;

        #endregion

        #region Commands

        public RelayCommand<bool> RefreshDataSetCommand { get; private set; }
        public RelayCommand<InvoiceCandidate> ShowInvoiceDetailsCommand { get; private set; }
        public RelayCommand<(RequestedTffInvoice invoice, RequestedTff taxFreeForm)> ShowRequestedTffInvoiceDetailsCommand { get; private set; }
        public RelayCommand<TffRequestUIParam> ShowRequestTffCommand { get; private set; }
        public RelayCommand ChooseDocumentImageSourceCommand { get; private set; }
        public RelayCommand<TransactionInfo> RedirectAccordingVerificationCommand { get; private set; }
        public RelayCommand<string> AssignNcidToEligibleTransactionsCommand { get; private set; }
        public RelayCommand RefundTargetUpdatedCommand { get; private set; }
        public RelayCommand VerifyPushNotificationsCommand { get; private set; }
        public RelayCommand ShowPaymentTargetCommand { get; private set; }

        public AsyncRelayCommand<string> AlipayLoginCommand => _refundTarget?.AlipayLoginCommand;
        public RelayCommand CheckCurrentRefundTargetCommand => _refundTarget?.CheckCurrentRefundTargetCommand;
        public RelayCommand ShowTechnicalErrorCommand => _refundTarget?.ShowTechnicalErrorCommand;

        #endregion

        /// <summary>
        /// Unless the user has turned notifications off, asks for the push permission, which registers the device for
        /// the refund updates.
        /// </summary>
        private async Task VerifyPushNotificationsAsync()
        {
            if (await PlatformService.ArePushNotificationsEnabled())
            {
                await PlatformService.AskForPushNotificationsPermission();
            }
        }

        /// <summary>
        /// The traveller's transactions whose refund is still in progress.
        /// </summary>
        public List<TransactionInfo> FilterOnlyOpenRefunds()
            => _transactionsRepository?.Load()?.Where(transaction => transaction.IsOpen()).ToList() ?? new List<TransactionInfo>();

        public bool HasItemsToShow()
            => FilterOnlyOpenRefunds().Any() || InvoiceCandidates?.Any() == true || RequestedTffs?.Any() == true;

        public void ResetShouldRefresh() => ShouldRefresh = false;

        public Task<Stream> GetRefundPassAsync(string docId, decimal purchaseAmount)
            => _marsService.GetRefundPassAsync(docId, purchaseAmount, ResourceService.CurrentLanguageCode);

        public void NavigateToProfile() => NavigationService.NavigateToTab(AppPages.ProfileHome);

        /// <summary>
        /// The customs and refund points are found from the search screen, which picks the destination the list shows.
        /// </summary>
        public void NavigateToRefundTrackerPointList() => NavigationService.Navigate(AppPages.RefundTrackerPointSearch);

        /// <summary>
        /// Loads the transactions, the invoice candidates and the requested forms of the signed-in traveller and
        /// validates the traveller's details; a guest has none.
        /// </summary>
        private async Task RefreshDataSetAsync(bool force)
        {
            var isGuest = IsGuest == null || IsGuest.Value;
            if (_lastGuestState.HasValue && _lastGuestState != isGuest)
            {
                ShouldRefresh = true;
            }
            _lastGuestState = isGuest;

            var traveller = _travellerRepository?.Load();
            if (isGuest || traveller == null || _marsV2Service == null)
            {
                InvoiceCandidates = Enumerable.Empty<InvoiceCandidate>();
                RequestedTffs = Enumerable.Empty<RequestedTff>();
                return;
            }

            try
            {
                var travellerId = new TravellerId(traveller.TravellerProfileId);
                if (force || _transactionsRepository?.Load() == null)
                {
                    AllTransactions = (await _marsV2Service.GetTransactions())?.Select(transaction => transaction.ToRefundDocument()).ToList();
                }

                InvoiceCandidates = await _marsV2Service.GetInvoiceCandidatesAsync(travellerId);
                RequestedTffs = await _marsV2Service.GetRequestedTffs(travellerId);
                TravellerIsValid = _travellerValidator == null || _travellerValidator.Validate(traveller).IsValid;
            }
            catch (Exception ex)
            {
                TrackingService.TrackException(ex.Message, false, ex);
                await DialogService.ShowErrorAsync(ResourceService.GetString("CommonErrorNetworkError"), ResourceService.GetString("CommonErrorTitle"), ResourceService.GetString("CommonLabelOk"));
            }
        }

        /// <summary>
        /// A form is requested only with complete profile details; otherwise the missing-profile sheet is shown.
        /// </summary>
        private void ShowRequestTff(TffRequestUIParam param)
        {
            if (!TravellerIsValid)
            {
                PresentMissingProfileDataSheet?.Invoke();
                return;
            }

            NavigationService.Navigate(AppPages.RequestTff, param);
        }

        /// <summary>
        /// The invoice images come from the scanner or the photo library; they are uploaded and become a new invoice
        /// candidate of the traveller.
        /// </summary>
        private void ChooseDocumentImageSource()
        {
            _documentImageSourceChooser?.ChooseDocumentImageSource(source =>
            {
                Action<IEnumerable<byte[]>> imagesChosen = images => DoWorkAsync(() => AddInvoiceCandidateAsync(images)).Forget();
                switch (source)
                {
                    case DocumentImageSource.CameraScanner:
                        _documentScanner.ScanForDocuments(imagesChosen);
                        break;
                    case DocumentImageSource.PhotoLibrary:
                        _documentImagePicker.PickImages(imagesChosen);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException(nameof(source), source, null);
                }
            });
        }

        private async Task AddInvoiceCandidateAsync(IEnumerable<byte[]> images)
        {
            var imageList = images?.ToList();
            var traveller = _travellerRepository?.Load();
            if (imageList == null || imageList.Count == 0 || traveller == null)
            {
                return;
            }

            try
            {
                var documentId = await _multimediaService.UploadInvoiceImages(imageList.Select(image => new UploadImageRequest
                {
                    FileContent = image,
                    OriginalFileName = Guid.NewGuid() + ".jpg"
                }));
                var travellerId = new TravellerId(traveller.TravellerProfileId);
                await _marsV2Service.CreateInvoiceCandidateAsync(documentId, travellerId);
                InvoiceCandidates = await _marsV2Service.GetInvoiceCandidatesAsync(travellerId);
            }
            catch (Exception ex)
            {
                TrackingService.TrackException(ex.Message, false, ex);
                await DialogService.ShowErrorAsync(ResourceService.GetString("CommonErrorApiResponse"), ResourceService.GetString("CommonErrorTitle"), ResourceService.GetString("CommonLabelOk"));
            }
        }

        /// <summary>
        /// A payment method is set up for a refund once the traveller's details are complete; before that the
        /// verification is started.
        /// </summary>
        private void RedirectAccordingVerification(TransactionInfo transaction)
        {
            if (TravellerIsValid)
            {
                NavigationService.Navigate(AppPages.RefundTrackerPaymentTargetList);
            }
            else
            {
                NavigationService.Navigate(AppPages.RefundStartVerification);
            }
        }

        /// <summary>
        /// Assigns the payment target to every open transaction that can take one, then loads the transactions again.
        /// </summary>
        private async Task AssignNcidToEligibleTransactionsAsync(string ncid)
        {
            try
            {
                var eligible = FilterOnlyOpenRefunds().Where(transaction => transaction.IsPaymentMethodAssignable).ToList();
                foreach (var transaction in eligible)
                {
                    await _marsV2Service.PostAssignPaymentTargetTransaction(new AssignPaymentTargetToTransactionRequest
                    {
                        DocId = transaction.DocId,
                        PurchaseAmount = transaction.PurchaseAmount,
                        NcId = ncid
                    });
                }

                await RefreshDataSetAsync(true);
                OnRefundTargetUpdated();
            }
            catch (Exception ex)
            {
                TrackingService.TrackException(ex.Message, false, ex);
                ShowTechnicalErrorCommand?.Execute(null);
            }
        }

        /// <summary>
        /// Back to the purchases once the refund target is set.
        /// </summary>
        private void OnRefundTargetUpdated()
        {
            NavigationService.GoBackTo(AppPages.RefundTrackerHome);
        }
    }
}
