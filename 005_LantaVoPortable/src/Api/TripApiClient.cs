/*
 * Sends JSON requests to the trip API host. URIs are built by a SimpleUriBuilder made from the
 * host name alone, and the API key travels in an AUTHORIZATION header on every request. GET, POST
 * and both PUT forms each make a fresh HttpClient with a 10-second timeout, set their headers,
 * start the request and pass the client and task to ExecuteRequest. ExecuteRequest awaits the
 * task, disposes the client in every case, and wraps transport failures and timeouts in
 * ApiConnectionFailureException. HTTP error statuses come back as ordinary responses.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using LantaVo.Portable.Legacy;

namespace LantaVo.Portable.Api
{
    public class TripApiClient : ITripApiClient, IApiClient
    {
        /// <summary>
        /// Shorter than the 30 seconds ApiClient allows; a request that runs past it ends in
        /// TaskCanceledException and is reported as a connection failure.
        /// </summary>
        private static readonly TimeSpan RequestTimeoutInSeconds = TimeSpan.FromSeconds(10);
        private static readonly MediaTypeWithQualityHeaderValue JsonMediaType = new MediaTypeWithQualityHeaderValue("application/json");
        private readonly SimpleUriBuilder _uriBuilder;
        /// <summary>
        /// Sent verbatim as the whole header value, with no scheme such as Bearer in front.
        /// </summary>
        private readonly string _apiKey;
        /// <summary>
        /// HTTP header names ignore case, so this is the standard Authorization header.
        /// </summary>
        private static readonly string AuthorizationHeader = "AUTHORIZATION";
        public TripApiClient(string apiHostname, string apiKey)
        {
            _uriBuilder = new SimpleUriBuilder(apiHostname);
            _apiKey = apiKey;
        }
        public async Task<HttpResponseMessage> GetRequestAsync(string path, params string[] queryStrings)
        {
            Uri uri = _uriBuilder.BuildUri(path, queryStrings);

            var httpClient = new HttpClient { Timeout = RequestTimeoutInSeconds};

            httpClient.DefaultRequestHeaders.Accept.Add(JsonMediaType);
            // Added without format checking, so the key need not follow any authorization scheme.
            httpClient.DefaultRequestHeaders.TryAddWithoutValidation(AuthorizationHeader, _apiKey);
            
            // Every header is set before this line because GetAsync starts the request as soon as
            // it is called.
            return await ExecuteRequest(httpClient, httpClient.GetAsync(uri));
        }

        public async Task<HttpResponseMessage> PostAsync(string path, string postBodyContent, string acceptLanguage = null)
        {
            Uri uri = _uriBuilder.BuildUri(path);

            var postContent = new StringContent(postBodyContent)
            {
                Headers = {ContentType = JsonMediaType}
            };

            var httpClient = new HttpClient
            {
                Timeout = RequestTimeoutInSeconds,
            };

            httpClient.DefaultRequestHeaders.TryAddWithoutValidation(AuthorizationHeader, _apiKey);

            // Accept-Language is sent only when a language is given.
            if (acceptLanguage != null)
            {
                httpClient.DefaultRequestHeaders.AcceptLanguage.Add(new StringWithQualityHeaderValue(acceptLanguage));
            }

            httpClient.DefaultRequestHeaders.AcceptCharset.Add(new StringWithQualityHeaderValue("utf-8"));
            httpClient.DefaultRequestHeaders.Accept.Add(JsonMediaType);

            return await ExecuteRequest(httpClient, httpClient.PostAsync(uri, postContent));
        }
        public async Task<HttpResponseMessage> PutAsync(string path, params string[] queryStrings)
        {
            Uri uri = _uriBuilder.BuildUri(path, queryStrings);

            // The body is always empty but still labelled as JSON.
            var putContent = new StringContent(string.Empty)
            {
                Headers = {ContentType = JsonMediaType}
            };

            var httpClient = new HttpClient
            {
                Timeout = RequestTimeoutInSeconds
            };

            httpClient.DefaultRequestHeaders.AcceptCharset.Add(new StringWithQualityHeaderValue("utf-8"));
            httpClient.DefaultRequestHeaders.Accept.Add(JsonMediaType);
            httpClient.DefaultRequestHeaders.TryAddWithoutValidation(AuthorizationHeader, _apiKey);

            return await ExecuteRequest(httpClient, httpClient.PutAsync(uri, putContent));
        }
        public async Task<HttpResponseMessage> PutContentAsync(string path, string putBodyContent, params string[] queryStrings)
        {
            Uri uri = _uriBuilder.BuildUri(path, queryStrings);

            var putContent = new StringContent(putBodyContent)
            {
                Headers = {ContentType = JsonMediaType}
            };

            var httpClient = new HttpClient
            {
                Timeout = RequestTimeoutInSeconds
            };

            httpClient.DefaultRequestHeaders.AcceptCharset.Add(new StringWithQualityHeaderValue("utf-8"));
            httpClient.DefaultRequestHeaders.Accept.Add(JsonMediaType);
            httpClient.DefaultRequestHeaders.TryAddWithoutValidation(AuthorizationHeader, _apiKey);
            return await ExecuteRequest(httpClient, httpClient.PutAsync(uri, putContent));
        }

        /// <summary>
        /// Internal, so other classes in the assembly can reuse the same dispose-and-wrap handling.
        /// The finally block disposes the client once the task ends, and the returned response
        /// stays with the caller.
        /// </summary>
        internal static async Task<HttpResponseMessage> ExecuteRequest(IDisposable httpClient, Task<HttpResponseMessage> requestTask)
        {
            try
            {
                var result = await requestTask;
                return result;
            }
            catch (HttpRequestException e)
            {
                throw new ApiConnectionFailureException(e.Message,e);
            }
            catch (WebException e)
            {
                throw new ApiConnectionFailureException(e.Message,e);
            }
            catch (TaskCanceledException e)
            {
                // Timeouts arrive as TaskCanceledException; exception types not caught here pass
                // through unchanged.
                throw new ApiConnectionFailureException(e.Message,e);
            }
            finally
            {
                httpClient.Dispose();
            }
        }
    }
}
