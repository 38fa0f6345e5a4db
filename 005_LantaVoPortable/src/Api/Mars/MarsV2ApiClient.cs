using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Services.Login;

namespace LantaVo.Portable.Api.Mars
{
    /// <summary>
    /// Client for version 2 of the Mars service. Like the other clients it builds an HttpClient per call and disposes
    /// it after the send; the API key travels as the "apikey" query parameter, and the signed-in traveller's access
    /// token, when the login provider has one, as a bearer token, which is how the server knows whose session it is.
    /// </summary>
    public class MarsV2ApiClient : IMarsV2ApiClient
    {
        /// <summary>
        /// Every path is taken relative to the version 2 root under the Mars base URL.
        /// </summary>
        private const string VersionPath = "/v2";

        private static readonly TimeSpan RequestTimeoutInSeconds = TimeSpan.FromSeconds(30);
        private static readonly MediaTypeWithQualityHeaderValue JsonMediaType = new MediaTypeWithQualityHeaderValue(MediaType.Application.Json);

        private readonly SimpleUriBuilder _uriBuilder;
        private readonly ILoginProvider _loginProvider;

        public MarsV2ApiClient(string apiHostname, string apiKey, ILoginProvider loginProvider)
        {
            _uriBuilder = new SimpleUriBuilder(apiHostname + VersionPath, apiKey);
            _loginProvider = loginProvider;
        }

        public Task<HttpResponseMessage> GetAsync(string path) => SendAsync(HttpMethod.Get, path, null, null);

        public Task<HttpResponseMessage> PostAsync(string path, HttpContent body, string mediaTypeHeader = MediaType.Application.Json)
            => SendAsync(HttpMethod.Post, path, body, mediaTypeHeader);

        public Task<HttpResponseMessage> PutAsync(string path, HttpContent body, string mediaTypeHeader = MediaType.Application.Json)
            => SendAsync(HttpMethod.Put, path, body, mediaTypeHeader);

        public Task<HttpResponseMessage> DeleteAsync(string path) => SendAsync(HttpMethod.Delete, path, null, null);

        public Task<HttpResponseMessage> DeleteAsync(string path, HttpContent body, string mediaTypeHeader = MediaType.Application.Json)
            => SendAsync(HttpMethod.Delete, path, body, mediaTypeHeader);

        /// <summary>
        /// A path may carry its own query ("/x?a=1"); it is kept, and the API key is added to it.
        /// </summary>
        private async Task<HttpResponseMessage> SendAsync(HttpMethod method, string path, HttpContent body, string mediaTypeHeader)
        {
            var parts = path.Split(new[] { '?' }, 2);
            var uri = parts.Length > 1 ? _uriBuilder.BuildUri(parts[0], parts[1].Split('&')) : _uriBuilder.BuildUri(parts[0]);

            var request = new HttpRequestMessage(method, uri) { Content = body };
            if (body != null && mediaTypeHeader != null)
            {
                body.Headers.ContentType = new MediaTypeHeaderValue(mediaTypeHeader);
            }
            request.Headers.Accept.Add(JsonMediaType);
            request.Headers.AcceptCharset.Add(new StringWithQualityHeaderValue("utf-8"));

            var token = _loginProvider == null ? null : await _loginProvider.GetToken();
            if (!string.IsNullOrEmpty(token))
            {
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            }

            var httpClient = new HttpClient { Timeout = RequestTimeoutInSeconds };
            return await TripApiClient.ExecuteRequest(httpClient, httpClient.SendAsync(request));
        }
    }
}
