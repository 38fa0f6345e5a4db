/*
 * Runs the self-validation flow of tax-free purchases at a departure point. OnInit loads the
 * customs desks into Points, then the passport scan looks up the traveller's purchases and stores
 * them in the shared SelfValidationInfo.Instance, which the later steps read. The next step is the
 * face check, or the agreement page directly when the settings skip it. The refund choice then
 * leads to the card or Alipay screens, or straight to stamping. StampAsync needs the purchases and
 * the passport fields inherited from ScanViewModel to be set, so the passport scan must come
 * first; without it, stamping silently does nothing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using LantaVo.Portable.Api;
using LantaVo.Portable.Common;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.Models.RefundValidation;
using LantaVo.Portable.Models.Scanner;
using LantaVo.Portable.RefundTracker.Services.CustomsAndRefundPoint;
using LantaVo.Portable.RefundTracker.Services.DataModel;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Services;
using LantaVo.Portable.Services.Login;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Storage;
using LantaVo.Portable.Utilities;

namespace LantaVo.Portable.RefundValidation
{
    /// <summary>
    /// Self validation of tax free purchases at the departure point: the traveller scans the passport, shows the face,
    /// checks the goods, chooses how to be refunded and has the purchases stamped.
    /// </summary>
    public class RefundValidationPresentationViewModel : ScanViewModel
    {
        /// <summary>
        /// App settings are read through this cache for the feature flags below; every read is
        /// null-conditional, so a missing cache or settings section counts as the feature being
        /// off.
        /// </summary>
        private readonly ILocalCache _localCache;
        private readonly ICustomsAndRefundPointsService _customsAndRefundPointsService;

        private IEnumerable<CustomsAndRefundPointBase> _points;
        /// <summary>
        /// With this default, ProcessRefundSelection falls to its default branch and StampCommand
        /// stamps with the cash method.
        /// </summary>
        private string _selectedRefundTarget = RefundTargets.CS;
        /// <summary>
        /// Face image content compared with DocumentFaceImage in ProcessFacialRecognition; while it
        /// is null or empty, that command does nothing.
        /// </summary>
        private string _selfieFaceImage;
        private string _alipayLoginId;
        /// <summary>
        /// Null means no error to show; AlipayLogin clears it first and then sets it for a missing
        /// or unknown login id.
        /// </summary>
        private ErrorFieldAndMessage _alipayLoginIdValidationProperty;

        public RefundValidationPresentationViewModel(INavigationService navigationService, ITrackingService trackingService,
            IResourceService resourceService, IDialogService dialogService, IScannerService scannerService,
            IPlatformService platformService, IOnlineResourceService onlineResourceService, IMarsService marsService,
            ICameraService cameraService, ILoginService loginService, ILocalCache localCache,
            ICustomsAndRefundPointsService customsAndRefundPointsService, ICardReaderService cardReaderService)
            : base(navigationService, trackingService, resourceService, dialogService, scannerService, platformService,
                onlineResourceService, marsService, cameraService, loginService)
        {
            _localCache = localCache;
            _customsAndRefundPointsService = customsAndRefundPointsService;
            CardReaderService = cardReaderService;

            ShowMapCommand = new RelayCommand(this, () => NavigationService.Navigate(AppPages.RefundValidationRefundPointMap, false));
            ShowNoCustomDesksErrorCommand = new RelayCommand(this, ShowNoCustomDesksError);
            ShowPassportReaderCommand = new RelayCommand(this, () => NavigationService.Navigate(AppPages.RefundValidationPassportScan, false));
            // A successful scan goes to the inherited OnDocumentScanSuccessful, a failure to
            // OnScanError, and a cancel only sets CancelPressed.
            ScanDocumentCommand = new RelayCommand(this, () => scannerService.ScanDocument(null, OnDocumentScanSuccessful, OnScanError, () => CancelPressed = true));
            ProcessPassportScanCommand = new AsyncRelayCommand(this, ProcessPassportScan);
            ProcessFacialRecognitionCommand = new AsyncRelayCommand(this, ProcessFacialRecognition);
            ShowTermsAndConditionsCommand = new RelayCommand(this, () => PlatformService.OpenWebsite(ResourceService.GetString("RefundValidationAgreeLink"), true));
            ShowRefundGoodsListCommand = new RelayCommand(this, () => NavigationService.Navigate(AppPages.RefundValidationGoodsList, false));
            // Stores the string as given, without checking it against the known RefundTargets.
            ChangeRefundTargetCommand = new RelayCommand<string>(this, refundTarget => SelectedRefundTarget = refundTarget);
            ProcessRefundSelectionCommand = new RelayCommand(this, ProcessRefundSelection);
            ScanCreditCardCommand = new RelayCommand(this, () => CardReaderService?.Read());
            ShowGoToSettingsDialogCommand = new RelayCommand(this, ShowGoToSettings);
            AlipayLoginCommand = new AsyncRelayCommand(this, AlipayLogin);
            AlipayConfirmCommand = new AsyncRelayCommand(this, () => StampAsync(RefundMethodsTypes.Alipay));
            // The target is read when the command runs, so a change made after construction is
            // honoured: RefundTargets.CD stamps as credit card, and any other value stamps as
            // cash.
            StampCommand = new AsyncRelayCommand(this, () => StampAsync(SelectedRefundTarget == RefundTargets.CD ? RefundMethodsTypes.CreditCard : RefundMethodsTypes.Cash));
        }

        /// <summary>
        /// Public so the card screen can use the same reader that ScanCreditCardCommand starts.
        /// </summary>
        public ICardReaderService CardReaderService { get; }

        public RelayCommand ShowMapCommand { get; }
        public RelayCommand ShowNoCustomDesksErrorCommand { get; }
        public RelayCommand ShowPassportReaderCommand { get; }
        public AsyncRelayCommand ProcessPassportScanCommand { get; }
        public AsyncRelayCommand ProcessFacialRecognitionCommand { get; }
        public RelayCommand ShowTermsAndConditionsCommand { get; }
        public RelayCommand ShowRefundGoodsListCommand { get; }
        public RelayCommand<string> ChangeRefundTargetCommand { get; }
        public RelayCommand ProcessRefundSelectionCommand { get; }
        public RelayCommand ScanCreditCardCommand { get; }
        public RelayCommand ShowGoToSettingsDialogCommand { get; }
        public AsyncRelayCommand AlipayLoginCommand { get; }
        public AsyncRelayCommand AlipayConfirmCommand { get; }
        public AsyncRelayCommand StampCommand { get; }

        /// <summary>
        /// The customs desks where purchases can be stamped; null until they are loaded or when none are known.
        /// </summary>
        public IEnumerable<CustomsAndRefundPointBase> Points
        {
            get => _points;
            private set
            {
                _points = value;
                RaisePropertyChanged();
            }
        }

        public string SelectedRefundTarget
        {
            get => _selectedRefundTarget;
            set
            {
                _selectedRefundTarget = value;
                RaisePropertyChanged();
            }
        }

        public string SelfieFaceImage
        {
            get => _selfieFaceImage;
            set
            {
                _selfieFaceImage = value;
                RaisePropertyChanged();
            }
        }

        public string AlipayLoginId
        {
            get => _alipayLoginId;
            set
            {
                _alipayLoginId = value;
                RaisePropertyChanged();
            }
        }

        public ErrorFieldAndMessage AlipayLoginIdValidationProperty
        {
            get => _alipayLoginIdValidationProperty;
            set
            {
                _alipayLoginIdValidationProperty = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Set by the card screen once a card number has been read.
        /// </summary>
        public bool DocumentIdScanned { get; set; }

        /// <summary>
        /// Both flags are false when the cache, the settings or the section is missing.
        /// </summary>
        public bool IsVisaPromotionEnabled => _localCache?.AppSettings?.Common?.IsVisaPromotionEnabled ?? false;

        public bool IsAlipayEnabled => _localCache?.AppSettings?.MobileValidation?.UseAlipayRefundTarget ?? false;

        public string GetBullet1Text() => ResourceService.GetString("RefundValidationInfoBullet1");

        /// <summary>
        /// As an async void override, OnInit has no caller that can observe a failure after the
        /// await, so the catch tracks it and leaves Points null.
        /// </summary>
        protected override async void OnInit()
        {
            base.OnInit();
            try
            {
                var points = await _customsAndRefundPointsService.GetCustomsAndRefundPointsAsync();
                // Only the customs desks are kept, cast to the base type; for example, a response
                // with zero desks or a null desk list gives null rather than an empty list.
                Points = points?.CustomsDesks?.HasItems() == true ? points.CustomsDesks.Cast<CustomsAndRefundPointBase>().ToList() : null;
            }
            catch (Exception ex)
            {
                TrackingService.TrackException(ex);
                Points = null;
            }
        }

        /// <summary>
        /// Checks the edited amounts of the receipts being edited: each must be set, not negative and not above the
        /// receipt's export amount.
        /// </summary>
        public bool ValidateTransactionEdition()
        {
            // Example: a receipt with export amount 100 passes with edited amounts 0 to 100 and
            // fails with 120, -1 or no edited amount. A receipt without an export amount passes
            // only with 0. No transaction being edited gives false, while an empty receipt list
            // gives true.
            var receipts = SelfValidationInfo.Instance.CasTransactionEdited?.Receipts;
            return receipts != null && receipts.All(receipt =>
                receipt.EditedExportAmount.HasValue
                && receipt.EditedExportAmount.Value >= 0
                && receipt.EditedExportAmount.Value <= (receipt.ExportGrossAmount ?? 0));
        }

        public void ProcessTransactionEdition()
        {
            // Accepting keeps the edited amounts on the receipts and only ends the edit.
            SelfValidationInfo.Instance.CasTransactionEdited = null;
            NavigationService.GoBack();
        }

        /// <summary>
        /// Drops the edited amounts, so each receipt computes its amount from its items again.
        /// </summary>
        public void RollbackTransactionEdition()
        {
            // Clears the edits of every receipt of the transaction; with no transaction being
            // edited, the loop is empty and the page is still left.
            foreach (var receipt in SelfValidationInfo.Instance.CasTransactionEdited?.Receipts ?? Enumerable.Empty<Receipt>())
            {
                receipt.EditedExportAmount = null;
            }
            SelfValidationInfo.Instance.CasTransactionEdited = null;
            NavigationService.GoBack();
        }

        private async void ShowNoCustomDesksError()
        {
            await DialogService.ShowErrorAsync(ResourceService.GetString("RefundTrackerNoCustomsOfficeLabelMessage"),
                ResourceService.GetString("CommonErrorTitle"), ResourceService.GetString("CommonLabelOk"));
        }

        /// <summary>
        /// The settings open only when the dialog returns true, which is the choice labelled with
        /// the settings text.
        /// </summary>
        private async void ShowGoToSettings()
        {
            if (await DialogService.ShowMessageAsync(ResourceService.GetString("CommonLabelCameraDisabledDescription"),
                    ResourceService.GetString("CommonLabelCameraDisabled"), ResourceService.GetString("ProfileHomeLabelSettings"),
                    ResourceService.GetString("CommonLabelCancel")))
            {
                OpenPermissionsSettingsCommand.Execute();
            }
        }

        private async void OnScanError(Exception ex)
        {
            TrackingService.TrackException(ex);
            await DialogService.ShowErrorAsync(ResourceService.GetString("ScannnerErrorInvalidScan"),
                ResourceService.GetString("CommonScanErrorTitle"), ResourceService.GetString("CommonLabelOk"));
        }

        /// <summary>
        /// Looks up the traveller's purchases with the scanned passport; then the face is checked, unless the settings
        /// skip that check.
        /// </summary>
        private async Task ProcessPassportScan()
        {
            // Without the scan result and both dates, the request cannot be built, so the command
            // returns without a message.
            if (DocumentScanResult == null || DateOfBirth == null || DocumentExpiryDate == null)
                return;

            await DoWorkAsync(async () =>
            {
                // The lookup uses the inherited scan fields, so it must run after a passport scan
                // has filled them.
                var transactions = await MarsService.GetCasTransactionsAsync(new TransactionsByPassportRequestDto
                {
                    PassportNumber = DocumentNumber,
                    CountryCode = SelectedCountryOfIssueIso,
                    Language = ResourceService.CurrentLanguageCode,
                    FirstName = FirstName,
                    LastName = LastName,
                    DateOfBirth = DateOfBirth.Value,
                    PassportExpirationDate = DocumentExpiryDate.Value
                });

                // Only missing transactions or the InvalidTourist result of
                // SetEligibleTransactions stop the flow; every other result goes on with the
                // transactions as they are.
                if (transactions?.Transactions == null || transactions.SetEligibleTransactions() == UnelegibleErrorType.InvalidTourist)
                {
                    await DialogService.ShowErrorAsync(ResourceService.GetString("RefundTrackerNoPurchaseFoundMessage"),
                        ResourceService.GetString("RefundTrackerNoPurchaseFoundTitle"), ResourceService.GetString("CommonLabelOk"));
                    return;
                }

                // Later steps read these: StampAsync reads the transactions, and the face image is
                // kept for the face check.
                SelfValidationInfo.Instance.CasTransactions = transactions;
                FacialRecognitionInfo.Instance.PassportImage = DocumentFaceImage;

                // The face check is skipped only when the setting is true; missing settings lead
                // to the face check.
                var next = _localCache?.AppSettings?.MobileValidation?.SkipIdentityCheck == true
                    ? AppPages.RefundValidationValidationAgree
                    : AppPages.RefundValidationFacialRecognition;
                NavigationService.Navigate(next, false);
            });
        }

        /// <summary>
        /// Compares the selfie with the passport's face image; a match goes on to the agreement.
        /// </summary>
        private async Task ProcessFacialRecognition()
        {
            // Both images are needed for the comparison; when one is missing, the command returns
            // without a message.
            if (string.IsNullOrEmpty(SelfieFaceImage) || string.IsNullOrEmpty(DocumentFaceImage))
                return;

            await DoWorkAsync(async () =>
            {
                // The comparison sends the two images with an empty callback and asks for them not
                // to be saved.
                var response = await MarsService.IdentifyTraveller(new VerificationByContentRequest
                {
                    SelfieContent = SelfieFaceImage,
                    DocumentContent = DocumentFaceImage,
                    CallbackUrl = string.Empty,
                    SaveMultimedia = false
                });

                // A null response and a false Status both take the failure branch.
                if (response is { Status: true })
                {
                    NavigationService.Navigate(AppPages.RefundValidationValidationAgree, false);
                }
                else
                {
                    // The failure is tracked and a generic error is shown; the user stays on the
                    // face screen and can try again.
                    TrackingService.TrackEvent(TrackingStatics.Event_FacialRecognition,
                        TrackingStatics.Parameter_FacialRecognition_ValidationFailed, TrackingStatics.Category_FacialRecognition);
                    await DialogService.ShowErrorAsync(ResourceService.GetString("CommonErrorUnexpected"),
                        ResourceService.GetString("CommonErrorTitle"), ResourceService.GetString("CommonLabelOk"));
                }
            });
        }

        private void ProcessRefundSelection()
        {
            // RefundTargets.CD and RefundTargets.AP first collect the card or the Alipay account;
            // any other value, null included, stamps at once.
            switch (SelectedRefundTarget)
            {
                case RefundTargets.CD:
                    NavigationService.Navigate(AppPages.RefundValidationAddCreditCard, false);
                    break;
                case RefundTargets.AP:
                    NavigationService.Navigate(AppPages.RefundValidationAlipayLogin, false);
                    break;
                default:
                    // Runs StampCommand, which for every target except RefundTargets.CD stamps
                    // with the cash method.
                    StampCommand.Execute();
                    break;
            }
        }

        private async Task AlipayLogin()
        {
            AlipayLoginIdValidationProperty = null;
            // A blank or whitespace-only id is rejected before any request is sent.
            if (string.IsNullOrWhiteSpace(AlipayLoginId))
            {
                AlipayLoginIdValidationProperty = new ErrorFieldAndMessage(nameof(AlipayLoginId), ValidationMessageKeys.Signup.FieldValueMissing);
                return;
            }

            await DoWorkAsync(async () =>
            {
                var account = await MarsService.GetAlipayAccountAsync(AlipayLoginId);
                // An account without a user id counts as unknown, the same as no account.
                if (account == null || string.IsNullOrEmpty(account.AlipayUserId))
                {
                    AlipayLoginIdValidationProperty = new ErrorFieldAndMessage(nameof(AlipayLoginId), ValidationMessageKeys.Signup.UnknownFieldValue);
                    return;
                }

                // Kept for StampAsync, which sends these values in the Alipay confirmation
                // request.
                SelfValidationInfo.Instance.AlipayLoginId = AlipayLoginId;
                SelfValidationInfo.Instance.AlipayAccount = account;
                NavigationService.Navigate(AppPages.RefundValidationAlipayConfirm, false);
            });
        }

        /// <summary>
        /// Stamps every selected eligible transaction (the others are skipped) with the traveller's passport data and
        /// the chosen refund method, then shows the stamped goods.
        /// </summary>
        private async Task StampAsync(RefundMethodsTypes refundMethod)
        {
            var transactions = SelfValidationInfo.Instance.CasTransactions?.Transactions;
            // Needs the purchases from the passport scan and both inherited dates; without them,
            // nothing is sent and no message is shown.
            if (transactions == null || DateOfBirth == null || DocumentExpiryDate == null)
                return;

            await DoWorkAsync(async () =>
            {
                var refundInfo = new RefundInfo { RefundMethod = refundMethod };
                if (refundMethod == RefundMethodsTypes.CreditCard)
                {
                    // The card values come from SelfValidationInfo, filled by the card screen
                    // before this command runs.
                    refundInfo.MaskedCreditCardNumber = SelfValidationInfo.Instance.MaskedCreditCardNumber;
                    refundInfo.EncryptedCreditCardPan = SelfValidationInfo.Instance.CreditCardNumber;
                }
                else if (refundMethod == RefundMethodsTypes.Alipay)
                {
                    // The confirmation lists the numeric document code of every transaction, not
                    // only the selected ones, and the confirm time is formatted in UTC with the
                    // invariant culture.
                    var confirmation = await MarsService.GetAlipayConfirmation(new AlipayConfirmationRequest
                    {
                        AlipayUserId = SelfValidationInfo.Instance.AlipayAccount?.AlipayUserId,
                        AlipayUserLoginId = SelfValidationInfo.Instance.AlipayLoginId,
                        OutOrderNo = SelfValidationInfo.Instance.AlipayAccount?.OutOrderNo,
                        ConfirmDate = DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture),
                        DocId = transactions.Select(t => new SingleDocId { DocId = t.DocIdentifierNumericCode }).ToList()
                    });
                    // A null confirmation leaves the reference null, and the stamp request is
                    // still sent.
                    refundInfo.AlipayReferenceId = confirmation?.AlipayReferenceId;
                }

                // Every transaction is sent with an action. For example, one selected eligible,
                // one selected ineligible and one unselected transaction give Approve, Skip, Skip.
                var response = await MarsService.GetCasStampedTransactionsAsync(new CasStampTransactionsRequestDto
                {
                    StampTransactions = transactions.Select(t => new StampTransaction
                    {
                        TransactionId = t.TransactionId,
                        ActionType = t.IsSelected && t.IsEligible ? StampActionTypes.Approve : StampActionTypes.Skip
                    }).ToList(),
                    TravellerOverride = new TravelerInfo
                    {
                        FirstName = FirstName,
                        LastName = LastName,
                        DateOfBirth = DateOfBirth.Value,
                        PassportNumber = DocumentNumber,
                        PassportExpirationDate = DocumentExpiryDate.Value,
                        TravelerIcaoCountryCode = SelectedCountryOfIssueIso
                    },
                    RefundInfo = refundInfo
                });

                // A null response shows an API error and keeps the user on the current screen;
                // exceptions are left to DoWorkAsync.
                if (response == null)
                {
                    await DialogService.ShowErrorAsync(ResourceService.GetString("CommonErrorApiResponse"),
                        ResourceService.GetString("CommonErrorTitle"), ResourceService.GetString("CommonLabelOk"));
                    return;
                }

                // The stamped list is shown only after a response has arrived.
                NavigationService.Navigate(AppPages.RefundValidationGoodStampedList, false);
            });
        }
    }
}
