/*
 * Creates HttpClient instances whose handler stamps a platform User-Agent, logs each request line
 * and the full response body, and reports every completed response to the tracking service. Build
 * gives each client a fresh LocalHttpClientHandler, so the logger and tracker given to the builder
 * are shared by every client it makes. Any exception raised while sending or logging becomes a 503
 * response instead of a throw.
 */
using Microsoft.Maui.Devices;
using System;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;

namespace LantaVo.Portable.Api
{
    public class HttpClientBuilder : IHttpClientBuilder
    {
        private readonly ILog _logger;
        private readonly ITrackingService _trackingService;

        public HttpClientBuilder(ILog logger, ITrackingService trackingService)
        {
            _logger = logger;
            _trackingService = trackingService;
        }

        public HttpClient Build(int timeout = 30)
        {
            // The true argument makes the client dispose the handler along with itself; timeout is
            // in seconds, so Build() gives 30 seconds.
            return new HttpClient(new LocalHttpClientHandler(_logger, _trackingService), true)
            {
                Timeout = TimeSpan.FromSeconds(timeout)
            };
        }

        internal class LocalHttpClientHandler : HttpClientHandler
        {
            private readonly ILog _logger;
            private readonly ITrackingService _trackingService;

            public LocalHttpClientHandler(ILog logger, ITrackingService trackingService)
            {
                _logger = logger;
                _trackingService = trackingService;
            }

            protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                try
                {

                    // The value is the platform name, a slash, then the OS version string;
                    // TryAddWithoutValidation skips header format checks.
                    request.Headers.TryAddWithoutValidation("User-Agent", $"{DeviceInfo.Platform.ToString()}/{DeviceInfo.VersionString}");

                    _logger.Log("Request Starts".PadLeft(30, '*'));

                    // Request bodies are not written to the log, as they may carry credentials.
                    _logger.Log($"Request[{request.Method}] to: {request.RequestUri.AbsoluteUri}");

                    _logger.Log("Request Ends".PadLeft(30, '*'));

                    var response = await base.SendAsync(request, cancellationToken);

                    TrackResponse(request, response);

                    _logger.Log($"Response from {request.RequestUri.AbsoluteUri} Starts".PadLeft(30, '*'));

                    _logger.Log($"Response[{response.StatusCode}] - content: {await GetContent(response.Content)}");

                    _logger.Log("Response Ends".PadLeft(30, '*'));

                    return response;
                }
                catch (Exception)
                {
                    // Callers never see a throw from this handler, even on timeout or
                    // cancellation; they get a bare ServiceUnavailable response with no content.
                    return new HttpResponseMessage(System.Net.HttpStatusCode.ServiceUnavailable);
                }
            }

            private void TrackResponse(HttpRequestMessage request, HttpResponseMessage response)
            {
                var path = request.RequestUri.Host + string.Join(string.Empty, request.RequestUri.Segments.Select(TrackingService.ConvertUrlForTracking));
                _trackingService.TrackApiResponse($"[{request.Method.Method}]:{path}",
                   $"[{response.StatusCode}]:[{request.Method.Method}]:{path}");
            }

            private async Task<string> GetContent(HttpContent httpContent)
            {
                if (httpContent != null)
                {
                    return await httpContent.ReadAsStringAsync();
                }

                return "Empty";
            }
        }
    }
}
