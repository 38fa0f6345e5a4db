/*
 * Wraps the Mars HTTP API for one app session. It covers device registration, the traveller's
 * transactions and their cache, refund validation, payment targets, the traveller profile, and
 * invoice candidates with tax-free form requests. Version 2 calls build a route from a template
 * with string.Format and WithQuery and send a JSON body made by JsonBody. Their responses go
 * through ReadAsync, which throws on refusal, or through SucceededAsync, which tracks the refusal
 * and answers false. The device id and push token live in the preferences service, and
 * transactions live in the repository. The invoice calls go through the version 1 client and then
 * fetch each invoice's files one document at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using LantaVo.Portable.Api;
using LantaVo.Portable.Api.Mars;
using LantaVo.Portable.Api.Mars.Model;
using LantaVo.Portable.Api.MultiMedia;
using LantaVo.Portable.Api.MultiMedia.Model;
using LantaVo.Portable.Identifiers;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Models.AccountVerification;
using LantaVo.Portable.Models.Dto;
using LantaVo.Portable.Models.Members;
using LantaVo.Portable.Models.PaymentTarget;
using LantaVo.Portable.Models.RefundMethod;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.Models.RefundValidation;
using LantaVo.Portable.Models.Travellers;
using LantaVo.Portable.Onboarding.Services.Travellers;
using LantaVo.Portable.Profile.Services.Validators;
using LantaVo.Portable.RefundTracker.Services.DataModel;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Services.Invoice;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Utilities;
using DeviceInstallation = LantaVo.Portable.Models.RefundTracker.DeviceInstallation;
using InvoiceShop = LantaVo.Portable.Services.Invoice.Shop;

namespace LantaVo.Portable.Services
{
    /// <summary>
    /// The newer generation's Mars service: the signed-in traveller's profile, transactions, verifications and refund
    /// targets through Mars version 2 (the session is the one the V2 client's bearer token names), and the invoice
    /// candidates and tax-free form requests through the later version 1 calls.
    /// </summary>
    public class MarsService : IMarsService
    {
        /// <summary>
        /// Route templates filled by string.Format, relative to the V2 client's root.
        /// </summary>
        private static readonly string PathToDevice = "/device/{0}";
        /// <summary>
        /// The first placeholder is the device id read from preferences and the second is the
        /// escaped document id; for example, device "d1" and document "X/1" give
        /// "/device/d1/transaction/X%2F1".
        /// </summary>
        private static readonly string PathToDeviceTransaction = "/device/{0}/transaction/{1}";
        private static readonly string PathToCasTransactions = "/cas/transactions";
        private static readonly string PathToCchTransactions = "/cch/transactions";
        private static readonly string PathToCasStamp = "/cas/transactions/stamp";
        private static readonly string PathToCchStamp = "/cch/transactions/stamp";
        /// <summary>
        /// The first segment is always PassTypeIdentifier and the second is the escaped document id
        /// of the form.
        /// </summary>
        private static readonly string PathToPassFileDownload = "/passbook/{0}/{1}";
        private static readonly string PathToTaxFreeForm = "/transaction/{0}/taxfreeform";
        private static readonly string PathToInvoiceDocument = "/transaction/{0}/invoice";
        private static readonly string PathToTransactionCreditCard = "/transaction/{0}/paymenttarget/creditcard";
        private static readonly string PathToTransactionPaymentTarget = "/transaction/{0}/paymenttarget";
        private static readonly string PathToPublicKey = "/publickey";
        private static readonly string PathToLog = "/logs";
        private static readonly string PathToIpValidation = "/ipvalidation";
        private static readonly string PathToVerificationByContent = "/verification/content";
        /// <summary>
        /// Filled with the escaped ncid; a null ncid becomes an empty segment, giving
        /// "/paymenttargets/".
        /// </summary>
        private static readonly string PathToPaymentTarget = "/paymenttargets/{0}";
        private static readonly string PathToPaymentTargets = "/paymenttargets";
        private static readonly string PathToAlipayAccount = "/alipay/account";
        private static readonly string PathToAlipayConfirmation = "/alipay/confirmation";
        private static readonly string PathToTraveller = "/traveller";
        private static readonly string PathToTravellerById = "/traveller/{0}";
        private static readonly string PathToTravellerVerify = "/traveller/{0}/verify";
        private static readonly string PathToTravellerVerifications = "/traveller/{0}/verifications";
        private static readonly string PathToTravellerPaymentTargets = "/traveller/{0}/paymenttargets";
        private static readonly string PathToTravellerAlipay = "/traveller/{0}/paymenttargets/alipay";
        private static readonly string PathToTravellerWeChat = "/traveller/{0}/paymenttargets/wechat";
        private static readonly string PathToTravellerDocumentFile = "/traveller/{0}/documentfile";
        private static readonly string PathToTravellerTransactions = "/traveller/{0}/transactions";
        private static readonly string PathToTravellerPassword = "/traveller/{0}/password";
        private static readonly string PathToMultimediaContent = "/multimedia/{0}/content";
        private static readonly string PathToMultimediaToken = "/multimedia/token";
        private static readonly string PathToCredentialsValidation = "/credentials/validation";
        private static readonly string PathToPasswordRecovery = "/password/recovery";
        /// <summary>
        /// The /me routes carry no traveller id, unlike the /traveller/{0} routes, which are filled
        /// with a tpid.
        /// </summary>
        private static readonly string PathToMe = "/me";
        private static readonly string PathToMyPaymentTarget = "/me/paymenttarget/{0}";
        private static readonly string PathToMyPass = "/me/passbook";
        private static readonly string PathToMyTransactions = "/me/transactions";
        private static readonly string PathToMyVerifications = "/me/verifications";

        /// <summary>
        /// Used only as the first segment of the pass download route in GetRefundPassAsync.
        /// </summary>
        private const string PassTypeIdentifier = "pass.com.cyronia.ios.CyroNia";

        /// <summary>
        /// Serves only the invoice candidate and tax-free form request calls; every other call goes
        /// through MarsV2ApiClient.
        /// </summary>
        private readonly IMarsV1ApiClient _marsV1ApiClient;
        private readonly ITrackingService _trackingService;
        private readonly IPreferencesService _preferencesService;
        private readonly IResourceService _resourceService;
        private readonly ITransactionsRepository _transactionsRepository;
        private readonly IProfileValidator _validator;
        /// <summary>
        /// Stays null when the seven-argument constructor is used, and GetInvoiceDocumentsAsync
        /// then returns no files.
        /// </summary>
        private readonly IMultimediaApiClient _multimediaApiClient;

        public MarsService(IMarsV2ApiClient marsV2ApiClient, IMarsV1ApiClient marsV1ApiClient, ITrackingService trackingService,
            IPreferencesService preferencesService, IResourceService resourceService, ITransactionsRepository transactionsRepository,
            IProfileValidator validator)
        {
            // Kept in a public settable property rather than a readonly field, so code outside
            // this class can swap the version 2 client after construction.
            MarsV2ApiClient = marsV2ApiClient;
            _marsV1ApiClient = marsV1ApiClient;
            _trackingService = trackingService;
            _preferencesService = preferencesService;
            _resourceService = resourceService;
            _transactionsRepository = transactionsRepository;
            _validator = validator;
        }

        /// <summary>
        /// With the multimedia client, the invoice candidates and the invoices of requested forms come with the files of
        /// their pictures.
        /// </summary>
        public MarsService(IMarsV2ApiClient marsV2ApiClient, IMarsV1ApiClient marsV1ApiClient, ITrackingService trackingService,
            IPreferencesService preferencesService, IResourceService resourceService, ITransactionsRepository transactionsRepository,
            IProfileValidator validator, IMultimediaApiClient multimediaApiClient)
            : this(marsV2ApiClient, marsV1ApiClient, trackingService, preferencesService, resourceService, transactionsRepository, validator)
        {
            _multimediaApiClient = multimediaApiClient;
        }

        /// <summary>
        /// Each version 2 call reads this property when it runs, so a client set here is used from
        /// the next request on.
        /// </summary>
        public IMarsV2ApiClient MarsV2ApiClient { get; set; }

        /// <summary>
        /// Becomes true once RegisterDeviceAsync has stored an id, and false again after
        /// UnRegisterDeviceAsync removes it.
        /// </summary>
        public bool IsDeviceRegistered => !string.IsNullOrEmpty(DeviceId);

        /// <summary>
        /// Without a preferences service the id reads as null, so the device counts as
        /// unregistered.
        /// </summary>
        private string DeviceId => _preferencesService?.GetString(SettingsKeys.DeviceSettingsDeviceId);

        /// <summary>
        /// Falls back to "en" when there is no resource service or it has no current language code.
        /// </summary>
        private string Language => _resourceService?.CurrentLanguageCode ?? "en";

        #region Devices

        /// <summary>
        /// Registers the device and keeps its id and push token; an empty token never replaces one already kept.
        /// </summary>
        public async Task RegisterDeviceAsync(DeviceInstallation deviceInfo)
        {
            // An empty new push token with one already stored skips the whole registration, and no
            // request is sent. With stored token "t1" and an empty token in deviceInfo, the method
            // returns at once. With nothing stored, the device is still registered without a
            // token.
            if (string.IsNullOrEmpty(deviceInfo.PushToken) && !string.IsNullOrEmpty(_preferencesService.GetString(SettingsKeys.DeviceSettingsPushToken)))
            {
                return;
            }

            // Sends a PUT to /device/{id} whose body is the whole DeviceInstallation serialized as
            // JSON.
            var response = await MarsV2ApiClient.PutAsync(string.Format(PathToDevice, deviceInfo.DeviceId), JsonBody(deviceInfo));
            if (!response.IsSuccessStatusCode)
            {
                // On refusal nothing is stored, so IsDeviceRegistered keeps whatever value it had
                // before.
                _trackingService.TrackApiResponse(TrackingStatics.Event_Mars_Register_Device, TrackingStatics.Parameter_Api_Mars_Registration_Failed);
                return;
            }

            // The id is stored only after the server has accepted the registration.
            _preferencesService.SetString(SettingsKeys.DeviceSettingsDeviceId, deviceInfo.DeviceId);
            // An empty token is not written, so a token stored earlier is kept.
            if (!string.IsNullOrEmpty(deviceInfo.PushToken))
            {
                _preferencesService.SetString(SettingsKeys.DeviceSettingsPushToken, deviceInfo.PushToken);
            }
        }

        /// <summary>
        /// Unregisters the given device, or the kept one; a device the server does not know is forgotten as well.
        /// </summary>
        public async Task UnRegisterDeviceAsync(DeviceInstallation deviceInfo)
        {
            // A null deviceInfo or an empty id falls back to the stored device id.
            var deviceId = string.IsNullOrEmpty(deviceInfo?.DeviceId) ? DeviceId : deviceInfo.DeviceId;
            // With no id on either side, no request is sent and nothing is removed.
            if (string.IsNullOrEmpty(deviceId))
            {
                return;
            }

            var response = await MarsV2ApiClient.DeleteAsync(string.Format(PathToDevice, deviceId));
            // A 404 counts as done: the server no longer knows the device, so the local id and
            // token are dropped as well.
            if (response.IsSuccessStatusCode || response.StatusCode == HttpStatusCode.NotFound)
            {
                _preferencesService.RemoveKey(SettingsKeys.DeviceSettingsDeviceId);
                _preferencesService.RemoveKey(SettingsKeys.DeviceSettingsPushToken);
            }
            else
            {
                // On other refusals both keys stay, so the device still counts as registered and
                // the call can be repeated.
                _trackingService.TrackApiResponse(TrackingStatics.Event_Mars_Unregister_Device, TrackingStatics.Parameter_Api_Mars_Unregistration_Failed);
            }
        }

        #endregion

        #region Transactions

        /// <summary>
        /// Links a tax-free form to this device by its id and purchase amount and keeps it with the others.
        /// </summary>
        public async Task<TransactionInfo> GetTransaction(string docId, decimal purchaseAmount, string language)
        {
            // The route uses the stored device id and the escaped document id. The purchase amount
            // query follows, then the language query only when a language was given, because
            // WithQuery drops the null part.
            var path = WithQuery(string.Format(PathToDeviceTransaction, DeviceId, Uri.EscapeDataString(docId)),
                QueryStringBuilder.BuildPurchaseAmountQueryString(purchaseAmount.ConvertAmountToString()),
                string.IsNullOrEmpty(language) ? null : QueryStringBuilder.BuildLanguageQueryString(language));

            var response = await MarsV2ApiClient.GetAsync(path);
            if (!response.IsSuccessStatusCode)
            {
                // The refusal is only tracked here; ReadAsync on the next step throws for the same
                // response, so nothing reaches the repository.
                _trackingService.TrackApiResponse(TrackingStatics.Event_Mars_Assign_Transaction_To_Device, TrackingStatics.Parameter_Api_Mars_Bad_Request);
            }

            var transaction = await ReadAsync<TransactionInfo>(response, nameof(GetTransaction));
            // The transaction is marked as newly loaded before it is added to the repository.
            transaction.IsFirstTimeLoaded = true;
            _transactionsRepository.Add(transaction);
            return transaction;
        }

        /// <summary>
        /// The signed-in traveller's transactions, which replace the kept ones; when the server cannot answer, the
        /// kept ones.
        /// </summary>
        public async Task<List<TransactionInfo>> GetTransactions()
        {
            try
            {
                // The language here is the app's current one from Language; this method takes no
                // language parameter.
                var response = await MarsV2ApiClient.GetAsync(WithQuery(PathToMyTransactions, QueryStringBuilder.BuildLanguageQueryString(Language)));
                if (response.IsSuccessStatusCode)
                {
                    // A successful body is deserialized directly, without ThrowIfFailedAsync, and
                    // the result is saved to the repository before it is returned.
                    var transactions = JsonConvert.DeserializeObject<List<TransactionInfo>>(await response.Content.ReadAsStringAsync());
                    _transactionsRepository.Save(transactions);
                    return transactions;
                }

                // A refusal is tracked and falls through to the cached list below instead of
                // throwing.
                _trackingService.TrackApiResponse(TrackingStatics.Event_Mars_Get_Transactions_For_Traveller, TrackingStatics.Parameter_Api_Mars_Bad_Request);
            }
            catch (ApiConnectionFailureException ex)
            {
                // Only connection failures are caught here; any other exception, such as a JSON
                // error while reading the body, reaches the caller.
                _trackingService.TrackApiResponse(TrackingStatics.Event_Mars_Get_Transactions_For_Traveller, TrackingStatics.Parameter_Api_Mars_Not_Reachable);
                _trackingService.TrackException(ex.Message, false, ex);
            }

            // Reached after a refusal or a connection failure, so the caller gets the last list
            // that was saved.
            return _transactionsRepository.Load();
        }

        /// <summary>
        /// Compares the given list with the kept one, in order, by id, status, status text and refund; a missing list
        /// on either side counts as unchanged.
        /// </summary>
        public Task<bool> IsDataModified(IEnumerable<TransactionInfo> newData, long? tpid = null)
        {
            var cachedData = _transactionsRepository.Load();
            // With nothing cached, or no new list given, the answer is false, so such a case never
            // reports a change.
            if (cachedData == null || newData == null)
            {
                return Task.FromResult(false);
            }

            // Arrays let the code compare both lengths and then pair the items by position.
            var oldItems = cachedData.ToArray();
            var newItems = newData.ToArray();
            // A different length counts as a change; otherwise Zip pairs the items by index. The
            // same two items in swapped order therefore report a change, because the first pair
            // then has different DocIds.
            var isModified = oldItems.Length != newItems.Length
                             || oldItems.Zip(newItems, (o, n) => o.DocId == n.DocId && o.TransactionStatusEnum == n.TransactionStatusEnum
                                                                  && o.RefundAmount == n.RefundAmount
                                                                  && o.TransactionStatusDescription == n.TransactionStatusDescription)
                                 .Any(same => !same);
            return Task.FromResult(isModified);
        }

        public void ClearCache()
        {
            // Empties the transaction repository that GetTransaction, GetTransactions and
            // IsDataModified all use.
            _transactionsRepository.ClearCache();
        }

        /// <summary>
        /// The CAS and CCH calls post the same request type to different routes and read the same
        /// response type; a refusal throws through ReadAsync.
        /// </summary>
        public Task<CasTransactions> GetCasTransactionsAsync(TransactionsByPassportRequestDto request)
            => PostAsync<CasTransactions>(PathToCasTransactions, request, nameof(GetCasTransactionsAsync));

        public Task<CasTransactions> GetCchTransactionsAsync(TransactionsByPassportRequestDto request)
            => PostAsync<CasTransactions>(PathToCchTransactions, request, nameof(GetCchTransactionsAsync));

        /// <summary>
        /// The stamp calls follow the same pattern with their own request and response types.
        /// </summary>
        public Task<CasStampTransactionsResponseDto> GetCasStampedTransactionsAsync(CasStampTransactionsRequestDto requestDto)
            => PostAsync<CasStampTransactionsResponseDto>(PathToCasStamp, requestDto, nameof(GetCasStampedTransactionsAsync));

        public Task<CasStampTransactionsResponseDto> GetCchStampedTransactionsAsync(CasStampTransactionsRequestDto requestDto)
            => PostAsync<CasStampTransactionsResponseDto>(PathToCchStamp, requestDto, nameof(GetCchStampedTransactionsAsync));

        /// <summary>
        /// The pass file of a tax-free form, or null when the server refuses it.
        /// </summary>
        public async Task<Stream> GetRefundPassAsync(string docId, decimal purchaseAmount, string language)
        {
            // The language query is always passed here, unlike GetTransaction, which leaves it out
            // when the language is empty.
            var path = WithQuery(string.Format(PathToPassFileDownload, PassTypeIdentifier, Uri.EscapeDataString(docId)),
                QueryStringBuilder.BuildPurchaseAmountQueryString(purchaseAmount.ConvertAmountToString()),
                QueryStringBuilder.BuildLanguageQueryString(language));
            var response = await MarsV2ApiClient.GetAsync(path);
            if (!response.IsSuccessStatusCode)
            {
                // This method answers null on refusal, while DownloadTFFAsync and
                // DownloadInvoiceAsync throw.
                _trackingService.TrackApiResponse(TrackingStatics.Event_Mars_Pass_Download, TrackingStatics.Parameter_Api_Mars_Bad_Request);
                return null;
            }

            // The caller receives the response content stream and reads the pass file from it.
            return await response.Content.ReadAsStreamAsync();
        }

        /// <summary>
        /// Both downloads go through GetStreamAsync, so a refused download throws instead of
        /// returning null.
        /// </summary>
        public Task<Stream> DownloadTFFAsync(string docId, decimal purchaseAmount)
            => GetStreamAsync(WithQuery(string.Format(PathToTaxFreeForm, Uri.EscapeDataString(docId)),
                QueryStringBuilder.BuildPurchaseAmountQueryString(purchaseAmount.ConvertAmountToString())), nameof(DownloadTFFAsync));

        public Task<Stream> DownloadInvoiceAsync(string docId, decimal purchaseAmount)
            => GetStreamAsync(WithQuery(string.Format(PathToInvoiceDocument, Uri.EscapeDataString(docId)),
                QueryStringBuilder.BuildPurchaseAmountQueryString(purchaseAmount.ConvertAmountToString())), nameof(DownloadInvoiceAsync));

        public async Task<bool> PostManuallyLinkedTransactions(string documentId, decimal? purchaseAmount, long tpid)
        {
            // The anonymous body serializes as docId and purchaseAmount, and a null amount is sent
            // as JSON null.
            var response = await MarsV2ApiClient.PostAsync(string.Format(PathToTravellerTransactions, tpid),
                JsonBody(new { docId = documentId, purchaseAmount }));
            return await SucceededAsync(response, nameof(PostManuallyLinkedTransactions));
        }

        #endregion

        #region Refund validation

        /// <summary>
        /// A refusal throws through ReadAsync.
        /// </summary>
        public Task<MarsPublicKey> GetMarsPublicKey() => GetAsync<MarsPublicKey>(PathToPublicKey, nameof(GetMarsPublicKey));

        public async Task LogAsync(string ev, string status, string category)
        {
            // Written as @event because event is a C# keyword; it still serializes as "event".
            var response = await MarsV2ApiClient.PostAsync(PathToLog, JsonBody(new { @event = ev, status, category }));
            if (!response.IsSuccessStatusCode)
            {
                // A failed log is only reported to the tracking service and never thrown, so
                // logging cannot break the calling flow.
                _trackingService.TrackException($"MarsService || LogAsync || {response.StatusCode}", false);
            }
        }

        /// <summary>
        /// Whether the address passed the check, and the airport area it belongs to.
        /// </summary>
        public async Task<(bool, AreaTypes)> GetIpValidation(string ipAddress)
        {
            // A null address is sent as an empty value, giving "/ipvalidation?ipAddress=". The
            // answer is read into the private IpValidationResponse, and a refusal throws.
            var result = await GetAsync<IpValidationResponse>(WithQuery(PathToIpValidation, "ipAddress=" + Uri.EscapeDataString(ipAddress ?? string.Empty)),
                nameof(GetIpValidation));
            return (result.IsValid, result.AreaType);
        }

        public Task<VerificationByContentResponse> IdentifyTraveller(VerificationByContentRequest request)
            => PostAsync<VerificationByContentResponse>(PathToVerificationByContent, request, nameof(IdentifyTraveller));

        /// <summary>
        /// Posts to /traveller/{tpid}/verify and returns the traveller from the response body.
        /// </summary>
        public Task<Models.Travellers.Traveller> VerifyTraveller(long tpid, VerifyTravellerRequest request)
            => PostAsync<Models.Travellers.Traveller>(string.Format(PathToTravellerVerify, tpid), request, nameof(VerifyTraveller));

        public async Task<bool> CreateVerificationForTraveller(VerificationForTravellerRequest request)
        {
            // The tpid in the route comes from the request itself, and the same request is sent as
            // the body.
            var response = await MarsV2ApiClient.PostAsync(string.Format(PathToTravellerVerifications, request.TpId), JsonBody(request));
            return await SucceededAsync(response, nameof(CreateVerificationForTraveller));
        }

        /// <summary>
        /// Uses the /me route, so it needs no traveller id; a refusal throws.
        /// </summary>
        public Task<IEnumerable<Verification>> GetVerificationsAsync()
            => GetAsync<IEnumerable<Verification>>(PathToMyVerifications, nameof(GetVerificationsAsync));

        #endregion

        #region Payment targets

        /// <summary>
        /// A null ncid is escaped as an empty string, giving the route noted at
        /// PathToPaymentTarget.
        /// </summary>
        public Task<TravellerPaymentTargetResponse> GetTravellerPaymentTarget(string ncid)
            => GetAsync<TravellerPaymentTargetResponse>(string.Format(PathToPaymentTarget, Uri.EscapeDataString(ncid ?? string.Empty)), nameof(GetTravellerPaymentTarget));

        public async Task<bool> PostTravellerPaymentTarget(int tpid, TravellerPaymentTargetRequest request)
        {
            // Answers false on refusal through SucceededAsync instead of throwing.
            var response = await MarsV2ApiClient.PostAsync(string.Format(PathToTravellerPaymentTargets, tpid), JsonBody(request));
            return await SucceededAsync(response, nameof(PostTravellerPaymentTarget));
        }

        /// <summary>
        /// A null login id is sent as an empty "loginId=" query.
        /// </summary>
        public Task<AlipayAccount> GetAlipayAccountAsync(string loginId)
            => GetAsync<AlipayAccount>(WithQuery(PathToAlipayAccount, "loginId=" + Uri.EscapeDataString(loginId ?? string.Empty)), nameof(GetAlipayAccountAsync));

        public Task<AlipayConfirmationResponse> GetAlipayConfirmation(AlipayConfirmationRequest request)
            => PostAsync<AlipayConfirmationResponse>(PathToAlipayConfirmation, request, nameof(GetAlipayConfirmation));

        public Task<TravellerPaymentTargetResponse> PostTravellerRegisterAlipayUser(int tpid, TravellerRegisterAlipayUserRequest request)
            => PostAsync<TravellerPaymentTargetResponse>(string.Format(PathToTravellerAlipay, tpid), request, nameof(PostTravellerRegisterAlipayUser));

        public Task<TravellerPaymentTargetResponse> PostTravellerRegisterWeChatUser(int tpid, TravellerRegisterWeChatUserRequest request)
            => PostAsync<TravellerPaymentTargetResponse>(string.Format(PathToTravellerWeChat, tpid), request, nameof(PostTravellerRegisterWeChatUser));

        /// <summary>
        /// The card is attached through the transaction's route, escaped from docId, and not
        /// through the traveller's route.
        /// </summary>
        public Task<TravellerPaymentTargetResponse> PostPaymentTargetCreditCard(PaymentTargetCreditCardRequest request, string docId)
            => PostAsync<TravellerPaymentTargetResponse>(string.Format(PathToTransactionCreditCard, Uri.EscapeDataString(docId)), request, nameof(PostPaymentTargetCreditCard));

        public Task<PaymentTargetAssignResponse> PostAssignPaymentTargetTransaction(AssignPaymentTargetToTransactionRequest request, string tpid = null)
        {
            // The route carries the escaped DocId taken from the request.
            var path = string.Format(PathToTransactionPaymentTarget, Uri.EscapeDataString(request.DocId));
            // The tpid query is added only when one is given; tpid "42" gives
            // "/transaction/{docId}/paymenttarget?tpid=42".
            return PostAsync<PaymentTargetAssignResponse>(string.IsNullOrEmpty(tpid) ? path : WithQuery(path, "tpid=" + Uri.EscapeDataString(tpid)),
                request, nameof(PostAssignPaymentTargetTransaction));
        }

        /// <summary>
        /// The payment target of the given type and login id or card, made when the server has none yet; null when
        /// the server refuses it.
        /// </summary>
        public async Task<PostPaymentTargetResponse> AddOrRetrievePaymentTarget(PostPaymentTargetRequest request)
        {
            // Posts to the collection route; per the summary, the server either creates a target
            // or answers with an existing one.
            var response = await MarsV2ApiClient.PostAsync(PathToPaymentTargets, JsonBody(request));
            if (!response.IsSuccessStatusCode)
            {
                // A refusal is tracked with its status code and answers null instead of throwing.
                _trackingService.TrackException($"MarsService || AddOrRetrievePaymentTarget || {response.StatusCode}", false);
                return null;
            }

            // A successful body is deserialized directly, without ThrowIfFailedAsync.
            return JsonConvert.DeserializeObject<PostPaymentTargetResponse>(await response.Content.ReadAsStringAsync());
        }

        public async Task<bool> AssignPaymentTargetToMember(string ncid)
        {
            // The ncid goes both into the route, escaped, and into the body as the only field.
            var response = await MarsV2ApiClient.PutAsync(string.Format(PathToMyPaymentTarget, Uri.EscapeDataString(ncid ?? string.Empty)), JsonBody(new { ncid }));
            return await SucceededAsync(response, nameof(AssignPaymentTargetToMember));
        }

        #endregion

        #region Travellers and members

        /// <summary>
        /// Creates the traveller; a refused one throws, with the fields the server named when it named any.
        /// </summary>
        public async Task<bool> CreateTraveller(TravellerCreate traveller)
        {
            var response = await MarsV2ApiClient.PostAsync(PathToTraveller, JsonBody(traveller));
            // Returns true or throws; this method never answers false.
            await ThrowIfFailedAsync(response, nameof(CreateTraveller));
            return true;
        }

        public async Task<bool> UpdateTraveller(long travellerProfileId, TravellerUpdateDto travellerUpdate)
        {
            // Answers false on refusal, unlike CreateTraveller, which throws.
            var response = await MarsV2ApiClient.PutAsync(string.Format(PathToTravellerById, travellerProfileId), JsonBody(travellerUpdate));
            return await SucceededAsync(response, nameof(UpdateTraveller));
        }

        public async Task<bool> SaveDocumentFile(long tpid, string base64EncodedFile)
        {
            // The base64 string is sent as the body's content field.
            var response = await MarsV2ApiClient.PostAsync(string.Format(PathToTravellerDocumentFile, tpid), JsonBody(new { content = base64EncodedFile }));
            return await SucceededAsync(response, nameof(SaveDocumentFile));
        }

        /// <summary>
        /// The image of a multimedia document, base64 encoded.
        /// </summary>
        public async Task<string> GetDocumentImage(int multimediaId)
        {
            var response = await MarsV2ApiClient.GetAsync(string.Format(PathToMultimediaContent, multimediaId));
            // A refusal throws, so the encoding below runs only on a successful response.
            await ThrowIfFailedAsync(response, nameof(GetDocumentImage));
            // The raw response bytes are base64 encoded, so the caller receives a string rather
            // than a stream.
            return Convert.ToBase64String(await response.Content.ReadAsByteArrayAsync());
        }

        /// <summary>
        /// Closes the traveller's account; the traveller's own credentials confirm it.
        /// </summary>
        public async Task<bool> DeactivateTraveller(long tpid, string userName, string password)
        {
            // The credentials travel as the JSON body of the DELETE request.
            var response = await MarsV2ApiClient.DeleteAsync(string.Format(PathToTravellerById, tpid),
                JsonBody(new SignInCredentials { Username = userName, Password = password }));
            return await SucceededAsync(response, nameof(DeactivateTraveller));
        }

        /// <summary>
        /// Asks the server whether the e-mail address and password may open an account; refused ones throw with the
        /// fields at fault.
        /// </summary>
        public async Task<bool> ValidateNewCredentialsAsync(string email, string password)
        {
            // Returns true or throws, like CreateTraveller.
            var response = await MarsV2ApiClient.PostAsync(PathToCredentialsValidation, JsonBody(new SignUpCredentials { Email = email, Password = password }));
            await ThrowIfFailedAsync(response, nameof(ValidateNewCredentialsAsync));
            return true;
        }

        public async Task<bool> RecoverPasswordAsync(string username)
        {
            var response = await MarsV2ApiClient.PostAsync(PathToPasswordRecovery, JsonBody(new UsernameRequest { Username = username }));
            // Returns true or throws; a refusal never answers false.
            await ThrowIfFailedAsync(response, nameof(RecoverPasswordAsync));
            return true;
        }

        /// <summary>
        /// A refused change throws with the server's reason on the current-password field.
        /// </summary>
        public async Task<bool> ChangePasswordAsync(long tpid, string oldPassword, string newPassword)
        {
            var response = await MarsV2ApiClient.PutAsync(string.Format(PathToTravellerPassword, tpid),
                JsonBody(new ChangePasswordRequest { OldPassword = oldPassword, NewPassword = newPassword }));
            if (response.IsSuccessStatusCode)
            {
                return true;
            }

            // Every refusal is turned into a password-change validation error built from the raw
            // body. This skips ThrowIfFailedAsync, so unlike other refusals it is not reported to
            // the tracking service.
            var error = new ServerSideValidationError(await response.Content.ReadAsStringAsync(), TravellersServiceResponseType.PASSWORD_CHANGE);
            throw new ValidationErrorResponseException(error, nameof(ChangePasswordAsync));
        }

        /// <summary>
        /// The country of residence is read from CountryData, which the JSON leaves out; it is filled from the address's
        /// country code as Parsers.ToTraveller fills it.
        /// </summary>
        public async Task<Models.Travellers.Traveller> GetTravellerAsync()
        {
            // A refusal throws through ReadAsync.
            var traveller = await GetAsync<Models.Travellers.Traveller>(PathToMe, nameof(GetTravellerAsync));
            // The pattern matches only a non-null address, so a traveller without one is returned
            // unchanged.
            if (traveller?.ResidentialAddress is { } address)
            {
                // The country string from the address fills both the ISO code and the name.
                address.CountryData = new Country { Iso3AlphaCode = address.Country, Name = address.Country };
            }
            return traveller;
        }

        public async Task<UpdateMemberResponse> UpdateMember(UpdateMemberRequest updateMemberRequest)
        {
            var response = await MarsV2ApiClient.PutAsync(PathToMe, JsonBody(updateMemberRequest));
            // A refusal throws, and a successful body is deserialized into the response.
            return await ReadAsync<UpdateMemberResponse>(response, nameof(UpdateMember));
        }

        public async Task<bool> DeleteMember()
        {
            var response = await MarsV2ApiClient.DeleteAsync(PathToMe);
            // Answers false on refusal through SucceededAsync.
            return await SucceededAsync(response, nameof(DeleteMember));
        }

        /// <summary>
        /// Downloads the member's pass from /me/passbook; a refusal throws.
        /// </summary>
        public Task<Stream> GetProfilePkPass() => GetStreamAsync(PathToMyPass, nameof(GetProfilePkPass));

        /// <summary>
        /// A token for the multimedia service that allows the given scopes.
        /// </summary>
        public Task<MultimediaTokenResponseV2> GetMultimediaTokenAsync(MultimediaScope scope, params MultimediaScope[] extraScopes)
        {
            // The first scope comes first, then the extra ones, each turned into its scope string;
            // a null extras array counts as empty. One scope with no extras gives an array of one
            // string.
            var scopes = new[] { scope }.Concat(extraScopes ?? Array.Empty<MultimediaScope>()).Select(s => s.FormatAsScopeString()).ToArray();
            // The body serializes as an object with a single scopes array.
            return PostAsync<MultimediaTokenResponseV2>(PathToMultimediaToken, new { scopes }, nameof(GetMultimediaTokenAsync));
        }

        #endregion

        #region Invoice candidates and tax-free form requests

        /// <summary>
        /// Makes an invoice candidate of an uploaded invoice image for the traveller; the call names no country.
        /// </summary>
        public async Task<InvoiceReference> CreateInvoiceCandidateAsync(DocumentId documentId, TravellerId travellerId)
        {
            // The request names only the traveller, with its id cast to int, and the uploaded
            // document.
            var response = await _marsV1ApiClient.CreateInvoiceCandidateAsync(new InvoiceCandidateRequest
            {
                TravellerId = (int)travellerId.Value,
                MultimediaDocumentId = documentId
            });
            // Only the new candidate's reference is returned; the rest of the response is dropped.
            return response.InvoiceReference;
        }

        /// <summary>
        /// The traveller's invoice candidates, numbered from 1 in the order the server gives them.
        /// </summary>
        public async Task<Invoice.InvoiceCandidate[]> GetInvoiceCandidatesAsync(TravellerId travellerId)
        {
            // A null answer from the client becomes an empty array, so the result is an empty
            // array as well.
            var candidates = await _marsV1ApiClient.GetInvoiceCandidatesAsync(travellerId) ?? Array.Empty<InvoiceCandidateResponse>();
            // Index counts from 1 by position, so the third candidate from the server gets 3. The
            // remaining fields come from the candidate's UnknownSalesDocument.
            var invoiceCandidates = candidates.Select((candidate, index) => new Invoice.InvoiceCandidate
            {
                Index = index + 1,
                Created = candidate.UnknownSalesDocument.Created,
                InvoiceReferenceId = candidate.InvoiceReference,
                SalesDocumentReference = candidate.UnknownSalesDocument.SalesDocumentReference,
                DocumentId = candidate.UnknownSalesDocument.DocumentId,
                CountryCode = candidate.UnknownSalesDocument.CountryCode
            }).ToArray();
            // Files are fetched one candidate at a time. With the multimedia client, each
            // candidate costs one token request and one document request.
            foreach (var invoiceCandidate in invoiceCandidates)
            {
                invoiceCandidate.Documents = await GetInvoiceDocumentsAsync(invoiceCandidate.DocumentId);
            }
            return invoiceCandidates;
        }

        /// <summary>
        /// The traveller's tax-free form requests in the app's language, each with the invoices of its forms.
        /// </summary>
        public async Task<RequestedTff[]> GetRequestedTffs(TravellerId travellerId)
        {
            // A null answer becomes an empty array, and the request asks for descriptions in the
            // app's language.
            var requests = await _marsV1ApiClient.GetRequestedTffs(travellerId, Language) ?? Array.Empty<RequestedTffsResponse>();
            // Within each request, the code takes each candidate's SubForms and then its
            // UnknownSalesDocumentSubForms, pairs every sub-form with its candidate, and numbers
            // them across the request. Candidate A with two sub-forms and one unknown one,
            // followed by candidate B with one sub-form, gives A1, A2, A3 and B4. Numbering starts
            // again at 1 for the next request.
            var requestedTffs = requests.Select(request => new RequestedTff
            {
                TravellerId = request.TravellerId,
                Status = request.TffStatus,
                StatusDescription = request.TffStatusInfo?.Description,
                Reference = request.TffRequestReference,
                Invoices = (request.Candidates ?? Enumerable.Empty<RequestedTffFormCandidate>())
                    .SelectMany(candidate => (candidate.SubForms ?? Enumerable.Empty<RequestedTffDocumentSubForm>())
                        .Concat(candidate.UnknownSalesDocumentSubForms ?? Enumerable.Empty<RequestedTffDocumentSubForm>())
                        .Select(subForm => (candidate, subForm)))
                    .Select((pair, index) => ToInvoice(pair.candidate, pair.subForm, index + 1))
                    .ToList()
            }).ToArray();
            // Fetches the files for every invoice of every request in turn, one document at a
            // time.
            foreach (var invoice in requestedTffs.SelectMany(requestedTff => requestedTff.Invoices))
            {
                invoice.Documents = await GetInvoiceDocumentsAsync(invoice.DocumentId);
            }
            return requestedTffs;
        }

        /// <summary>
        /// The files of an invoice's multimedia document, read with a token for that document; none without the
        /// multimedia client.
        /// </summary>
        private async Task<IEnumerable<MultimediaFileResponse>> GetInvoiceDocumentsAsync(DocumentId documentId)
        {
            // Without the multimedia client, no token is requested and no files are read.
            if (_multimediaApiClient == null)
            {
                return Enumerable.Empty<MultimediaFileResponse>();
            }

            // Each document gets its own token, limited to reading one invoice document whose id
            // is its string form.
            var token = await GetMultimediaTokenAsync(new MultimediaScope
            {
                Operation = MultimediaTokenOperation.Read,
                Resource = MultimediaTokenResource.Invoice,
                Identifier = $"{documentId}"
            });
            // The token's access value and the document id go to the multimedia client, which
            // returns the files.
            return await _multimediaApiClient.GetMultimediaDocument(token.AccessToken, documentId);
        }

        public Task<TffRequestResponse> SubmitTffRequest(IEnumerable<TffRequest> tffRequest) => _marsV1ApiClient.SubmitTffRequest(tffRequest);

        public Task<bool> DeleteInvoiceCandidateAsync(InvoiceReference invoiceReference) => _marsV1ApiClient.DeleteInvoiceCandidateAsync(invoiceReference);

        /// <summary>
        /// Sends the same request shape as CreateInvoiceCandidateAsync, plus the reference of the
        /// candidate to change.
        /// </summary>
        public Task<bool> UpdateInvoiceCandidateAsync(DocumentId documentId, TravellerId travellerId, InvoiceReference invoiceReference)
            => _marsV1ApiClient.UpdateInvoiceCandidateAsync(new InvoiceCandidateRequest
            {
                TravellerId = (int)travellerId.Value,
                MultimediaDocumentId = documentId
            }, invoiceReference);

        public Task<bool> CorrectInvoiceCandidateAsync(string invoiceReference) => _marsV1ApiClient.CorrectInvoiceCandidateAsync(invoiceReference);

        /// <summary>
        /// Passes the reference's Value string to the version 1 client, with the form, the request
        /// and the new multimedia id in the body.
        /// </summary>
        public Task<bool> UpdateInvoiceAsync(InvoiceReference invoiceReference, string tffRequestReference, string formReference, int multimediaId)
            => _marsV1ApiClient.UpdateInvoiceAsync(invoiceReference.Value, new InvoiceRequest
            {
                TffRequestReference = tffRequestReference,
                FormReference = formReference,
                MultimediaId = multimediaId
            });

        private static RequestedTffInvoice ToInvoice(RequestedTffFormCandidate candidate, RequestedTffDocumentSubForm subForm, int index)
        {
            var invoice = subForm.Invoice;
            // Whether the invoice has a reference decides the status, document id, purchase data
            // and reference. Without one, the sales document's DocumentId and the sub-form's own
            // DocumentId are used, and InvoiceStatus and PurchaseData stay null.
            var hasInvoice = invoice.InvoiceReference != null;
            // The shop is a nullable struct, read through Value only after the null check.
            var shop = invoice.Shop;
            return new RequestedTffInvoice
            {
                Index = index,
                SubformStatus = subForm.Status,
                SalesDocumentStatus = subForm.SalesDocument.Status,
                InvoiceStatus = hasInvoice ? invoice.Status : null,
                DocumentId = hasInvoice ? invoice.DocumentId : subForm.SalesDocument.DocumentId,
                Created = subForm.SalesDocument.Created,
                Shop = shop == null ? null : new InvoiceShop
                {
                    Name = shop.Value.ShopName1,
                    City = shop.Value.City,
                    ZipCode = shop.Value.ZipCode,
                    Address1 = shop.Value.Address1,
                    Address2 = shop.Value.Address2,
                    Country = shop.Value.ShopCountry.ToString()
                },
                PurchaseData = hasInvoice ? new PurchaseData { PurchaseDate = invoice.Date, Amount = invoice.Amount } : null,
                RejectionReasons = (candidate.ValidationResults ?? Enumerable.Empty<IssuingErrorResponse>()).Select(r => r.ShortMessage).ToList(),
                Reference = hasInvoice ? invoice.InvoiceReference : subForm.DocumentId,
                FormReference = candidate.CandidateReference,
                DocId = candidate.IssuedTffDocId
            };
        }

        #endregion

        #region Requests

        /// <summary>
        /// Holds the two fields GetIpValidation reads from the /ipvalidation answer.
        /// </summary>
        private sealed class IpValidationResponse
        {
            public bool IsValid { get; set; }
            public AreaTypes AreaType { get; set; }
        }

        /// <summary>
        /// Each call builds new UTF-8 JSON content with Newtonsoft's default settings.
        /// </summary>
        private static StringContent JsonBody(object body)
            => new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, MediaType.Application.Json);

        /// <summary>
        /// Joins the query parts that are not null to the path.
        /// </summary>
        private static string WithQuery(string path, params string[] queryStrings)
        {
            // Drops null and empty parts: "/x" with (null, "a=1") gives "/x?a=1", and with only
            // empty parts the path comes back unchanged.
            var parts = queryStrings.Where(q => !string.IsNullOrEmpty(q)).ToArray();
            return parts.Length == 0 ? path : path + "?" + string.Join("&", parts);
        }

        /// <summary>
        /// The GET and POST helpers both pass the response to ReadAsync, so a refusal throws
        /// instead of returning default.
        /// </summary>
        private async Task<T> GetAsync<T>(string path, string caller) => await ReadAsync<T>(await MarsV2ApiClient.GetAsync(path), caller);

        private async Task<T> PostAsync<T>(string path, object body, string caller)
            => await ReadAsync<T>(await MarsV2ApiClient.PostAsync(path, JsonBody(body)), caller);

        private async Task<Stream> GetStreamAsync(string path, string caller)
        {
            var response = await MarsV2ApiClient.GetAsync(path);
            // Throws before the stream is opened, so the caller never reads the body of a refusal
            // as a file.
            await ThrowIfFailedAsync(response, caller);
            return await response.Content.ReadAsStreamAsync();
        }

        private async Task<T> ReadAsync<T>(HttpResponseMessage response, string caller)
        {
            // Checks first, so only the body of a successful response is deserialized.
            await ThrowIfFailedAsync(response, caller);
            return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync());
        }

        /// <summary>
        /// True on success; a refusal is tracked and answers false.
        /// </summary>
        private async Task<bool> SucceededAsync(HttpResponseMessage response, string caller)
        {
            if (response.IsSuccessStatusCode)
            {
                return true;
            }

            // The tracked message holds the caller's name, the status code and the raw body.
            _trackingService.TrackException($"MarsService || {caller} || {response.StatusCode} {await response.Content.ReadAsStringAsync()}", false);
            return false;
        }

        /// <summary>
        /// A refusal that names fields throws ValidationErrorResponseException, any other UnexpectedApiResponseException
        /// with the server's description.
        /// </summary>
        private async Task ThrowIfFailedAsync(HttpResponseMessage response, string caller)
        {
            if (response.IsSuccessStatusCode)
            {
                return;
            }

            // The validator inspects the refused response first; when it reports field errors,
            // those take precedence over the generic exception below.
            var validationError = await _validator.GetServerSideValidations(response);
            if (validationError != null && validationError.HasErrors())
            {
                throw new ValidationErrorResponseException(validationError, caller);
            }

            var content = await response.Content.ReadAsStringAsync();
            string description = null;
            // A body that is not JSON raises JsonException, which is swallowed; the description
            // stays null, and the raw body is tracked instead.
            try
            {
                description = JsonConvert.DeserializeObject<ResponseError>(content)?.ErrorDescription;
            }
            catch (JsonException)
            {
            }

            _trackingService.TrackException($"MarsService || {caller} || {response.StatusCode} {description ?? content}", false);
            // Without a description, the message names the caller and the status, such as
            // "GetTravellerAsync: NotFound" for a 404.
            throw new UnexpectedApiResponseException(description ?? $"{caller}: {response.StatusCode}");
        }

        #endregion
    }
}
