/*
 * Declares the app's interface to the Mars API. It covers device registration, transaction and
 * stamped-transaction lookups for the Cas and Cch variants, and refund pass, TFF and invoice
 * downloads. It also covers traveller profile, verification and credential calls, payment targets
 * including Alipay and WeChat registration, invoice candidates and TFF requests, member operations
 * and multimedia tokens. Every remote call returns a Task. The registration flag, the V2 client
 * property and ClearCache are synchronous.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using LantaVo.Portable.Api.Mars;
using LantaVo.Portable.Api.Mars.Model;
using LantaVo.Portable.Identifiers;
using LantaVo.Portable.Models.AccountVerification;
using LantaVo.Portable.Models.RefundMethod;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.Models.RefundValidation;
using LantaVo.Portable.RefundTracker.Services.DataModel;
using LantaVo.Portable.Services.Invoice;
using LantaVo.Portable.Models.Members;
using DeviceInstallation = LantaVo.Portable.Models.RefundTracker.DeviceInstallation;

namespace LantaVo.Portable.Services
{
    public interface IMarsService
    {
        bool IsDeviceRegistered { get; }

        /// <summary>
        /// This property has a setter, so callers can replace the V2 API client on an existing
        /// instance.
        /// </summary>
        IMarsV2ApiClient MarsV2ApiClient { get; set; }

        Task RegisterDeviceAsync(DeviceInstallation deviceInfo);

        Task UnRegisterDeviceAsync(DeviceInstallation deviceInfo);

        /// <summary>
        /// A transaction is addressed by document id plus purchase amount. The same pair also
        /// addresses the refund pass, TFF and invoice downloads.
        /// </summary>
        Task<TransactionInfo> GetTransaction(string docId, decimal purchaseAmount, string language);

        /// <summary>
        /// The Cas and Cch lookups share one request type and one result type, so the same request
        /// object can be passed to either.
        /// </summary>
        Task<CasTransactions> GetCasTransactionsAsync(TransactionsByPassportRequestDto request);

        Task<CasTransactions> GetCchTransactionsAsync(TransactionsByPassportRequestDto request);

        /// <summary>
        /// The stamped variants also share one request type and one response type between Cas and
        /// Cch.
        /// </summary>
        Task<CasStampTransactionsResponseDto> GetCasStampedTransactionsAsync(CasStampTransactionsRequestDto requestDto);

        Task<CasStampTransactionsResponseDto> GetCchStampedTransactionsAsync(CasStampTransactionsRequestDto requestDto);

        Task<Stream> GetRefundPassAsync(string docId, decimal purchaseAmount, string language);

        /// <summary>
        /// tpid is optional and defaults to null when callers omit it.
        /// </summary>
        Task<bool> IsDataModified(IEnumerable<TransactionInfo> newData, long? tpid = null);

        Task<MarsPublicKey> GetMarsPublicKey();

        Task LogAsync(string ev, string status, string category);

        /// <summary>
        /// The result is a tuple: a bool first, then an AreaTypes value.
        /// </summary>
        Task<(bool, AreaTypes)> GetIpValidation(string ipAddress);

        Task<VerificationByContentResponse> IdentifyTraveller(VerificationByContentRequest request);

        Task<Models.Travellers.Traveller> VerifyTraveller(long tpid, VerifyTravellerRequest request);

        Task<TravellerPaymentTargetResponse> GetTravellerPaymentTarget(string ncid);

        Task<bool> PostTravellerPaymentTarget(int tpid, TravellerPaymentTargetRequest request);

        Task<AlipayAccount> GetAlipayAccountAsync(string loginId);

        Task<AlipayConfirmationResponse> GetAlipayConfirmation(AlipayConfirmationRequest request);

        Task<TravellerPaymentTargetResponse> PostTravellerRegisterAlipayUser(int tpid, TravellerRegisterAlipayUserRequest request);

        Task<TravellerPaymentTargetResponse> PostTravellerRegisterWeChatUser(int tpid, TravellerRegisterWeChatUserRequest request);

        Task<Stream> DownloadTFFAsync(string docId, decimal purchaseAmount);

        Task<Stream> DownloadInvoiceAsync(string docId, decimal purchaseAmount);

        Task<TravellerPaymentTargetResponse> PostPaymentTargetCreditCard(PaymentTargetCreditCardRequest request, string docId);

        /// <summary>
        /// tpid is a string here and defaults to null, unlike the numeric tpid parameters on other
        /// calls.
        /// </summary>
        Task<PaymentTargetAssignResponse> PostAssignPaymentTargetTransaction(AssignPaymentTargetToTransactionRequest request, string tpid = null);

        Task<bool> CreateTraveller(Models.Travellers.TravellerCreate traveller);

        Task<bool> UpdateTraveller(long travellerProfileId, Models.Dto.TravellerUpdateDto travellerUpdate);

        Task<bool> SaveDocumentFile(long tpid, string base64EncodedFile);

        void ClearCache();

        Task<string> GetDocumentImage(int multimediaId);

        Task<InvoiceReference> CreateInvoiceCandidateAsync(DocumentId documentId, TravellerId travellerId);

        Task<Invoice.InvoiceCandidate[]> GetInvoiceCandidatesAsync(TravellerId travellerId);

        Task<RequestedTff[]> GetRequestedTffs(TravellerId travellerId);

        Task<TffRequestResponse> SubmitTffRequest(IEnumerable<TffRequest> tffRequest);

        Task<bool> DeleteInvoiceCandidateAsync(InvoiceReference invoiceReference);

        Task<bool> UpdateInvoiceCandidateAsync(DocumentId documentId, TravellerId travellerId, InvoiceReference invoiceReference);

        Task<bool> CorrectInvoiceCandidateAsync(string invoiceReference);

        Task<bool> UpdateInvoiceAsync(InvoiceReference invoiceReference, string tffRequestReference, string formReference, int multimediaId);

        Task<bool> CreateVerificationForTraveller(VerificationForTravellerRequest request);

        /// <summary>
        /// purchaseAmount is nullable here, while the other document id lookups require an amount.
        /// </summary>
        Task<bool> PostManuallyLinkedTransactions(string documentId, decimal? purchaseAmount, long tpid);

        Task<bool> DeactivateTraveller(long tpid, string userName, string password);

        Task<bool> ValidateNewCredentialsAsync(string email, string password);

        Task<bool> RecoverPasswordAsync(string username);

        Task<bool> ChangePasswordAsync(long tpid, string oldPassword, string newPassword);

        Task<Models.PaymentTarget.PostPaymentTargetResponse> AddOrRetrievePaymentTarget(Models.PaymentTarget.PostPaymentTargetRequest request);

        Task<bool> AssignPaymentTargetToMember(string ncid);

        /// <summary>
        /// At least one scope is always supplied, because scope is required and extraScopes is a
        /// params array that may be empty.
        /// </summary>
        Task<MultimediaTokenResponseV2> GetMultimediaTokenAsync(MultimediaScope scope, params MultimediaScope[] extraScopes);

        Task<UpdateMemberResponse> UpdateMember(UpdateMemberRequest updateMemberRequest);

        Task<bool> DeleteMember();

        Task<Stream> GetProfilePkPass();

        Task<List<TransactionInfo>> GetTransactions();

        /// <summary>
        /// This call and GetVerificationsAsync take no traveller id, unlike the other traveller
        /// calls.
        /// </summary>
        Task<Models.Travellers.Traveller> GetTravellerAsync();
        Task<IEnumerable<Verification>> GetVerificationsAsync();
    }
}
