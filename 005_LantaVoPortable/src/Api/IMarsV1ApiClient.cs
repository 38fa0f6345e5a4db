/*
 * Extends IApiClient with two kinds of calls. Raw calls hand back the HttpResponseMessage for the
 * caller to inspect. Typed calls return parsed models or a success bool, covering tokens, invoice
 * candidates, invoices, TFF requests and traveller authorisation. Several identifiers arrive as
 * typed ids, while others arrive as plain strings.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using LantaVo.Portable.Api.Mars.Model;
using LantaVo.Portable.Identifiers;

namespace LantaVo.Portable.Api
{
    public interface IMarsV1ApiClient : IApiClient
    {
        Task<HttpResponseMessage> GetRefundPassAsync(string path, params string[] queryStrings);

        Task<HttpResponseMessage> PostAsync(string path, HttpContent body);

        /// <summary>
        /// The required scope comes before params extraScopes, so a caller must pass at least one
        /// scope.
        /// </summary>
        Task<MultimediaTokenResponseV1> GetMultimediaTokenAsync(string userName,
            string password,
            MultimediaScope scope,
            params MultimediaScope[] extraScopes);

        Task<InvoiceCandidateReferenceResponse> CreateInvoiceCandidateAsync(InvoiceCandidateRequest request);

        Task<InvoiceCandidateResponse[]> GetInvoiceCandidatesAsync(TravellerId travellerId);

        /// <summary>
        /// Language defaults to "en" when not given.
        /// </summary>
        Task<RequestedTffsResponse[]> GetRequestedTffs(TravellerId travellerId, string language = "en");

        Task<TffRequestResponse> SubmitTffRequest(IEnumerable<TffRequest> tffRequest);

        Task<bool> UpdateInvoiceCandidateAsync(InvoiceCandidateRequest request, InvoiceReference invoiceReference);

        Task<bool> DeleteInvoiceCandidateAsync(InvoiceReference invoiceReference);

        Task<bool> CorrectInvoiceCandidateAsync(string invoiceReference);

        Task<bool> UpdateInvoiceAsync(string invoiceReference, InvoiceRequest invoiceRequest);

        Task<bool> AuthoriseTravellerAsync(string username, string password);
    }
}
