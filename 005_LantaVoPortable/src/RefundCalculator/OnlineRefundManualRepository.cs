/*
 * Two sources of the same refund manual, each passing raw text to a shared IRefundManualParser:
 * the online repository downloads it from the API at RefundManualPath, and the offline one loads
 * the copy bundled with the app. Neither class keeps the content, so every call fetches or loads
 * it again.
 */
using System.Net;
using System.Threading.Tasks;
using LantaVo.Portable.Api;

namespace LantaVo.Portable.RefundCalculator
{
    /// <summary>
    /// Downloads the refund manual from the developer API.
    /// </summary>
    public class OnlineRefundManualRepository
    {
        private const string RefundManualPath = "/forms/refundmanual";

        private readonly IApiClient _apiClient;
        private readonly IRefundManualParser _parser;

        public OnlineRefundManualRepository(IApiClient apiClient, IRefundManualParser parser)
        {
            _apiClient = apiClient;
            _parser = parser;
        }

        /// <summary>
        /// Getting both the manual and its version this way makes two separate downloads.
        /// </summary>
        public async Task<RefundManual> GetOnlineRefundManual() => _parser.Parse(await DownloadAsync());

        public async Task<RefundManualVersion> GetOnlineRefundManualVersion() => _parser.ParseVersion(await DownloadAsync());

        private async Task<string> DownloadAsync()
        {
            var response = await _apiClient.GetRequestAsync(RefundManualPath);
            // Only 200 OK is accepted; any other status, other 2xx codes included, throws before
            // the body is read.
            if (response.StatusCode != HttpStatusCode.OK)
                throw new UnexpectedApiResponseException($"OnlineRefundManualRepository || Server returned {response.StatusCode}");

            return await response.Content.ReadAsStringAsync();
        }
    }

    /// <summary>
    /// The refund manual shipped with the app (RefundManual.json among the platform's assets).
    /// </summary>
    public class OfflineRefundManualRepository
    {
        private readonly IBundledContentSource _bundledContentSource;
        private readonly IRefundManualParser _parser;

        public OfflineRefundManualRepository(IBundledContentSource bundledContentSource, IRefundManualParser parser)
        {
            _bundledContentSource = bundledContentSource;
            _parser = parser;
        }

        /// <summary>
        /// Each call loads the bundled content again before parsing it.
        /// </summary>
        public RefundManual GetOfflineRefundManual() => _parser.Parse(_bundledContentSource.Load());

        public RefundManualVersion GetOfflineRefundManualVersion() => _parser.ParseVersion(_bundledContentSource.Load());
    }
}
