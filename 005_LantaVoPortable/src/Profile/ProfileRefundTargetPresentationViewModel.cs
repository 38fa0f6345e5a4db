/*
 * Backs the profile screens where a traveller views and changes the account that refunds are paid
 * to: a credit card, Alipay or WeChat. Commands move between those screens and read card data from
 * a scanner service. They send the chosen target through the payment strategy; card numbers are
 * first encrypted with a public key fetched from the Mars service. Alipay and WeChat logins look
 * up the account by login ID. Alipay keeps the result on the shared PaymentTargetInfo.Instance
 * until a confirm command runs, while WeChat changes the target at once. Results reach the view
 * through IsRefundTargetUpdated, TravellerPaymentTarget and LoginIdValidationProperty, and
 * failures through dialogs.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using LantaVo.Portable.Api;
using LantaVo.Portable.Common;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Models.AccountVerification;
using LantaVo.Portable.Models.More;
using LantaVo.Portable.Models.PaymentTarget;
using LantaVo.Portable.Models.RefundMethod;
using LantaVo.Portable.Models.RefundValidation;
using LantaVo.Portable.Models.Travellers;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Services;
using LantaVo.Portable.Services.Travellers;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Storage;
using LantaVo.Portable.Strategies;
using LantaVo.Portable.Utilities;
using LantaVo.Portable.Utilities.PCI;
using ViewModelBase = LantaVo.Portable.Common.ViewModelBase;

namespace LantaVo.Portable.Profile
{
    public class ProfileRefundTargetPresentationViewModel : ViewModelBase
    {
        /// <summary>
        /// Receives the tokenized PAN from the card reader handler, not a typed number; the public
        /// setter also lets a bound view write it.
        /// </summary>
        private string _creditCardNumber;
        private bool _documentIdScanned;
        private bool _isRefundTargetUpdated;
        private MarsPublicKey _marsPublicKey;
        /// <summary>
        /// Filled by CheckCurrentRefundTarget with the payment target the Mars service returns for
        /// the traveller's Ncid.
        /// </summary>
        private TravellerPaymentTargetResponse _travellerPaymentTarget;
        private string _aliayLoginId;
        private string _weChatLoginId;
        /// <summary>
        /// The latest validation error whose field is one of the login IDs, or null when the last
        /// response had none.
        /// </summary>
        private ErrorFieldAndMessage _loginIdValidationProperty;
        private readonly IPlatformService _platformService;
        private readonly ITravellerRepository _travellerRepository;
        private readonly IMarsService _marsService;
        private readonly ILocalCache _localCache;
        /// <summary>
        /// Encrypts the space-free card number with the fetched Mars key inside the card overload
        /// of ChangeRefundTarget.
        /// </summary>
        private readonly IEncrypt _panEncryptor;
        private readonly IPaymentStrategy _paymentStrategy;

        protected override string PageName => TrackingStatics.ScreenName_ProfileRefundTarget;

        public ICardReaderService CardReaderService { get; }
        public RelayCommand ScanCreditCardCommand { get; private set; }
        public RelayCommand ShowGoToSettingsDialogCommand { get; private set; }
        public RelayCommand ShowRefundTargetsCommand { get; set; }
        public RelayCommand ShowRefundTargetCommand { get; set; }
        public RelayCommand ShowCreditCardCommand { get; set; }
        public RelayCommand ShowAlipayCommand { get; set; }
        public RelayCommand ShowWeChatCommand { get; set; }
        public RelayCommand CheckCurrentRefundTargetCommand { get; set; }
        public RelayCommand<(string refundTargetCardNumber, string refundTargetCardExpiryDate)> ChangeRefundTargetToCreditCardCommand { get; set; }
        public RelayCommand ShowTechnicalErrorCommand { get; private set; }
        public RelayCommand ShowHomeCommand { get; private set; }
        public AsyncRelayCommand<string> AlipayLoginCommand { get; private set; }
        public RelayCommand PaymentTargetConfirmCommand { get; private set; }
        public AsyncRelayCommand<string> WeChatLoginCommand { get; private set; }
        public RelayCommand<bool> ChangeRefundTargetCommand { get; set; }

        /// <summary>
        /// Static and public, so every instance shares one value and any code can change it;
        /// ShowProfileRefundTarget passes it as the navigation parameter of the change page.
        /// </summary>
        public static string OnBackDestinationPage = AppPages.ProfileHome;

        public string CreditCardNumber
        {
            get
            {
                return _creditCardNumber;
            }
            set
            {
                // Only a real change raises PropertyChanged; the card reader handler depends on
                // this by clearing the value before writing the token.
                if (_creditCardNumber != value)
                {
                    _creditCardNumber = value;
                    RaisePropertyChanged(nameof(CreditCardNumber));
                }
            }
        }
        /// <summary>
        /// These have private setters with no change notification; the reader handler writes them
        /// just before CreditCardNumber raises its change.
        /// </summary>
        public string MaskedCreditCardNumber { get; private set; }
        public string ExpirationDate { get; private set; }
        public bool DocumentIdScanned
        {
            get
            {
                return _documentIdScanned;
            }
            set
            {
                _documentIdScanned = value;
                RaisePropertyChanged(nameof(DocumentIdScanned));
            }
        }
        public bool IsRefundTargetUpdated
        {
            get
            {
                return _isRefundTargetUpdated;
            }
            set
            {
                _isRefundTargetUpdated = value;
                RaisePropertyChanged(nameof(IsRefundTargetUpdated));
            }
        }
        public MarsPublicKey MarsPublicKey
        {
            get
            {
                return _marsPublicKey;
            }
            set
            {
                _marsPublicKey = value;
                RaisePropertyChanged(nameof(MarsPublicKey));
            }
        }
        public TravellerPaymentTargetResponse TravellerPaymentTarget
        {
            get
            {
                return _travellerPaymentTarget;
            }
            set
            {
                _travellerPaymentTarget = value;
                RaisePropertyChanged(nameof(TravellerPaymentTarget));
            }
        }
        public string AlipayLoginId
        {
            get
            {
                return _aliayLoginId;
            }
            set
            {
                _aliayLoginId = value;
                RaisePropertyChanged(nameof(AlipayLoginId));
            }
        }
        public string WeChatLoginId
        {
            get
            {
                return _weChatLoginId;
            }
            set
            {
                _weChatLoginId = value;
                RaisePropertyChanged(nameof(WeChatLoginId));
            }
        }
        public ErrorFieldAndMessage LoginIdValidationProperty
        {
            get
            {
                return _loginIdValidationProperty;
            }
            set
            {
                // Compares by reference, so a different object with the same field and message
                // still notifies, while assigning null twice in a row does not.
                if (!ReferenceEquals(_loginIdValidationProperty, value))
                {
                    _loginIdValidationProperty = value;
                    RaisePropertyChanged(nameof(LoginIdValidationProperty));
                }
            }
        }
        /// <summary>
        /// new bool() is false, so a missing cache, settings section or payment method block turns
        /// the option off.
        /// </summary>
        public bool IsCreditCardAllowed => _localCache?.AppSettings?.Profile?.PaymentMethod?.IsCreditCardAllowed ?? new bool();
        public bool IsAlipayAllowed => _localCache?.AppSettings?.Profile?.PaymentMethod?.IsAlipayAllowed ?? new bool();
        public bool IsWeChatAllowed => _localCache?.AppSettings?.Profile?.PaymentMethod?.IsWeChatAllowed ?? new bool();
        /// <summary>
        /// Uses the same false fallback as the three payment method switches above.
        /// </summary>
        public bool IsVisaPromotionEnabled => _localCache?.AppSettings?.Common?.IsVisaPromotionEnabled ?? new bool();
        public ProfileRefundTargetPresentationViewModel(
            INavigationService navigationService,
            ITrackingService trackingService,
            IResourceService resourceService,
            IDialogService dialogService,
            IPlatformService platformService,
            ICardReaderService cardReaderService,
            ITravellerRepository travellerRepository,
            IMarsService marsService,
            ILocalCache localCache,
            IEncrypt panEncryptor,
            IPaymentStrategy paymentStrategy)
            : base(navigationService, trackingService, resourceService, dialogService)
        {
            _platformService = platformService;
            _travellerRepository = travellerRepository;
            _marsService = marsService;
            _localCache = localCache;
            _panEncryptor = panEncryptor;
            _paymentStrategy = paymentStrategy;
            CardReaderService = cardReaderService;
            // Each command wraps one private method: the credit card command takes a tuple of card
            // number and expiry text, the login commands take the typed login ID, and
            // ChangeRefundTargetCommand takes a bool choosing between saving and going back.
            ScanCreditCardCommand = new RelayCommand(this, OnScanCreditCard);
            ShowGoToSettingsDialogCommand = new RelayCommand(this, ShowGoToSettings);
            ShowRefundTargetsCommand = new RelayCommand(this, ShowRefundTargets);
            ShowRefundTargetCommand = new RelayCommand(this, ShowProfileRefundTarget);
            ShowTechnicalErrorCommand = new RelayCommand(this, ShowTechnicalErrorMessageAsync);
            ShowCreditCardCommand = new RelayCommand(this, ShowCreditCard);
            ShowHomeCommand = new RelayCommand(this, ShowHome);
            ShowAlipayCommand = new RelayCommand(this, ShowAlipay);
            ShowWeChatCommand = new RelayCommand(this, ShowWeChat);
            ChangeRefundTargetToCreditCardCommand = new RelayCommand<(string refundTargetCardNumber, string refundTargetCardExpiryDate)>(this, ChangeRefundTarget);
            CheckCurrentRefundTargetCommand = new RelayCommand(this, CheckCurrentRefundTarget);
            AlipayLoginCommand = new AsyncRelayCommand<string>(this, OnAlipayLoginAsync);
            PaymentTargetConfirmCommand = new RelayCommand(this, OnPaymentTargetConfirm);
            WeChatLoginCommand = new AsyncRelayCommand<string>(this, OnWeChatLoginAsync);
            ChangeRefundTargetCommand = new RelayCommand<bool>(this, ExecuteChangeRefundTargetCommand);
        }

        protected override void OnInit()
        {
            base.OnInit();
            // Removing before adding keeps a single subscription if OnInit runs more than once on
            // the same instance; removing a handler that is not attached does nothing.
            CardReaderService.OnReadCreditCardData -= CardReaderService_OnReadCreditCardData;
            CardReaderService.OnReadCreditCardData += CardReaderService_OnReadCreditCardData;
        }

        /// <summary>
        /// Hands both callbacks straight to the platform service, so the caller decides what
        /// happens on grant or denial.
        /// </summary>
        public void RequestCameraPermission(Action permissionGranted, Action permissionDenied) => _platformService.RequestCameraPermission(permissionGranted, permissionDenied);

        public async void ShowGoToSettings()
        {
            // A true result means the settings button was chosen, which opens the app's system
            // settings; cancel leaves everything as it is.
            var result = await DialogService.ShowMessageAsync(ResourceService.GetString("CommonLabelCameraDisabledDescription"), ResourceService.GetString("CommonLabelCameraDisabled"), ResourceService.GetString("ProfileHomeLabelSettings"), ResourceService.GetString("CommonLabelCancel"));
            if (result)
            {
                _platformService.OpenAppSettings();
            }
        }

        private void OnScanCreditCard()
        {
            TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_Generic_ScanBarcode);
            // The null-conditional skips the read when no reader service was injected, but
            // DocumentIdScanned is still cleared.
            CardReaderService?.Read();
            // Cleared on each scan request; only a non-null card data event sets it back to true.
            DocumentIdScanned = false;
        }

        private void CardReaderService_OnReadCreditCardData(object sender, EvtCreditCardData e)
        {
            if (e != null)
            {
                // Clearing first forces a PropertyChanged for CreditCardNumber even when the same
                // token is read twice in a row, because the setter ignores equal values.
                CreditCardNumber = string.Empty;
                MaskedCreditCardNumber = e.MaskedPan;
                ExpirationDate = e.ExpiryDate;
                CreditCardNumber = e.TokenizedPan;
                DocumentIdScanned = true;
            }
        }

        private void ShowRefundTargets()
        {
            NavigationService.Navigate(AppPages.ProfileRefundTargetsList);
        }

        private void ShowProfileRefundTarget()
        {
            NavigationService.Navigate(AppPages.ProfileRefundTargetChange, OnBackDestinationPage);
        }

        private async void ChangeRefundTarget((string refundTargetCardNumber, string refundTargetCardExpiryDate) refundDetail)
        {
            try
            {
                // FinishWork in the finally block runs on every path, including the early returns
                // for an invalid month or year.
                StartWork(false);
                int expirityMonth = 0;
                int expirityYear = 0;
                // Expects month and year separated by a slash. Input without a slash leaves one
                // element, so monthYear[1] throws, and non-numeric parts make int.Parse throw;
                // both reach the general catch and show the technical error dialog.
                string[] monthYear = refundDetail.refundTargetCardExpiryDate.Split('/');
                string refundTargetCardExpiryMonth = monthYear[0];
                string refundTargetCardExpiryYear = monthYear[1];
                expirityMonth = int.Parse(refundTargetCardExpiryMonth);
                expirityYear = int.Parse(refundTargetCardExpiryYear);
                if (expirityMonth < 1 || expirityMonth > 12)
                {
                    ShowInvalidMonthErrorMessageAsync();
                    return;
                }
                // The year is compared as two digits: the lower bound is the current year minus
                // 2000 and the upper bound is 99, the same bounds the year error message shows.
                if (expirityYear < DateTime.Now.Year - 2000 || expirityYear > 99)
                {
                    ShowInvalidYearErrorMessageAsync();
                    return;
                }
                // The key is fetched again on each attempt and kept in MarsPublicKey before the
                // card number is encrypted with it.
                MarsPublicKey = await _marsService.GetMarsPublicKey();
                // Strips grouping spaces so the encryptor receives an unbroken digit string.
                string refundTargetCardNumber = refundDetail.refundTargetCardNumber.Replace(" ", string.Empty);
                string encryptedCardNumber = _panEncryptor.Encrypt(refundTargetCardNumber, MarsPublicKey?.Key);
                PaymentStrategyInfo paymentStrategyInfo = new PaymentStrategyInfo(encryptedCardNumber, expirityMonth, expirityYear);
                // The strategy reports the outcome as a bool, and that value, true or false, is
                // exposed to the view through IsRefundTargetUpdated.
                bool result = await _paymentStrategy.ChangeRefundTargetToTraveller(paymentStrategyInfo);
                IsRefundTargetUpdated = result;
            }
            catch (NotCreditablePaymentTargetException)
            {
                ShowNonCreditableErrorMessageAsync();
            }
            catch (Exception)
            {
                ShowTechnicalErrorMessageAsync();
            }
            finally
            {
                FinishWork(false);
            }
        }

        /// <summary>
        /// Switches the refund target to an existing payment target identified by Ncid; the Alipay
        /// confirm, WeChat login and preferred-flag paths all end here. As async void it cannot be
        /// awaited, so callers return before the change finishes.
        /// </summary>
        private async void ChangeRefundTarget(string ncid)
        {
            try
            {
                StartWork(false);
                PaymentStrategyInfo paymentStrategyInfo = new PaymentStrategyInfo(ncid);
                bool result = await _paymentStrategy.ChangeRefundTargetToTraveller(paymentStrategyInfo);
                IsRefundTargetUpdated = result;
            }
            catch (NotCreditablePaymentTargetException)
            {
                ShowNonCreditableErrorMessageAsync();
            }
            catch (Exception)
            {
                ShowTechnicalErrorMessageAsync();
            }
            finally
            {
                FinishWork(false);
            }
        }

        private async void CheckCurrentRefundTarget()
        {
            // Load runs outside the try. Inside it, the remote traveller's Ncid is copied onto the
            // local one, which is saved with fresh verifications, and that Ncid then selects the
            // payment target to show.
            await DoWorkAsync(async () =>
            {
                Traveller currentTraveller = _travellerRepository.Load();
                try
                {
                    Traveller traveller = await _marsService.GetTravellerAsync();
                    currentTraveller.Ncid = traveller.Ncid;
                    IEnumerable<Verification> verifications = await _marsService.GetVerificationsAsync();
                    _travellerRepository.Save(currentTraveller, verifications);
                    TravellerPaymentTarget = await _marsService.GetTravellerPaymentTarget(traveller.Ncid);
                }
                catch
                {
                    // Any failure, including a null from Load that only surfaces at the Ncid
                    // assignment, leaves the page and shows the technical error.
                    GoBackCommand.ExecuteAndTrack();
                    ShowTechnicalErrorMessageAsync();
                }
            });
        }

        private void ShowNonCreditableErrorMessageAsync()
        {
            string title = ResourceService.GetString("ErrorMessages_CouldNotAddPaymentMethod");
            string message = "Payment method is not suitable to receive a refund. Please try another one.";
            string retry = ResourceService.GetString("ErrorMessages_Retry");
            string addAnotherMethod = ResourceService.GetString("ErrorMessages_AddAnotherMethod");
            // The callback gets a nullable result: only an explicit false, from the button passed
            // second, goes back; true or null keeps the user on the page to retry.
            DialogService.ShowMessageAsync(message, title, retry, addAnotherMethod, result =>
            {
                if (result != null && !(bool)result)
                {
                    GoBackCommand.ExecuteAndTrack();
                }
            });
        }

        private void ShowTechnicalErrorMessageAsync()
        {
            string title = ResourceService.GetString("CommonErrorTechnical");
            string message = ResourceService.GetString("ProfileRefundChangeError");
            string ok = ResourceService.GetString("CommonLabelOk");
            // The dialog task is not awaited, so this helper and its callers carry on at once.
            DialogService.ShowGenericMessageAsync(message, title, ok);
        }

        private void ShowAlipayLoginErrorMessageAsync()
        {
            string title = ResourceService.GetString("RefundValidationAlipayLoginErrorTittle");
            string message = ResourceService.GetString("RefundValidationAlipayLoginErrorMessage");
            string ok = ResourceService.GetString("CommonLabelOk");
            DialogService.ShowGenericMessageAsync(message, title, ok);
        }

        private void ShowInvalidMonthErrorMessageAsync()
        {
            string title = ResourceService.GetString("CommonErrorTitle");
            var invalidMonthError = ResourceService.GetString("ProfileRefundCreditCardExpiryMonthRangeMessage");
            // The range message receives the valid bounds 1 and 12 as its two format arguments.
            string message = string.Format(invalidMonthError, 1, 12);
            string ok = ResourceService.GetString("CommonLabelOk");
            DialogService.ShowGenericMessageAsync(message, title, ok);
        }

        private void ShowInvalidYearErrorMessageAsync()
        {
            string title = ResourceService.GetString("CommonErrorTitle");
            var invalidYearError = ResourceService.GetString("ProfileRefundCreditCardExpiryYearRangeMessage");
            // Computes the same bounds as the year check in ChangeRefundTarget, so the message
            // matches the rule that rejected the input.
            string message = string.Format(invalidYearError, DateTime.Now.Year - 2000, 99);
            string ok = ResourceService.GetString("CommonLabelOk");
            DialogService.ShowGenericMessageAsync(message, title, ok);
        }

        private void ShowCreditCard()
        {
            NavigationService.Navigate(AppPages.ProfileRefundCreditCard);
        }

        private void ShowHome()
        {
            NavigationService.Navigate(AppPages.ProfileHome);
        }

        private void ShowAlipay()
        {
            NavigationService.Navigate(AppPages.ProfileRefundAlipayLogin);
        }

        private async Task OnAlipayLoginAsync(string alipayLoginId)
        {
            await DoWorkAsync(async () =>
            {
                try
                {
                    // Wraps the login ID with the Alipay payment type; the strategy uses it to
                    // look up the matching account.
                    PaymentStrategyInfo paymentStrategyInfo = new PaymentStrategyInfo(alipayLoginId, PaymentTypes.Alipay);
                    PostPaymentTargetResponse response = await _paymentStrategy.GetUserPaymentInfo(paymentStrategyInfo);
                    // A null response means no account came back for the login ID: the page goes
                    // back and shows the Alipay login error.
                    if (response != null)
                    {
                        // Stored on the shared PaymentTargetInfo singleton so
                        // PaymentTargetConfirmCommand on the confirm page can read the Ncid later;
                        // confirming relies on this step having run first.
                        PaymentTargetInfo.Instance.AlipayLoginUserId = response.LoginId;
                        PaymentTargetInfo.Instance.AlipayUserId = response.UserId;
                        PaymentTargetInfo.Instance.AlipayUserName = response.UserName;
                        PaymentTargetInfo.Instance.Ncid = response.Ncid;
                        NavigationService.Navigate(AppPages.ProfileRefundAlipayConfirm);
                        return;
                    }
                    GoBackCommand.ExecuteAndTrack();
                    ShowAlipayLoginErrorMessageAsync();
                }
                catch (NotCreditablePaymentTargetException)
                {
                    ShowNonCreditableErrorMessageAsync();
                }
                catch (ValidationErrorResponseException errorResponse)
                {
                    HandleValidationErrors(errorResponse.ValidationError);
                }
                catch
                {
                    GoBackCommand.ExecuteAndTrack();
                    ShowTechnicalErrorMessageAsync();
                }
            });
        }

        private void OnPaymentTargetConfirm()
        {
            // Reads the Ncid last stored on PaymentTargetInfo.Instance, normally by
            // OnAlipayLoginAsync, and passes it on as it is.
            ChangeRefundTarget(PaymentTargetInfo.Instance.Ncid);
        }

        private void HandleValidationErrors(ValidationError validationError)
        {
            // Reset first so an error from an earlier attempt disappears when the new response has
            // no login ID error.
            LoginIdValidationProperty = null;
            foreach (ErrorFieldAndMessage error in validationError.Errors)
            {
                string fieldKey = error.FieldKey;
                // Field keys are matched against the property names AlipayLoginId and
                // WeChatLoginId; when several errors match, the last one wins.
                if (fieldKey == nameof(AlipayLoginId) || fieldKey == nameof(WeChatLoginId))
                {
                    LoginIdValidationProperty = error;
                }
            }
        }

        private void ShowWeChat()
        {
            NavigationService.Navigate(AppPages.ProfileRefundWeChatLogin);
        }

        private async Task OnWeChatLoginAsync(string weChatLoginId)
        {
            await DoWorkAsync(async () =>
            {
                try
                {
                    // Same lookup as the Alipay login, tagged with the WeChat payment type.
                    PaymentStrategyInfo paymentStrategyInfo = new PaymentStrategyInfo(weChatLoginId, PaymentTypes.WeChat);
                    PostPaymentTargetResponse response = await _paymentStrategy.GetUserPaymentInfo(paymentStrategyInfo);
                    if (response != null)
                    {
                        // Unlike Alipay, WeChat skips the confirm page and changes the target at
                        // once; ChangeRefundTarget is not awaited, so DoWorkAsync ends while the
                        // change runs under its own StartWork and FinishWork.
                        ChangeRefundTarget(response.Ncid);
                        return;
                    }
                    // A null response here shows the generic technical error, not a login-specific
                    // message.
                    GoBackCommand.ExecuteAndTrack();
                    ShowTechnicalErrorMessageAsync();
                }
                catch (NotCreditablePaymentTargetException)
                {
                    ShowNonCreditableErrorMessageAsync();
                }
                catch (ValidationErrorResponseException errorResponse)
                {
                    HandleValidationErrors(errorResponse.ValidationError);
                }
                catch
                {
                    GoBackCommand.ExecuteAndTrack();
                    ShowTechnicalErrorMessageAsync();
                }
            });
        }

        private void ExecuteChangeRefundTargetCommand(bool profileRefundSaveNCPTAsPreferred)
        {
            // True changes the target to the Ncid stored on PaymentTargetInfo.Instance; false
            // changes nothing and goes back to the refund tracker home page.
            if (profileRefundSaveNCPTAsPreferred)
            {
                ChangeRefundTarget(PaymentTargetInfo.Instance.Ncid);
                return;
            }
            NavigationService.GoBackTo(AppPages.RefundTrackerHome);
        }
    }
}
