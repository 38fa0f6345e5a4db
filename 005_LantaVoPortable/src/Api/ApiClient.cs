/*
 * Sends HTTP requests that expect JSON back (GET, POST, PUT with or without a body, and DELETE) to
 * one API host. URIs come from a SimpleUriBuilder built once from the host name and key passed to
 * the constructor. Each call creates its own HttpClient with a 30-second timeout, adds the headers
 * for its verb, starts the request and hands both the client and the running task to
 * ExecuteRequest. ExecuteRequest awaits the task, disposes the client whatever the outcome, and
 * turns transport failures and timeouts into ApiConnectionFailureException. Replies with error
 * status codes are returned, not thrown, so callers must check the status themselves.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using LantaVo.Portable.Legacy;
using UriBuilder = LantaVo.Portable.Legacy.SimpleUriBuilder;

namespace LantaVo.Portable.Api
{
    public class ApiClient : IApiClient
    {
        /// <summary>
        /// Applied to every HttpClient made here. When it elapses, the request ends in a
        /// TaskCanceledException, which ExecuteRequest reports as ApiConnectionFailureException.
        /// </summary>
        private static readonly TimeSpan RequestTimeoutInSeconds = TimeSpan.FromSeconds(30);
        /// <summary>
        /// One shared instance is used both as the Accept value and as the Content-Type of request
        /// bodies.
        /// </summary>
        private static readonly MediaTypeWithQualityHeaderValue JsonMediaType = new MediaTypeWithQualityHeaderValue("application/json");
        /// <summary>
        /// The key goes only into this builder; no method here adds an authorization header, unlike
        /// TripApiClient.
        /// </summary>
        private readonly UriBuilder _uriBuilder;

        public ApiClient(string apiHostname, string apiKey)
        {
            _uriBuilder = new UriBuilder(apiHostname, apiKey);
        }

        public async Task<HttpResponseMessage> GetRequestAsync(string path, params string[] queryStrings)
        {
            // Path and query strings are handed to the builder unchanged.
            Uri uri = _uriBuilder.BuildUri(path, queryStrings);

            var httpClient = new HttpClient { Timeout = RequestTimeoutInSeconds};

            httpClient.DefaultRequestHeaders.Accept.Add(JsonMediaType);
            
            // GetAsync is called here, so the request is already running when ExecuteRequest
            // receives it; every header must therefore be set before this line.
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
                Timeout = RequestTimeoutInSeconds
            };

            // With no language given, no Accept-Language header is sent.
            if (acceptLanguage != null)
            {
                httpClient.DefaultRequestHeaders.AcceptLanguage.Add(new StringWithQualityHeaderValue(acceptLanguage));
            }

            // POST and both PUT methods ask for UTF-8 JSON, GET asks only for JSON, and DELETE
            // sets no Accept header at all.
            httpClient.DefaultRequestHeaders.AcceptCharset.Add(new StringWithQualityHeaderValue("utf-8"));
            httpClient.DefaultRequestHeaders.Accept.Add(JsonMediaType);

            return await ExecuteRequest(httpClient, httpClient.PostAsync(uri, postContent));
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
            return await ExecuteRequest(httpClient, httpClient.PutAsync(uri, putContent));
        }

        public async Task<HttpResponseMessage> PutAsync(string path, params string[] queryStrings)
        {
            Uri uri = _uriBuilder.BuildUri(path, queryStrings);

            // PutAsync always sends an empty body that is still labelled as JSON; PutContentAsync
            // is the variant that carries a body.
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
            return await ExecuteRequest(httpClient, httpClient.PutAsync(uri, putContent));
        }

        public async Task<HttpResponseMessage> DeleteAsync()
        {
            // DELETE targets the URI the builder makes for an empty path with no query strings, so
            // it always hits the same address.
            Uri uri = _uriBuilder.BuildUri("");

            var httpClient = new HttpClient
            {
                Timeout = RequestTimeoutInSeconds
            };

            return await ExecuteRequest(httpClient, httpClient.DeleteAsync(uri));
        }

        /// <summary>
        /// The client is typed as IDisposable because this method only disposes it. The finally
        /// block runs after the response arrives or the task fails, so the returned response
        /// outlives its client and belongs to the caller.
        /// </summary>
        private static async Task<HttpResponseMessage> ExecuteRequest(IDisposable httpClient, Task<HttpResponseMessage> requestTask)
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
                // A timeout surfaces as TaskCanceledException, so it is reported as a connection
                // failure like the two cases above.
                throw new ApiConnectionFailureException(e.Message,e);
            }
            catch (Exception e)
            {
                // Any other exception leaves this method without being wrapped.
                throw e;
            }
            finally
            {
                httpClient.Dispose();
            }
        }
    }
}
