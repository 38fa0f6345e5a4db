/*
 * Runs query requests against a Salesforce service using an OAuth password-grant token, which is
 * fetched lazily and cached on the instance. QueryDataAsync authenticates first when no token is
 * cached, then sends the query with a Bearer header. On a 401 it drops the token and calls itself
 * again so a fresh token is fetched, up to three times. The cached token and the retry counter are
 * plain fields shared by every call on the instance. Transport failures during the query become
 * ApiConnectionFailureException, any failure while fetching the token becomes
 * SalesForceAuthFailedException, and cancellation of the caller's token during the query becomes
 * OperationCanceledException.
 */
using System;
using System.Net;
using LantaVo.Portable.Models.SalesForce;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

using Newtonsoft.Json;

namespace LantaVo.Portable.Api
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
        /// <summary>
        /// Null until Authenticate succeeds; it is cleared again on a 401 so the next pass
        /// re-authenticates.
        /// </summary>
        private SalesForceAuthResponse _authResult;
        /// <summary>
        /// Counts 401 retries in the current chain and is reset to 0 only when a call starts with a
        /// cached token.
        /// </summary>
        private int _authRetryCount;

        public SalesForceApiClient(string salesForceAuthUrl, string salesForceServiceUrl, string salesForceClientId, string salesForceClientSecret, string salesForceUserName, string salesForcePassword,string salesForceSecretToken)
        {
            _authUrl = salesForceAuthUrl;
            _serviceUrl = salesForceServiceUrl;
            _clientId = salesForceClientId;
            _clientSecret = salesForceClientSecret;
            _userName = salesForceUserName;
            _password = salesForcePassword;
            _secretToken = salesForceSecretToken;
        }

        private static string EncodeFormValue(string value)
        {
            // Null becomes an empty string, and other values are percent-encoded, so "a b&c"
            // becomes "a%20b%26c" and cannot split the form fields apart.
            return value == null ? string.Empty : Uri.EscapeDataString(value);
        }

        private async Task Authenticate(CancellationToken cancellationToken)
        {
            using (var httpClient = new HttpClient())
            {
                try
                {
                    // The security token is appended to the password with no separator, inside the
                    // same password field.
                    var credentials = $"grant_type=password&client_id={EncodeFormValue(_clientId)}&client_secret={EncodeFormValue(_clientSecret)}&username={EncodeFormValue(_userName)}&password={EncodeFormValue(_password)}{EncodeFormValue(_secretToken)}";

                    var request = new HttpRequestMessage(HttpMethod.Post, _authUrl)
                    {
                        Content = new StringContent(credentials, Encoding.UTF8, "application/x-www-form-urlencoded")
                    };

                    var response = await httpClient.SendAsync(request, cancellationToken);
                    // The body is read and parsed whatever the status code; an error reply is
                    // detected only by its missing access token.
                    var content = await response.Content.ReadAsStringAsync();

                    _authResult = JsonConvert.DeserializeObject<SalesForceAuthResponse>(content);

                    // A reply without an access token leaves no cached result, and its raw body
                    // becomes the exception message.
                    if (string.IsNullOrWhiteSpace(_authResult.AccessToken))
                    {
                        _authResult = null;
                        throw new SalesForceAuthFailedException(content);
                    }
                }
                catch (JsonSerializationException ex)
                {
                    // Parse errors, transport errors and timeouts or cancellations are all
                    // reported as authentication failures, with the cause attached.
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
            }
        }

        public async Task<HttpResponseMessage> QueryDataAsync(string query, CancellationToken cancellationToken)
        {
            using (var httpClient = new HttpClient())
            {
                try
                {
                    // Authentication runs only when no token is cached. A call that starts with a
                    // cached token resets the retry count; otherwise the count carries over
                    // through the recursive retries.
                    if (_authResult == null)
                        await Authenticate(cancellationToken);
                    else
                        _authRetryCount = 0;

                    // Trailing slashes are trimmed from the service URL so the path joins with a
                    // single slash; the query text is inserted exactly as passed.
                    var request = new HttpRequestMessage(HttpMethod.Get, $"{_serviceUrl?.TrimEnd('/')}/query?q={query}");
                    request.Headers.TryAddWithoutValidation("Authorization", $"Bearer {_authResult?.AccessToken}");
                    // Throws OperationCanceledException, which is not a TaskCanceledException, so
                    // the general catch below rethrows it as is.
                    cancellationToken.ThrowIfCancellationRequested();
                    var response = await httpClient.SendAsync(request, cancellationToken);

                    // Trace from a count of 0: each 401 raises the count and recurses with a new
                    // token. After 401s at counts 0, 1 and 2, a fourth 401 at count 3 is returned
                    // to the caller, so there are at most four query requests.
                    if (response.StatusCode == HttpStatusCode.Unauthorized && _authRetryCount < 3)
                    {
                        _authRetryCount++;
                        _authResult = null;
                        // The recursive call uses its own HttpClient, and its response replaces
                        // this one; a failure in its Authenticate propagates through the general
                        // catch.
                        response = await QueryDataAsync(query, cancellationToken);
                    }
                    return response;
                }
                catch (HttpRequestException e)
                {
                    throw new ApiConnectionFailureException($"SalesForce API Error: {e.Message}", e);
                }
                catch (WebException e)
                {
                    throw new ApiConnectionFailureException($"SalesForce API Error: {e.Message}", e);
                }
                catch (TaskCanceledException e)
                {
                    // Only a cancellation of the caller's token becomes OperationCanceledException.
                    // Any other TaskCanceledException, such as a timeout, is treated as a
                    // connection failure.
                    if (cancellationToken.IsCancellationRequested)
                        throw new OperationCanceledException("Request was cancled manually", e);

                    throw new ApiConnectionFailureException($"SalesForce API Error: {e.Message}", e);
                }
                catch (Exception e)
                {
                    // Everything else, including SalesForceAuthFailedException from Authenticate,
                    // is rethrown without wrapping.
                    throw e;
                }
            }
        }
    }
}
