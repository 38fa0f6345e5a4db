/*
 * Fetches a resource with HTTP GET from a host fixed at construction, building the address by
 * plain string joining of host, path and query parts. Each call creates its own HttpClient with a
 * 30-second timeout and disposes it when the request ends. Transport errors and timeouts reach the
 * caller as ApiConnectionFailureException. Responses with error status codes are returned as they
 * are, with no exception.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace LantaVo.Portable.Api
{
    public class OnlineResourceFileClient : IStaticFileClient
    {
        private static readonly TimeSpan RequestTimeoutInSeconds = TimeSpan.FromSeconds(30);

        private readonly UriBuilder _uriBuilder;

        public OnlineResourceFileClient(string apiHostname)
        {
            _uriBuilder = new UriBuilder(apiHostname);
        }

        public async Task<HttpResponseMessage> GetRequestAsync(string path, params string[] queryStrings)
        {
            var requestUri = _uriBuilder.BuildUri(path, queryStrings);

            // This client is new for each call, and ExecuteRequest disposes it in its finally
            // block whether the request succeeds or fails.
            var httpClient = new HttpClient { Timeout = RequestTimeoutInSeconds };

            var response = await ExecuteRequest(httpClient, httpClient.GetAsync(requestUri));

            return response;
        }

        /// <summary>
        /// Awaits a request that has already started. HttpRequestException, WebException and
        /// TaskCanceledException (which HttpClient throws on timeout) are rewrapped with the same
        /// message. Any other exception passes through unchanged.
        /// </summary>
        private static async Task<HttpResponseMessage> ExecuteRequest(IDisposable httpClient, Task<HttpResponseMessage> requestTask)
        {
            try
            {
                return await requestTask;
            }
            catch (HttpRequestException ex)
            {
                throw new ApiConnectionFailureException(ex.Message, ex);
            }
            catch (WebException ex)
            {
                throw new ApiConnectionFailureException(ex.Message, ex);
            }
            catch (TaskCanceledException ex)
            {
                throw new ApiConnectionFailureException(ex.Message, ex);
            }
            finally
            {
                httpClient.Dispose();
            }
        }

        private class UriBuilder
        {
            private readonly string _apiHostname;

            public UriBuilder(string apiHostname)
            {
                this._apiHostname = apiHostname;
            }

            /// <summary>
            /// Host and path are joined with no separator, so one of them must supply the '/'. Each
            /// query string is appended as given, already in "key=value" form. For ("a=1","b=2")
            /// the address ends in "?a=1&amp;b=2"; with no query strings, no '?' is added.
            /// </summary>
            public Uri BuildUri(string path, params string[] queryStrings)
            {
                var isFirstParamenter = false;

                var uriBuilder = new StringBuilder(String.Format("{0}{1}", _apiHostname, path));

                if (queryStrings.Count() > 0)
                {
                    uriBuilder.Append("?");
                    foreach (var queryString in queryStrings)
                    {
                        // The flag is false only before the first part, so '&' goes between parts
                        // and never in front of the first.
                        if (isFirstParamenter)
                        {
                            uriBuilder.Append("&");
                        }

                        uriBuilder.Append(queryString);
                        isFirstParamenter = true;
                    }
                }

                return new Uri(uriBuilder.ToString());
            }
        }
    }
}
