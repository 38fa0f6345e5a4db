/*
 * Runs SalesForce queries with a cached OAuth token, getting one through the password grant when
 * none is held. The token lives in _authResult and is shared by every call on the instance. A 401
 * reply clears it, and QueryDataAsync then calls itself to log in again and resend, counting the
 * attempts in _authRetryCount. Each call builds its own HttpClient from the builder and disposes
 * it in a finally block. Transport failures surface as ApiConnectionFailureException from queries
 * and as SalesForceAuthFailedException from login.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using LantaVo.Portable.Api.Exceptions;
using LantaVo.Portable.Api.MultiMedia.Model;
using LantaVo.Portable.Api.SalesForce.Model;

namespace LantaVo.Portable.Api.SalesForce
{
    public class SalesForceApiClient : ISalesForceApiClient
    {
        private readonly string _authUrl;
        private readonly string _serviceUrl;
        private readonly string _clientId;
        private readonly string _clientSecret;
        private readonly string _userName;
        private readonly string _password;
        private readonly string _secretToken;
        private readonly IHttpClientBuilder _httpClientBuilder;
        /// <summary>
        /// Null until a login succeeds, and set back to null when a login returns no token or a
        /// query gets a 401; QueryDataAsync logs in whenever it finds this null.
        /// </summary>
        private SalesForceAuthResponse _authResult;
        /// <summary>
        /// Counts 401 retries.
        /// </summary>
        private int _authRetryCount;

        public SalesForceApiClient(
            string salesForceAuthUrl,
            string salesForceServiceUrl,
            string salesForceClientId,
            string salesForceClientSecret,
            string salesForceUserName,
            string salesForcePassword,
            string salesForceSecretToken,
            IHttpClientBuilder httpClientBuilder)
        {
            _authUrl = salesForceAuthUrl;
            _serviceUrl = salesForceServiceUrl;
            _clientId = salesForceClientId;
            _clientSecret = salesForceClientSecret;
            _userName = salesForceUserName;
            _password = salesForcePassword;
            _secretToken = salesForceSecretToken;
            _httpClientBuilder = httpClientBuilder;
        }

        /// <summary>
        /// Replaces _authResult with the parsed login reply or throws
        /// SalesForceAuthFailedException; the HTTP status is not checked, only whether an access
        /// token came back.
        /// </summary>
        private async Task Authenticate(CancellationToken cancellationToken)
        {
            var client = _httpClientBuilder.Build(30);
            try
            {
                // Each value is URL-encoded into a form body, and the secret token is appended to
                // the password before encoding, so password pw with token tk is sent as pwtk.
                var data = $"grant_type=password&client_id={WebUtility.UrlEncode(_clientId)}&client_secret={WebUtility.UrlEncode(_clientSecret)}&username={WebUtility.UrlEncode(_userName)}&password={WebUtility.UrlEncode(_password + _secretToken)}";
                var request = new HttpRequestMessage(HttpMethod.Post, _authUrl)
                {
                    Content = new StringContent(data, Encoding.UTF8, "application/x-www-form-urlencoded"),
                };

                var response = await client.SendAsync(request, cancellationToken);
                var responseContent = await response.Content.ReadAsStringAsync();

                _authResult = JsonConvert.DeserializeObject<SalesForceAuthResponse>(responseContent);
                // A blank token counts as a refused login; the raw body goes into the exception,
                // and the cache is cleared so the next query logs in again.
                if (string.IsNullOrWhiteSpace(_authResult.AccessToken))
                {
                    _authResult = null;
                    throw new SalesForceAuthFailedException(responseContent);
                }
            }
            catch (JsonSerializationException ex)
            {
                // Only these four exception types are wrapped; the SalesForceAuthFailedException
                // thrown above passes through them unchanged, so a cancellation during login
                // reaches QueryDataAsync as SalesForceAuthFailedException rather than
                // TaskCanceledException.
                throw new SalesForceAuthFailedException(ex.Message, ex);
            }
            catch (HttpRequestException ex)
            {
                throw new SalesForceAuthFailedException(ex.Message, ex);
            }
            catch (WebException ex)
            {
                throw new SalesForceAuthFailedException(ex.Message, ex);
            }
            catch (TaskCanceledException ex)
            {
                throw new SalesForceAuthFailedException(ex.Message, ex);
            }
            finally
            {
                // Runs on every path, including the rethrows above.
                client.Dispose();
            }
        }

        public async Task<HttpResponseMessage> QueryDataAsync(string query, CancellationToken cancellationToken)
        {
            var client = _httpClientBuilder.Build(30);
            try
            {
                // With a cached token the retry count restarts at 0; a recursive retry always
                // enters with a null token, so the count keeps rising across one chain of retries.
                if (_authResult == null)
                    await Authenticate(cancellationToken);
                else
                    _authRetryCount = 0;

                // Trailing slashes are trimmed so that a service URL ending in a slash still
                // yields a single slash, e.g. base/ becomes base/query?q=; the query text is
                // appended as given.
                var request = new HttpRequestMessage(HttpMethod.Get, _serviceUrl?.TrimEnd('/') + "/query?q=" + query);

                request.Headers.TryAddWithoutValidation("Authorization", "Bearer " + _authResult?.AccessToken);

                // This throws OperationCanceledException, not TaskCanceledException, so it skips
                // the TaskCanceledException catch and is rethrown as is by the general catch.
                cancellationToken.ThrowIfCancellationRequested();

                var response = await client.SendAsync(request, cancellationToken);

                // Traced from a count of 0: the first 401 sets it to 1 and retries, the second
                // sets it to 2, the third sets it to 3, and a fourth 401 fails the < 3 test, so
                // one chain sends at most four requests.
                if (response.StatusCode == HttpStatusCode.Unauthorized && _authRetryCount < 3)
                {
                    _authRetryCount++;
                    _authResult = null;
                    // The recursive call resends with a fresh token. After 3 retries the last 401
                    // response is returned, not thrown.
                    response = await QueryDataAsync(query, cancellationToken);
                }

                return response;
            }
            catch (HttpRequestException ex)
            {
                throw new ApiConnectionFailureException("SalesForce API Error: " + ex.Message, ex);
            }
            catch (WebException ex)
            {
                throw new ApiConnectionFailureException("SalesForce API Error: " + ex.Message, ex);
            }
            catch (TaskCanceledException ex)
            {
                // A cancellation while the caller's token was not cancelled is reported as a connection
                // failure. Otherwise it becomes OperationCanceledException.
                if (!cancellationToken.IsCancellationRequested)
                {
                    throw new ApiConnectionFailureException("SalesForce API Error: " + ex.Message, ex);
                }

                throw new OperationCanceledException("Request was cancled manually", ex);
            }
            catch (Exception)
            {
                // Anything else leaves unchanged, including SalesForceAuthFailedException from
                // login and the ApiConnectionFailureException from a nested retry.
                throw;
            }
            finally
            {
                // A recursive retry builds and disposes its own client while this one is still
                // open.
                client.Dispose();
            }
        }
    }
}
