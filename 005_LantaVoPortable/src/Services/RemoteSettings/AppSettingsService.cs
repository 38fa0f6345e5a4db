/*
 * Downloads the app settings JSON for the current language and platform from the static file host
 * and deserializes it. It then copies two refund flags into the shared RefundTrackerSingleton and
 * caches the settings after FetchHomeCards has run against the MftRepository. Any exception along
 * the way is tracked and swallowed, so callers get null instead of an exception and must treat
 * null as no fresh settings.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using LantaVo.Portable.Api;
using LantaVo.Portable.Api.Exceptions;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Models.Common;
using LantaVo.Portable.Models.Onboarding;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Storage;
using LantaVo.Portable.Utilities;
using ApiConnectionFailureException = LantaVo.Portable.Api.ApiConnectionFailureException;

namespace LantaVo.Portable.Services.RemoteSettings
{
    public class AppSettingsService : IAppSettingsService
    {
        /// <summary>
        /// Filled with language code, then file name: language "en" and file name "settings" give
        /// "/en/settings.json".
        /// </summary>
        private const string FilePathTemplate = "/{0}/{1}.json";

        private readonly ITrackingService _trackingService;
        private readonly IStaticFileClient _staticFileClient;
        private readonly IResourceService _resourceService;
        private readonly IPlatformService _platformService;
        private readonly ILocalCache _localCache;

        private readonly MftRepository _mftRepository;

        public AppSettingsService(ITrackingService trackingService,
            IStaticFileClient staticFileClient,
            IResourceService resourceService,
            IPlatformService platformService,
            ILocalCache localCache,
            MftRepository mftRepository)
        {
            _trackingService = trackingService;
            _staticFileClient = staticFileClient;
            _resourceService = resourceService;
            _platformService = platformService;
            _localCache = localCache;
            _mftRepository = mftRepository;
        }

        public async Task<AppSettings> GetLatestAppSettingsAsync()
        {
            AppSettings settings = null;
            var fullPath = String.Format(FilePathTemplate, _resourceService.CurrentLanguageCode, _platformService.GetAppSettingsFileName());
            try
            {
                var response = await _staticFileClient.GetRequestAsync(fullPath);

                // A non-success status leaves settings null, so the cache and the singleton flags
                // keep their earlier values.
                if (response.IsSuccessStatusCode)
                {
                    var rawData = await response.Content.ReadAsStringAsync();
                    // Dates in the JSON are parsed with the yyMMdd pattern: two-digit year, month
                    // and day, with no separators and no time part.
                    var dateFormatConverter = new IsoDateTimeConverter
                    {
                        DateTimeFormat = "yyMMdd"
                    };

                    // A body holding a literal JSON null yields null here, which skips both the
                    // flag update and the cache write.
                    settings = JsonConvert.DeserializeObject<AppSettings>(rawData, dateFormatConverter);

                    if (settings != null)
                    {
                        // The refund list offers a payment method for a transaction only in the flows these turn on.
                        RefundTrackerSingleton.Instance.VerifiedFlowEnabled = settings.MyRefunds?.IdentityVerificationVerifiedFlowEnabled == true;
                        RefundTrackerSingleton.Instance.TravelDocNotNullEnabled = settings.MyRefunds?.TravelDocNotNullEnabled == true;

                        // The cache gets whatever FetchHomeCards returns. If that call throws, the
                        // catch below tracks it, but settings is already non-null, so it is still
                        // returned and the singleton flags stay set.
                        _localCache.SetAppSettings(await settings.FetchHomeCards(_mftRepository));
                    }
                }
            }
            catch (ApiConnectionFailureException ex)
            {
                _trackingService.TrackException(ex);
            }
            catch (Exception ex)
            {
                _trackingService.TrackException(ex);
            }

            return settings;
        }
    }
}
