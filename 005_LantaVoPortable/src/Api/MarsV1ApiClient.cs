/*
 * Wraps the version 1 Mars endpoints in typed methods. Some typed methods fill a path template
 * with an id and some post a serialized body. Those that expect data read the JSON answer through
 * ReadAsync; the update, correction and delete calls look only at IsSuccessStatusCode. Every send
 * goes through the private SendAsync. It builds a fresh HttpClient with a 10-second timeout, JSON
 * Accept headers unless turned off, an optional Accept-Language and the API key. It then hands the
 * client and its send task to TripApiClient.ExecuteRequest. The generic helpers stay public for
 * callers that read the response themselves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Newtonsoft.Json;
using LantaVo.Portable.Api.Mars.Model;
using LantaVo.Portable.Identifiers;
using LantaVo.Portable.Legacy;

namespace LantaVo.Portable.Api
{
    /// <summary>
    /// Client for the Mars service's later version 1 calls: invoice candidates, tax-free form requests, multimedia
    /// tokens and member sign-in. Like MarsApiClient it builds an HttpClient per call, sends the API key as the raw
    /// AUTHORIZATION value and disposes the client after the send. The typed calls throw
    /// UnexpectedApiResponseException when the server refuses, except update and delete, which answer false.
    /// </summary>
    public class MarsV1ApiClient : IMarsV1ApiClient
    {
        /// <summary>
        /// Paths are relative to the hostname given to the constructor. The ones holding {0} are
        /// filled by string.Format in the typed methods.
        /// </summary>
        private static readonly string PathToMultimediaToken = "/multimedia/token";
        private static readonly string PathToInvoiceCandidates = "/invoicecandidates";
        /// <summary>
        /// Serves both updating (PUT) and deleting a candidate. The reference is escaped with
        /// Uri.EscapeDataString before it goes in, so a '/' or '?' in it becomes %2F or %3F and
        /// stays inside one segment.
        /// </summary>
        private static readonly string PathToInvoiceCandidate = "/invoicecandidates/{0}";
        private static readonly string PathToInvoiceCandidateCorrection = "/invoicecandidates/{0}/correction";
        /// <summary>
        /// Filled with TravellerId.Value, a long, which needs no escaping; for example, 12 gives
        /// "/traveller/12/invoicecandidates".
        /// </summary>
        private static readonly string PathToTravellerInvoiceCandidates = "/traveller/{0}/invoicecandidates";
        private static readonly string PathToTravellerTffRequests = "/traveller/{0}/taxfreeformrequests";
        private static readonly string PathToTffRequests = "/taxfreeformrequests";
        private static readonly string PathToInvoice = "/invoices/{0}";
        /// <summary>
        /// The credentials go as query parameters of a GET, not in a body.
        /// </summary>
        private static readonly string PathToAuthorise = "/traveller/authorise";

        /// <summary>
        /// Set as HttpClient.Timeout on each client that SendAsync creates.
        /// </summary>
        private static readonly TimeSpan RequestTimeoutInSeconds = TimeSpan.FromSeconds(10);
        private static readonly MediaTypeWithQualityHeaderValue JsonMediaType = new MediaTypeWithQualityHeaderValue(MediaType.Application.Json);
        /// <summary>
        /// Added with TryAddWithoutValidation, so the bare key is sent exactly as given and is not
        /// parsed as a scheme and parameter.
        /// </summary>
        private static readonly string AuthorizationHeader = "AUTHORIZATION";

        /// <summary>
        /// Built from the hostname alone. The key is not put in the query but sent as a header on
        /// every send.
        /// </summary>
        private readonly SimpleUriBuilder _uriBuilder;
        private readonly string _apiKey;

        public MarsV1ApiClient(string apiHostname, string apiKey)
        {
            _uriBuilder = new SimpleUriBuilder(apiHostname);
            _apiKey = apiKey;
        }

        /// <summary>
        /// queryStrings take ready "name=value" parts, such as those QueryStringBuilder makes with
        /// their values already escaped.
        /// </summary>
        public Task<HttpResponseMessage> GetRequestAsync(string path, params string[] queryStrings)
            => SendAsync(HttpMethod.Get, _uriBuilder.BuildUri(path, queryStrings), null);

        /// <summary>
        /// Wraps the string as JSON content. This is the only helper that passes acceptLanguage;
        /// when it is given, it goes out as Accept-Language.
        /// </summary>
        public Task<HttpResponseMessage> PostAsync(string path, string body, string acceptLanguage = null)
            => SendAsync(HttpMethod.Post, _uriBuilder.BuildUri(path), Json(body), acceptLanguage);

        /// <summary>
        /// Sends the content as it is, so its own Content-Type stands. The token request relies on
        /// this for its form body.
        /// </summary>
        public Task<HttpResponseMessage> PostAsync(string path, HttpContent body)
            => SendAsync(HttpMethod.Post, _uriBuilder.BuildUri(path), body);

        /// <summary>
        /// A PUT with an empty JSON body rather than no body; all of its arguments travel in the
        /// query.
        /// </summary>
        public Task<HttpResponseMessage> PutAsync(string path, params string[] queryStrings)
            => SendAsync(HttpMethod.Put, _uriBuilder.BuildUri(path, queryStrings), Json(string.Empty));

        public Task<HttpResponseMessage> PutContentAsync(string path, string putBodyContent, params string[] queryStrings)
            => SendAsync(HttpMethod.Put, _uriBuilder.BuildUri(path, queryStrings), Json(putBodyContent));

        /// <summary>
        /// Sends no Accept header, so the server may answer with the pass file's own type.
        /// </summary>
        public Task<HttpResponseMessage> GetRefundPassAsync(string path, params string[] queryStrings)
            => SendAsync(HttpMethod.Get, _uriBuilder.BuildUri(path, queryStrings), null, acceptJson: false);

        /// <summary>
        /// A password grant: the scopes go space-separated, each as "operation.resource[.identifier]".
        /// </summary>
        public async Task<MultimediaTokenResponseV1> GetMultimediaTokenAsync(string userName, string password, MultimediaScope scope, params MultimediaScope[] extraScopes)
        {
            // The required scope comes first, then any extras, and a null extraScopes counts as
            // none. For example, one scope plus two extras gives three scope strings joined by
            // single spaces.
            var scopes = new[] { scope }.Concat(extraScopes ?? Array.Empty<MultimediaScope>()).Select(s => s.FormatAsScopeString());
            // FormUrlEncodedContent encodes the values and sets the
            // application/x-www-form-urlencoded content type itself.
            var form = new FormUrlEncodedContent(new Dictionary<string, string>
            {
                { "grant_type", "password" },
                { "username", userName },
                { "password", password },
                { "scope", string.Join(" ", scopes) }
            });
            // Goes through the HttpContent overload so that the form content type is kept and not
            // replaced by JSON.
            var response = await PostAsync(PathToMultimediaToken, form);
            return await ReadAsync<MultimediaTokenResponseV1>(response, nameof(GetMultimediaTokenAsync));
        }

        public async Task<InvoiceCandidateReferenceResponse> CreateInvoiceCandidateAsync(InvoiceCandidateRequest request)
        {
            // A refused create throws from ReadAsync with the status and the server's text.
            var response = await PostAsync(PathToInvoiceCandidates, JsonConvert.SerializeObject(request));
            return await ReadAsync<InvoiceCandidateReferenceResponse>(response, nameof(CreateInvoiceCandidateAsync));
        }

        public async Task<InvoiceCandidateResponse[]> GetInvoiceCandidatesAsync(TravellerId travellerId)
        {
            var response = await GetRequestAsync(string.Format(PathToTravellerInvoiceCandidates, travellerId.Value));
            return await ReadAsync<InvoiceCandidateResponse[]>(response, nameof(GetInvoiceCandidatesAsync));
        }

        public async Task<RequestedTffsResponse[]> GetRequestedTffs(TravellerId travellerId, string language = "en")
        {
            // language defaults to "en" and is sent in the query as "language=en".
            var response = await GetRequestAsync(string.Format(PathToTravellerTffRequests, travellerId.Value), QueryStringBuilder.BuildLanguageQueryString(language));
            return await ReadAsync<RequestedTffsResponse[]>(response, nameof(GetRequestedTffs));
        }

        public async Task<TffRequestResponse> SubmitTffRequest(IEnumerable<TffRequest> tffRequest)
        {
            // All the requests go in one POST, serialized as a JSON array.
            var response = await PostAsync(PathToTffRequests, JsonConvert.SerializeObject(tffRequest));
            return await ReadAsync<TffRequestResponse>(response, nameof(SubmitTffRequest));
        }

        public async Task<bool> UpdateInvoiceCandidateAsync(InvoiceCandidateRequest request, InvoiceReference invoiceReference)
        {
            // Only the status decides the result. The answer's body is not read, and a refused
            // update gives false instead of throwing.
            var response = await PutContentAsync(string.Format(PathToInvoiceCandidate, Uri.EscapeDataString(invoiceReference.Value)), JsonConvert.SerializeObject(request));
            return response.IsSuccessStatusCode;
        }

        public async Task<bool> DeleteInvoiceCandidateAsync(InvoiceReference invoiceReference)
        {
            // A DELETE with no body, sent straight through SendAsync because this class has no
            // generic delete helper.
            var response = await SendAsync(HttpMethod.Delete, _uriBuilder.BuildUri(string.Format(PathToInvoiceCandidate, Uri.EscapeDataString(invoiceReference.Value))), null);
            return response.IsSuccessStatusCode;
        }

        public async Task<bool> CorrectInvoiceCandidateAsync(string invoiceReference)
        {
            // The reference comes in as a plain string and is escaped the same way. The PUT
            // carries an empty JSON body.
            var response = await PutAsync(string.Format(PathToInvoiceCandidateCorrection, Uri.EscapeDataString(invoiceReference)));
            return response.IsSuccessStatusCode;
        }

        public async Task<bool> UpdateInvoiceAsync(string invoiceReference, InvoiceRequest invoiceRequest)
        {
            var response = await PutContentAsync(string.Format(PathToInvoice, Uri.EscapeDataString(invoiceReference)), JsonConvert.SerializeObject(invoiceRequest));
            return response.IsSuccessStatusCode;
        }

        /// <summary>
        /// Refused credentials (401 or 403) answer false; any other failure throws.
        /// </summary>
        public async Task<bool> AuthoriseTravellerAsync(string username, string password)
        {
            // QueryStringBuilder escapes both values, so a password holding '&' or '=' stays one
            // parameter.
            var response = await GetRequestAsync(PathToAuthorise, QueryStringBuilder.BuildUsernameQueryString(username), QueryStringBuilder.BuildPasswordQueryString(password));
            if (response.IsSuccessStatusCode)
                return true;
            // For example, 403 answers false just as 401 does, while 404 or 500 throw with the
            // status in the message.
            if (response.StatusCode == HttpStatusCode.Unauthorized || response.StatusCode == HttpStatusCode.Forbidden)
                return false;
            throw new UnexpectedApiResponseException($"{nameof(AuthoriseTravellerAsync)} || {response.StatusCode}");
        }

        /// <summary>
        /// The content type is set after construction, replacing the text/plain type that
        /// StringContent starts with.
        /// </summary>
        private static StringContent Json(string body)
        {
            var content = new StringContent(body);
            content.Headers.ContentType = JsonMediaType;
            return content;
        }

        private static async Task<T> ReadAsync<T>(HttpResponseMessage response, string caller)
        {
            // The body is read before the status is checked, so a failure's message carries the
            // server's text, for example "GetRequestedTffs || BadRequest" followed by the body.
            var content = await response.Content.ReadAsStringAsync();
            if (!response.IsSuccessStatusCode)
                throw new UnexpectedApiResponseException($"{caller} || {response.StatusCode} {content}");
            // An empty success body deserializes to null rather than throwing.
            return JsonConvert.DeserializeObject<T>(content);
        }

        /// <summary>
        /// Transport failures and timeouts become ApiConnectionFailureException; the client is disposed on every path
        /// and the response belongs to the caller.
        /// </summary>
        private async Task<HttpResponseMessage> SendAsync(HttpMethod method, Uri uri, HttpContent content, string acceptLanguage = null, bool acceptJson = true)
        {
            // Each send gets a new client with its headers set on DefaultRequestHeaders. Because
            // the client serves only this one request, those headers apply to this request alone.
            var httpClient = new HttpClient { Timeout = RequestTimeoutInSeconds };
            // Only GetRefundPassAsync turns this off.
            if (acceptJson)
            {
                httpClient.DefaultRequestHeaders.AcceptCharset.Add(new StringWithQualityHeaderValue("utf-8"));
                httpClient.DefaultRequestHeaders.Accept.Add(JsonMediaType);
            }
            if (acceptLanguage != null)
            {
                httpClient.DefaultRequestHeaders.AcceptLanguage.Add(new StringWithQualityHeaderValue(acceptLanguage));
            }
            // The key is added on every send, whatever the method or path.
            httpClient.DefaultRequestHeaders.TryAddWithoutValidation(AuthorizationHeader, _apiKey);

            return await TripApiClient.ExecuteRequest(httpClient, httpClient.SendAsync(new HttpRequestMessage(method, uri) { Content = content }));
        }
    }
}
