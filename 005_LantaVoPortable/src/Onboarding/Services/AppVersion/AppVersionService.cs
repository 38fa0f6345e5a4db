/*
 * Fetches the newest app-version notice from the static file server and returns it parsed, or
 * null. The request path is built from the current language code and a platform-specific file
 * name. The response body goes through the injected parser. Any exception raised while fetching or
 * parsing is reported to tracking instead of being thrown.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using LantaVo.Portable.Api;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Models.Onboarding;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Utilities;

namespace LantaVo.Portable.Onboarding.Services.AppVersion
{
    public class AppVersionService : IAppVersionService
    {
        /// <summary>
        /// Filled by string.Format, e.g. language "de" and file name "android" give
        /// "/de/android.json".
        /// </summary>
        private const string AppVersionInfoFilePathTemplate = "/{0}/{1}.json";

        private readonly ITrackingService _trackingService;
        private readonly IStaticFileClient _staticFileClient;
        private readonly IAppVersionResponseParser _appServiceInfoResponseParser;
        private readonly IResourceService _resourceService;
        private readonly IPlatformService _platformService;

        public AppVersionService(ITrackingService trackingService, IStaticFileClient staticFileClient, IAppVersionResponseParser appServiceInfoResponseParser, IResourceService resourceService, IPlatformService platformService)
        {
            _trackingService = trackingService;
            _staticFileClient = staticFileClient;
            _appServiceInfoResponseParser = appServiceInfoResponseParser;
            _resourceService = resourceService;
            _platformService = platformService;
        }

        public async Task<AppVersionInfo> GetLatestAppVersionAsync()
        {
            // Stays null when the status is not a success or when an exception is caught, so
            // callers must handle null.
            AppVersionInfo version = null;

            // Built outside the try, so a failure in the resource or platform service propagates
            // to the caller instead of being tracked.
            var requestString = string.Format(AppVersionInfoFilePathTemplate, _resourceService.CurrentLanguageCode, _platformService.GetAppVersionInfoFileName());

            try
            {
                var response = await _staticFileClient.GetRequestAsync(requestString);

                // A non-success status is not tracked; the method just returns null.
                if (response.IsSuccessStatusCode)
                {
                    var responseContent = await response.Content.ReadAsStringAsync();
                    version = await _appServiceInfoResponseParser.ParseAppVersionInfoAsync(responseContent);
                }
            }
            catch (ApiConnectionFailureException ex)
            {
                // Connection failures are caught before the general handler so they get their own
                // tracking message.
                _trackingService.TrackException(string.Format("Static file server connection failure (AppVersionService.GetLatestAppVersion): {0}", ex.Message), exception: ex);
            }
            catch (Exception ex)
            {
                _trackingService.TrackException(string.Format("Unexpected static file server response (AppVersionService.GetLatestAppVersion): ({0})", ex.Message), exception: ex);
            }

            return version;
        }
    }
}
