/*
 * Sends each request by joining a host and a path through SimpleUriBuilder, putting the API key in
 * an AUTHORIZATION header, and awaiting the call through ExecuteRequest. Every method makes a
 * fresh HttpClient with a ten-second timeout and its own headers, so calls share nothing but the
 * immutable key and builder. ExecuteRequest turns connection failures and timeouts into
 * ApiConnectionFailureException and disposes the client afterwards. Callers get the
 * HttpResponseMessage whatever its status code, because nothing here throws on a non-success
 * status.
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
    public class MarsApiClient : IMarsApiClient
    {
        /// <summary>
        /// Built with the host only, so the URIs it makes carry no apikey query parameter; the key
        /// travels in a header instead.
        /// </summary>
        private readonly SimpleUriBuilder _uriBuilder;
        private readonly string _apiKey;

        /// <summary>
        /// When the ten seconds run out, HttpClient cancels the request, and this surfaces as
        /// TaskCanceledException, which ExecuteRequest rewraps.
        /// </summary>
        private static readonly TimeSpan RequestTimeoutInSeconds = TimeSpan.FromSeconds(10);

        /// <summary>
        /// Used as the Accept header and also as the content type of every body sent.
        /// </summary>
        private static readonly MediaTypeWithQualityHeaderValue JsonMediaType = new MediaTypeWithQualityHeaderValue("application/json");

        /// <summary>
        /// Added with TryAddWithoutValidation, so the raw key is sent as the header value with no
        /// scheme prefix and no format check.
        /// </summary>
        private static readonly string AuthorizationHeader = "AUTHORIZATION";

        public string ApiHostName { get; private set; }
        /// <summary>
        /// The host is joined to each path by plain concatenation, so whether the host ends in a
        /// slash decides whether paths need a leading one.
        /// </summary>
        public MarsApiClient(string apiHostname, string apiKey)
        {
            _uriBuilder = new SimpleUriBuilder(apiHostname);
            _apiKey = apiKey;
            ApiHostName = apiHostname;
        }

        /// <summary>
        /// Query strings are joined with "&amp;" exactly as given, so each one should already be an
        /// escaped key=value pair.
        /// </summary>
        public async Task<HttpResponseMessage> GetRequestAsync(string path, params string[] queryStrings)
        {
            Uri uri = _uriBuilder.BuildUri(path, queryStrings);

            var httpClient = new HttpClient { Timeout = RequestTimeoutInSeconds };
            httpClient.DefaultRequestHeaders.AcceptCharset.Add(new StringWithQualityHeaderValue("utf-8"));
            httpClient.DefaultRequestHeaders.Accept.Add(JsonMediaType);
            httpClient.DefaultRequestHeaders.TryAddWithoutValidation(AuthorizationHeader, _apiKey);

            // The GetAsync task has already started and is passed in without being awaited;
            // ExecuteRequest awaits it, so its failures get wrapped and the client is disposed
            // afterwards.
            return await ExecuteRequest(httpClient, httpClient.GetAsync(uri));
        }

        /// <summary>
        /// Sends the body to the path alone, because this overload takes no query strings. If
        /// acceptLanguage is null, the Accept-Language header is left out.
        /// </summary>
        public async Task<HttpResponseMessage> PostAsync(string path, string postBodyContent, string acceptLanguage = null)
        {
            Uri uri = _uriBuilder.BuildUri(path);

            // A null body throws here, before any request and outside ExecuteRequest. Replacing
            // the content type drops the charset that StringContent declares, but the bytes are
            // still UTF-8.
            StringContent content = new StringContent(postBodyContent);
            content.Headers.ContentType = JsonMediaType;

            var httpClient = new HttpClient { Timeout = RequestTimeoutInSeconds };
            if (acceptLanguage != null)
            {
                // Takes one language tag, with no quality weight.
                httpClient.DefaultRequestHeaders.AcceptLanguage.Add(new StringWithQualityHeaderValue(acceptLanguage));
            }
            httpClient.DefaultRequestHeaders.AcceptCharset.Add(new StringWithQualityHeaderValue("utf-8"));
            httpClient.DefaultRequestHeaders.Accept.Add(JsonMediaType);
            httpClient.DefaultRequestHeaders.TryAddWithoutValidation(AuthorizationHeader, _apiKey);

            return await ExecuteRequest(httpClient, httpClient.PostAsync(uri, content));
        }

        /// <summary>
        /// All data goes in the path and query strings; an empty body labelled as JSON is still
        /// sent.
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
        /// Same as PutAsync, except that putBodyContent is sent as the body.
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
        /// Sends only the key header and asks for no particular media type or charset.
        /// </summary>
        public async Task<HttpResponseMessage> DeleteAsync(string path, params string[] queryStrings)
        {
            Uri uri = _uriBuilder.BuildUri(path, queryStrings);

            var httpClient = new HttpClient { Timeout = RequestTimeoutInSeconds };
            httpClient.DefaultRequestHeaders.TryAddWithoutValidation(AuthorizationHeader, _apiKey);

            return await ExecuteRequest(httpClient, httpClient.DeleteAsync(uri));
        }

        /// <summary>
        /// Unlike GetRequestAsync, this sends only the key header, so the server picks the response
        /// type, for example a pass file rather than JSON.
        /// </summary>
        public async Task<HttpResponseMessage> GetRefundPassAsync(string path, params string[] queryStrings)
        {
            Uri uri = _uriBuilder.BuildUri(path, queryStrings);

            var httpClient = new HttpClient { Timeout = RequestTimeoutInSeconds };
            httpClient.DefaultRequestHeaders.TryAddWithoutValidation(AuthorizationHeader, _apiKey);

            return await ExecuteRequest(httpClient, httpClient.GetAsync(uri));
        }

        /// <summary>
        /// Awaits the request that was already started. HttpRequestException, WebException and
        /// TaskCanceledException become ApiConnectionFailureException, keeping the same message and
        /// holding the original as the inner exception. The client is disposed in finally; GetAsync
        /// buffers the content by default, so the returned message stays readable, and the caller
        /// owns it.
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
                // A timeout and a cancellation both arrive here, so callers cannot tell them apart
                // by exception type.
                throw new ApiConnectionFailureException(taskCanceledException.Message, taskCanceledException);
            }
            catch (Exception exception)
            {
                // Every other exception goes on to the caller with its type unchanged.
                throw exception;
            }
            finally
            {
                httpClient.Dispose();
            }
        }
    }
}
