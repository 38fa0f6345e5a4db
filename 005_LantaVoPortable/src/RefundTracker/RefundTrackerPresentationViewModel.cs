/*
 * Drives the refund tracker screen. It loads the user's refund documents from _marsService into
 * AllTransactions and splits them into pending and completed lists. Taps are routed to navigation,
 * device registration and passport-scan verification. Loading happens on init when the list is
 * empty or the local cache's force-refresh flag is set, and on a manual refresh only while that
 * flag is set. A passport scan posts the traveller to the service, then either offers sign-in for
 * an existing account or reloads the list and reports whether new purchases were found. All three
 * load paths count a null IsGuest as a guest session.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using LantaVo.Portable.Api;
using LantaVo.Portable.Common;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.Models.Travellers;
using LantaVo.Portable.Onboarding;
using LantaVo.Portable.RefundTracker.Services;
using LantaVo.Portable.RefundTracker.Services.DataModel;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Storage;
using LantaVo.Portable.Utilities;
using LantaVo.Portable.Statics;
using ZXing;
using System.Net;
using DeviceInstallation = LantaVo.Portable.RefundTracker.Services.DataModel.DeviceInstallation;
using Passport = LantaVo.Portable.Models.Travellers.Passport;

namespace LantaVo.Portable.RefundTracker
{
    public partial class RefundTrackerPresentationViewModel : ScanViewModel
    {
        private readonly ILocalCache _localCache;
        private readonly IMarsService _marsService;
        private readonly ILoginService _loginService;

        /// <summary>
        /// Holds the full, unfiltered list of refund documents. It stays null until the first load
        /// completes, and FilterRefunds and the two availability flags report that as no refunds.
        /// </summary>
        private List<RefundDocument> _allTransactions;

        private string _totalSavings;
        private RefundDocument _lastTrackedRefund;
        private string _totalSavingsCurrency;

        private bool _showRefundBadge;

        protected override string PageName => TrackingStatics.ScreenName_RefundTracking;

        public List<RefundDocument> AllTransactions
        {
            get => _allTransactions;

            set
            {
                _allTransactions = value;
                RaisePropertyChanged(nameof(AllTransactions));
            }
        }

        public string TotalSavings
        {
            get => _totalSavings;

            set
            {
                // Only a changed string raises PropertyChanged, unlike the other setters here,
                // which notify on every assignment.
                if (_totalSavings != value)
                {
                    _totalSavings = value;
                    RaisePropertyChanged(nameof(TotalSavings));
                }
            }
        }

        public RefundDocument LastTrackedRefund
        {
            get => _lastTrackedRefund;
            set
            {
                _lastTrackedRefund = value;
                RaisePropertyChanged(nameof(LastTrackedRefund));
            }
        }

        public string TotalSavingsCurrency
        {
            get => _totalSavingsCurrency;
            set
            {
                _totalSavingsCurrency = value;
                RaisePropertyChanged(nameof(TotalSavingsCurrency));
            }
        }

        public bool ShowRefundBadge
        {
            get => _showRefundBadge;
            set
            {
                _showRefundBadge = value;
                RaisePropertyChanged(nameof(ShowRefundBadge));
            }
        }

        /// <summary>
        /// FilterRefunds returns null before loading, and the lifted comparison null &gt; 0 is
        /// false, so both flags read false until AllTransactions is set. Both are recomputed on
        /// every read.
        /// </summary>
        public bool PendingRefundsAvailable => FilterRefunds()?.Count > 0;

        public bool CompletedRefundsAvailable => FilterRefunds(true)?.Count > 0;

        public RelayCommand RegisterNewRefundCommand { get; private set; }

        public RelayCommand RefreshRefundsCommand { get; private set; }

        public RelayCommand<RefundDocument> ShowRefundDetailsCommand { get; private set; }

        public RelayCommand ShowCompletedRefundsCommand { get; private set; }

        public RelayCommand<DeviceInstallation> RegisterDeviceCommand { get; private set; }

        public RelayCommand<string> UnregisterDeviceCommand { get; private set; }

        public RelayCommand ProcessScanCommand { get; private set; }

        public RelayCommand SignUpCommand { get; private set; }

        public RelayCommand LoginCommand { get; private set; }

        /// <summary>
        /// Both are nullable, so a missing service yields null instead of throwing. For IsGuest the
        /// lifted ! keeps null as null, and the callers below count null as a guest.
        /// </summary>
        public bool? IsDeviceRegistered => _marsService?.IsDeviceRegistered;

        public bool? IsGuest => !_loginService?.UserIsLoggedIn;

        #region Constructor

        /// <summary>
        /// Creates each command once. Several handlers only log a tracking event and navigate.
        /// </summary>
        public RefundTrackerPresentationViewModel(INavigationService navigationService, ITrackingService trackingService, IResourceService resourceService, IDialogService dialogService, IScannerService scannerService, IPlatformService platformService, IOnlineResourceService onlineResourceService, ILocalCache localCache, IMarsService marsService, ILoginService loginService)
            : base(navigationService, trackingService, resourceService, dialogService, scannerService, platformService, onlineResourceService)
        {
            _localCache = localCache;
            _marsService = marsService;
            _loginService = loginService;

            RegisterNewRefundCommand = new RelayCommand(OnRegisterNewRefund);
            RefreshRefundsCommand = new RelayCommand(OnRefreshRefunds);
            ShowRefundDetailsCommand = new RelayCommand<RefundDocument>(ShowRefundDetails);
            ShowCompletedRefundsCommand = new RelayCommand(ShowCompletedRefunds);
            RegisterDeviceCommand = new RelayCommand<DeviceInstallation>(OnRegisterDevice);
            UnregisterDeviceCommand = new RelayCommand<string>(OnUnregisterDevice);
            ProcessScanCommand = new RelayCommand(OnProcessScan);
            SignUpCommand = new RelayCommand(OnSignUp);
            LoginCommand = new RelayCommand(OnLogin);
        }

        #endregion

        private async Task UpdateTransactionsAsync()
        {
            // A null IsGuest, which happens when there is no login service, is treated as a guest
            // session.
            var isGuest = IsGuest == null || IsGuest.Value;

            // A failed badge check must not stop the list reload below. Connection failures are
            // only tracked as non-fatal; any other error is tracked as fatal and shown to the
            // user.
            try
            {
                ShowRefundBadge = await _marsService.IsDataModified(isGuest);
            }
            catch (ApiConnectionFailureException ex)
            {
                TrackingService.TrackException(ex.Message, false, ex);
            }
            catch (Exception ex)
            {
                TrackingService.TrackException(ex.Message, true, ex);
                await DialogService.ShowErrorAsync(ex, ResourceService.GetString("CommonErrorTitle"), ResourceService.GetString("CommonLabelOk"));
            }

            // This call is outside the try, so an exception from loading transactions propagates
            // to the caller, which in OnInit is the DoWorkAsync wrapper.
            AllTransactions = await _marsService.GetTransactions(false, ResourceService.CurrentLanguageCode, isGuest);
        }

        protected override void OnInit()
        {
            base.OnInit();

            // Both tasks are started without awaiting, so they may interleave, and OnInit returns
            // before either finishes.
            DoWorkAsync(InitialiseData).Forget();

            // Reloads when nothing is loaded yet (null or empty) or when the force-refresh flag in
            // the shared local cache is set. Otherwise the previously loaded list is kept.
            if (AllTransactions == null || AllTransactions.Count == 0 || _localCache.ForceRefresh)
            {
                DoWorkAsync(UpdateTransactionsAsync, null, true)
                .Forget();

                // The flag is cleared as soon as the reload is started, not when it completes.
                _localCache.SetForceRefreshFlag(false);
            }
        }

        public void TrackEvent(String action, String label, String category)
        {
            TrackingService.TrackEvent(action, label, category);
        }

        private async Task RefreshRefundListAsync()
        {
            // Every error is tracked as non-fatal, and each kind maps to its own localised
            // message: network failure, unexpected API response, or any other error, which is
            // shown with the API-response text.
            try
            {
                // Does nothing unless the force-refresh flag is set. A manual refresh with the
                // flag clear neither calls the service nor shows a dialog.
                if (_localCache.ForceRefresh)
                {
                    var tempRefund = _localCache.SelectedTransaction;
                    // A selected transaction marked IsFirstTimeLoaded is surfaced once as
                    // LastTrackedRefund. Clearing its flag keeps a later refresh from surfacing it
                    // again.
                    if (tempRefund?.IsFirstTimeLoaded == true)
                    {
                        LastTrackedRefund = tempRefund;
                        LastTrackedRefund.IsFirstTimeLoaded = false;
                    }

                    var isGuest = IsGuest == null || IsGuest.Value;

                    // Passes true as the first argument, whereas the init and scan paths pass
                    // false.
                    AllTransactions = await _marsService.GetTransactions(true, ResourceService.CurrentLanguageCode, isGuest);
                    // The flag is cleared only after the load succeeds, so after a failure it
                    // stays set and the next refresh tries again.
                    _localCache.SetForceRefreshFlag(false);
                }
            }
            catch (ApiConnectionFailureException ex)
            {
                TrackingService.TrackException(ex.Message, false, ex);
                await DialogService.ShowErrorAsync(ResourceService.GetString("CommonErrorNetworkError"),
                    ResourceService.GetString("CommonErrorTitle"),
                    ResourceService.GetString("CommonLabelOk"));
            }
            catch (UnexpectedApiResponseException ex)
            {
                TrackingService.TrackException("Unexpected API response from ProcessScanAsync", false, ex);
                await DialogService.ShowErrorAsync(ResourceService.GetString("CommonErrorApiResponse"),
                    ResourceService.GetString("SignUpStep2ErrorTitle"),
                    ResourceService.GetString("CommonLabelOk"));
            }
            catch (Exception ex)
            {
                TrackingService.TrackException(ex.Message, false, ex);
                await DialogService.ShowErrorAsync(ResourceService.GetString("CommonErrorApiResponse"),
                                                ResourceService.GetString("CommonErrorTitle"),
                                                ResourceService.GetString("CommonLabelOk"));
            }
        }

        private void ShowRefundDetails(RefundDocument selectedRefund)
        {
            TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_RefundTracker_ShowDetails, "");
            // The selected refund is passed on through the local cache rather than as a navigation
            // argument. It is stored before navigation starts.
            _localCache.SetSelectedTransaction(selectedRefund);
            NavigationService.Navigate(NavigationTargets.RefundTrackerDetails);
        }

        /// <summary>
        /// Splits AllTransactions by IsInProgress. The default call returns in-progress (pending)
        /// items, and true returns the rest. Example: with three documents of which one is in
        /// progress, FilterRefunds() gives one and FilterRefunds(true) gives two. Before any load
        /// it returns null, not an empty list.
        /// </summary>
        public List<RefundDocument> FilterRefunds(bool showCompleted = false)
        {
            if (AllTransactions == null)
            {
                return null;
            }

            if (showCompleted)
            {
                return AllTransactions.Where(r => r.IsInProgress() == false).ToList();
            }
            else
            {
                return AllTransactions.Where(r => r.IsInProgress() == true).ToList();
            }
        }

        public async void Wait()
        {
            await Task.Delay(700);
        }

        #region ICommand

        protected async Task RegisterDeviceAsync(DeviceInstallation installation)
        {
            // The current UI language is written onto the installation before it is sent,
            // replacing any value the caller set. The device id passed separately is taken from
            // the same object.
            installation.LanguageCode = ResourceService.CurrentLanguageCode;
            await _marsService.RegisterDeviceAsync(installation.DeviceId, installation);
        }

        protected async Task UnregisterDeviceAsync(string deviceId)
        {
            await _marsService.UnregisterDeviceAsync(deviceId);
        }

        #endregion

        private void OnRegisterNewRefund()
        {
            TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_RefundTracker_NewRefund, "");
            NavigationService.Navigate(NavigationTargets.RefundTrackerRegister);
        }

        private void OnRefreshRefunds()
        {
            TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_RefundTracker_Refresh, "");
            // The returned task is not awaited, so the handler returns at once while the refresh
            // continues in the background.
            RefreshRefundListAsync().ConfigureAwait(continueOnCapturedContext: false);
        }

        private void ShowCompletedRefunds()
        {
            TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_RefundTracker_ShowCompleted, "");
            NavigationService.Navigate(NavigationTargets.RefundTrackerCompleted);
        }

        private void OnRegisterDevice(DeviceInstallation installation)
        {
            TrackingService.TrackEvent(TrackingStatics.Event_Mars_Register_Device, TrackingStatics.Parameter_Push_RegisterToMars, "");
            // Uses the same pattern as the refresh handler: the registration call carries on after
            // the command returns.
            RegisterDeviceAsync(installation).ConfigureAwait(continueOnCapturedContext: false);
        }

        private void OnUnregisterDevice(string deviceId)
        {
            TrackingService.TrackEvent(TrackingStatics.Event_Mars_Unregister_Device, TrackingStatics.Parameter_Push_UnregisterToMars, "");
            // The unregistration call likewise runs on after the command returns.
            UnregisterDeviceAsync(deviceId).ConfigureAwait(continueOnCapturedContext: false);
        }

        public async void OnProcessScan()
        {
            // Scanning proceeds only once a country of issue is selected and a passport number is
            // present. Names and expiry date are not checked here.
            if (SelectedCountryOfIssue != null && !String.IsNullOrEmpty(PassportNumber))
            {
                await DoWorkAsync(ProcessScanAsync);
            }
        }

        private void OnSignUp()
        {
            TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_RefundTracker_SignUp, "");
            NavigationService.Navigate(NavigationTargets.SignUp);
        }

        private void OnLogin()
        {
            TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_RefundTracker_SignIn, "");
            NavigationService.Navigate(NavigationTargets.SignIn);
        }

        private async Task ProcessScanAsync()
        {
            // The traveller is built from the scan fields of the base view model. The country is
            // sent as its ISO code, and the registration source code is a fixed value.
            var traveller = new TravellerCreate
            {
                FirstName = FirstName,
                LastName = LastName,
                Passport = new Passport
                {
                    Country = SelectedCountryOfIssueIso,
                    Number = PassportNumber,
                },
                RegistrationSourceCode = "OTMOB004XXXXXXXXX000",
            };

            if (PassportExpiryDate != null)
            {
                // Expiry is sent as day/month/year plus time in the invariant culture. For
                // example, 5 March 2030 at midnight becomes "05/03/2030 00:00:00".
                traveller.Passport.ExpiryDate = PassportExpiryDate.Value.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
            }

            try
            {
                // StartWork is paired with FinishWork in the finally block, so the busy state ends
                // on every path, including after a catch that shows a dialog.
                StartWork();
                var httpStatusCode = await _marsService.AssignTravellerToDeviceAsync(travellerCreate: traveller,
                                                                                    deviceId: null);

                // A Conflict status leads to looking up the existing traveller by passport number
                // and country, only to show its masked email and offer sign-in. Any status other
                // than Conflict or OK falls through with no message.
                if (httpStatusCode == HttpStatusCode.Conflict)
                {
                    var existingTraveller = await _marsService.GetTravellerAsync(passportNumber: PassportNumber,
                                                                                                countryOfIssue: SelectedCountryOfIssueIso);
                    // The dialog is started without awaiting, so FinishWork runs and the busy
                    // state ends while the dialog is still open.
                    ShowAccountExistsDialog(existingTraveller.EmailAddress).Forget();
                }
                else if (httpStatusCode == HttpStatusCode.OK)
                {
                    var isGuest = IsGuest == null || IsGuest.Value;
                    // The modification check runs before the list is reloaded, and its result
                    // picks the dialog. Modified data gives the verification-successful dialog
                    // with a sign-up option; otherwise the no-purchase dialog offers registering a
                    // refund.
                    var dataModified = await _marsService.IsDataModified(isGuest);

                    AllTransactions = await _marsService.GetTransactions(false, ResourceService.CurrentLanguageCode, isGuest);

                    if (dataModified)
                        ShowVerificationSuccessfulDialog().Forget();
                    else
                        ShowNoPurchaseFoundDialog().Forget();
                }
            }
            catch (ApiConnectionFailureException ex)
            {
                TrackingService.TrackException(ex.Message, false, ex);
                await DialogService.ShowErrorAsync(ResourceService.GetString("CommonErrorNetworkError"),
                                                ResourceService.GetString("CommonErrorTitle"),
                                                ResourceService.GetString("CommonLabelOk"));
            }
            catch (UnexpectedApiResponseException ex)
            {
                TrackingService.TrackException("Unexpected API response from ProcessScanAsync", false, ex);
                await DialogService.ShowErrorAsync(ResourceService.GetString("CommonErrorApiResponse"),
                                                ResourceService.GetString("SignUpStep2ErrorTitle"),
                                                ResourceService.GetString("CommonLabelOk"));
            }
            catch (Exception ex)
            {
                TrackingService.TrackException(ex.Message, false, ex);
                await DialogService.ShowErrorAsync(ResourceService.GetString("CommonErrorApiResponse"),
                                                ResourceService.GetString("CommonErrorTitle"),
                                                ResourceService.GetString("CommonLabelOk"));
            }
            finally
            {
                FinishWork();
            }
        }

        private async Task ShowVerificationSuccessfulDialog()
        {
            var body = ResourceService.GetString("RefundTrackerVerificationSuccessfulMessage");
            var title = ResourceService.GetString("RefundTrackerVerificationSuccessfulTitle");
            var confirmText = ResourceService.GetString("CommonLabelUpgrade").ToUpperInvariant();
            var cancelText = ResourceService.GetString("CommonLabelNotNow").ToUpperInvariant();

            var confirmation = await DialogService.ShowGenericMessageAsync(body, title, confirmText, cancelText);

            if (confirmation)
            {
                // Confirming goes through OnSignUp, so the sign-up event is tracked as if the
                // button had been tapped.
                OnSignUp();
            }
        }

        private async Task ShowAccountExistsDialog(string email)
        {
            var bodyTemplate = ResourceService.GetString("RefundTrackerAccountExistsMessage");
            var title = ResourceService.GetString("RefundTrackerAccountExistsTitle");
            var confirmText = ResourceService.GetString("SignInHomeButtonLogin").ToUpperInvariant();
            var cancelText = ResourceService.GetString("CommonLabelCancel").ToUpperInvariant();

            // The masked email fills the template's placeholder. A null email is formatted as an
            // empty string rather than throwing.
            var body = string.Format(bodyTemplate, email?.MaskEmail());

            var confirmation = await DialogService.ShowGenericMessageAsync(body, title, confirmText, cancelText, cancellable: true);

            if (confirmation)
            {
                // Confirming goes through OnLogin, which tracks the sign-in event and opens the
                // sign-in screen.
                OnLogin();
            }
        }

        private async Task ShowNoPurchaseFoundDialog()
        {
            var body = ResourceService.GetString("RefundTrackerNoPurchaseFoundMessage");
            var title = ResourceService.GetString("RefundTrackerNoPurchaseFoundTitle");
            // The confirm label reuses the document-id caption string.
            var confirmText = ResourceService.GetString("RefundTrackerDetailsLabelDocId").ToUpperInvariant();
            var cancelText = ResourceService.GetString("CommonLabelCancel").ToUpperInvariant();

            var confirmation = await DialogService.ShowGenericMessageAsync(body, title, confirmText, cancelText, cancellable: true);

            if (confirmation)
            {
                // Confirming goes through OnRegisterNewRefund, which tracks the event and opens
                // the register screen.
                OnRegisterNewRefund();
            }
        }
    }
}
