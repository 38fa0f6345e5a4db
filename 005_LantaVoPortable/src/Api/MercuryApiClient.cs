/*
 * Talks to the membership service the same way MarsApiClient does: SimpleUriBuilder joins host and
 * path, the API key goes in an AUTHORIZATION header, and ExecuteRequest awaits each call. Each
 * method builds its own HttpClient with a ten-second timeout and disposes it once the call ends.
 * Compared with the general client, it adds a pass download by card number and a POST that takes
 * query strings. The registration source code is only stored here for callers to read.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Authentication;
using System.Threading.Tasks;
using LantaVo.Portable.Legacy;

namespace LantaVo.Portable.Api
{
    public class MercuryApiClient : IMercuryApiClient
    {
        /// <summary>
        /// Host-only builder, so no apikey query parameter is appended to URIs.
        /// </summary>
        private readonly SimpleUriBuilder _uriBuilder;
        private readonly string _apiKey;
        /// <summary>
        /// Null when the constructor is not given one.
        /// </summary>
        private readonly string _registrationSourceCode;

        /// <summary>
        /// Nothing in this class reads it; it is exposed for callers.
        /// </summary>
        public string RegistrationSourceCode
        {
            get
            {
                return _registrationSourceCode;
            }
        }

        private static readonly TimeSpan RequestTimeoutInSeconds = TimeSpan.FromSeconds(10);

        private static readonly MediaTypeWithQualityHeaderValue JsonMediaType = new MediaTypeWithQualityHeaderValue("application/json");

        private static readonly string AuthorizationHeader = "AUTHORIZATION";
        /// <summary>
        /// The leading slash is needed because the base address is joined by concatenation. The
        /// card number is appended directly after the trailing slash: card 123 requests base +
        /// "/Cyronia/passbook/123".
        /// </summary>
        private static readonly string PathToGetPkPass = "/Cyronia/passbook/";
        private static readonly MediaTypeWithQualityHeaderValue PkPassMediaType = new MediaTypeWithQualityHeaderValue("application/vnd.apple.pkpass");

        public MercuryApiClient(string apiHostname, string apiKey, string registrationSourceCode = null)
        {
            _uriBuilder = new SimpleUriBuilder(apiHostname);
            _apiKey = apiKey;
            _registrationSourceCode = registrationSourceCode;
        }

        /// <summary>
        /// The card number is joined as raw text. A "/" in it adds a path segment, and a "?" starts
        /// a query that BuildUri then replaces. Only the key header is sent.
        /// </summary>
        public async Task<HttpResponseMessage> GetGbCardRequestAsync(string gbCardNumber)
        {
            Uri uri = _uriBuilder.BuildUri(PathToGetPkPass + gbCardNumber);

            var httpClient = new HttpClient { Timeout = RequestTimeoutInSeconds };
            httpClient.DefaultRequestHeaders.TryAddWithoutValidation(AuthorizationHeader, _apiKey);            

            return await ExecuteRequest(httpClient, httpClient.GetAsync(uri));
        }

        /// <summary>
        /// Asks for JSON but, unlike MarsApiClient's GET, sends no charset header.
        /// </summary>
        public async Task<HttpResponseMessage> GetRequestAsync(string path, params string[] queryStrings)
        {
            Uri uri = _uriBuilder.BuildUri(path, queryStrings);

            var httpClient = new HttpClient { Timeout = RequestTimeoutInSeconds };
            httpClient.DefaultRequestHeaders.Accept.Add(JsonMediaType);
            httpClient.DefaultRequestHeaders.TryAddWithoutValidation(AuthorizationHeader, _apiKey);
          
            return await ExecuteRequest(httpClient, httpClient.GetAsync(uri));
        }

        /// <summary>
        /// A call with exactly one extra string binds to the acceptLanguage overload below, because
        /// a normal-form match beats a params expansion. To reach this overload, pass two or more
        /// query strings, or pass an array.
        /// </summary>
        public async Task<HttpResponseMessage> PostAsync(string path, string postBodyContent, params string[] queryStrings)
        {
            Uri uri = _uriBuilder.BuildUri(path, queryStrings);

            StringContent content = new StringContent(postBodyContent);
            content.Headers.ContentType = JsonMediaType;

            var httpClient = new HttpClient { Timeout = RequestTimeoutInSeconds };
            httpClient.DefaultRequestHeaders.TryAddWithoutValidation(AuthorizationHeader, _apiKey);
            httpClient.DefaultRequestHeaders.AcceptCharset.Add(new StringWithQualityHeaderValue("utf-8"));
            httpClient.DefaultRequestHeaders.Accept.Add(JsonMediaType);

            return await ExecuteRequest(httpClient, httpClient.PostAsync(uri, content));
        }

        /// <summary>
        /// Posts to the path with no query; if acceptLanguage is null, no Accept-Language header is
        /// sent.
        /// </summary>
        public async Task<HttpResponseMessage> PostAsync(string path, string body, string acceptLanguage = null)
        {
            Uri uri = _uriBuilder.BuildUri(path);

            StringContent content = new StringContent(body);
            content.Headers.ContentType = JsonMediaType;

            var httpClient = new HttpClient { Timeout = RequestTimeoutInSeconds };
            if (acceptLanguage != null)
            {
                httpClient.DefaultRequestHeaders.AcceptLanguage.Add(new StringWithQualityHeaderValue(acceptLanguage));
            }

            httpClient.DefaultRequestHeaders.TryAddWithoutValidation(AuthorizationHeader, _apiKey);
            httpClient.DefaultRequestHeaders.AcceptCharset.Add(new StringWithQualityHeaderValue("utf-8"));
            httpClient.DefaultRequestHeaders.Accept.Add(JsonMediaType);

            return await ExecuteRequest(httpClient, httpClient.PostAsync(uri, content));
        }

        /// <summary>
        /// Sends an empty body labelled as JSON; the data is carried in the path and query strings.
        /// </summary>
        public async Task<HttpResponseMessage> PutAsync(string path, params string[] queryStrings)
        {
            Uri uri = _uriBuilder.BuildUri(path, queryStrings);

            StringContent content = new StringContent(string.Empty);
            content.Headers.ContentType = JsonMediaType;

            var httpClient = new HttpClient { Timeout = RequestTimeoutInSeconds };
            httpClient.DefaultRequestHeaders.AcceptCharset.Add(new StringWithQualityHeaderValue("utf-8"));
            httpClient.DefaultRequestHeaders.Accept.Add(JsonMediaType);
            httpClient.DefaultRequestHeaders.TryAddWithoutValidation(AuthorizationHeader, _apiKey);
            
            return await ExecuteRequest(httpClient, httpClient.PutAsync(uri, content));
        }

        /// <summary>
        /// Like PutAsync, but putBodyContent is sent as the body.
        /// </summary>
        public async Task<HttpResponseMessage> PutContentAsync(string path, string putBodyContent, params string[] queryStrings)
        {
            Uri uri = _uriBuilder.BuildUri(path, queryStrings);

            StringContent content = new StringContent(putBodyContent);
            content.Headers.ContentType = JsonMediaType;

            var httpClient = new HttpClient { Timeout = RequestTimeoutInSeconds };

            httpClient.DefaultRequestHeaders.AcceptCharset.Add(new StringWithQualityHeaderValue("utf-8"));
            httpClient.DefaultRequestHeaders.Accept.Add(JsonMediaType);            
            httpClient.DefaultRequestHeaders.TryAddWithoutValidation(AuthorizationHeader, _apiKey);
            
            return await ExecuteRequest(httpClient, httpClient.PutAsync(uri, content));
        }

        /// <summary>
        /// Wraps connection failures, WebException and timeouts in ApiConnectionFailureException.
        /// Other exceptions propagate as they are. The client is disposed after the response or the
        /// failure.
        /// </summary>
        private static async Task<HttpResponseMessage> ExecuteRequest(IDisposable httpClient, Task<HttpResponseMessage> requestTask)
        {
            try
            {
                HttpResponseMessage httpResponseMessage = await requestTask;
                return httpResponseMessage;
            }
            catch (HttpRequestException httpRequestException)
            {
                throw new ApiConnectionFailureException(httpRequestException.Message, httpRequestException);
            }
            catch (WebException webException)
            {
                throw new ApiConnectionFailureException(webException.Message, webException);
            }
            catch (TaskCanceledException taskCanceledException)
            {
                throw new ApiConnectionFailureException(taskCanceledException.Message, taskCanceledException);
            }
            finally
            {
                httpClient.Dispose();
            }
        }
    }
}
