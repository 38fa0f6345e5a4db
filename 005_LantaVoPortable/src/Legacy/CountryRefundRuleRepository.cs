/*
 * Looks up the refund rule for a numeric country code. It fetches the refund manual from the
 * online repository and picks the first rule whose CountryCode matches. GetCountryRefundRule only
 * reads online data, so its results are always marked fresh. Connection failures are passed on to
 * the caller. The offline repository is read only by OfflineManualIsLatestVersion, to compare
 * versions.
 */
using System.Linq;
using System.Threading.Tasks;
using LantaVo.Portable.Api;
using LantaVo.Portable.RefundCalculator;

namespace LantaVo.Portable.Legacy
{
    public class CountryRefundRuleRepository : ICountryRefundRuleRepository
    {
        readonly OfflineRefundManualRepository _offlineRefundManualRepository;
        readonly OnlineRefundManualRepository _onlineRefundManualRepository;

        public CountryRefundRuleRepository(OfflineRefundManualRepository offlineRefundManualRepository, OnlineRefundManualRepository onlineRefundManualRepository)
        {
            _offlineRefundManualRepository = offlineRefundManualRepository;
            _onlineRefundManualRepository = onlineRefundManualRepository;
        }

        public CountryRefundRuleRepository(OnlineRefundManualRepository onlineRefundManualRepository)
        {
            _onlineRefundManualRepository = onlineRefundManualRepository;
        }

        public async Task<CountryRefundRuleLookupResult> GetCountryRefundRule(int isoCountryCode)
        {
            try
            {
                var isoCountryCodeReceivedFromClient = isoCountryCode;

                var refundManual = await _onlineRefundManualRepository.GetOnlineRefundManual();
                return CreateResult(isoCountryCodeReceivedFromClient, refundManual, true);
            }
            catch (ApiConnectionFailureException e)
            {
                throw e;
            }
        }

        static CountryRefundRuleLookupResult CreateResult(int isoCountryCode, RefundManual refundManual, bool isFresh)
        {
            // FirstOrDefault yields null when no rule has the code. For example, code 250 against
            // a manual holding only rule 276 gives a result with a null rule. When codes repeat,
            // the first rule in manual order wins.
            return new CountryRefundRuleLookupResult(refundManual.CountryRefundRules.FirstOrDefault(refundRule => refundRule.CountryCode == isoCountryCode), isFresh);
        }

        private async Task<bool> OfflineManualIsLatestVersion()
        {
            try
            {
                var onlineVersion = await _onlineRefundManualRepository.GetOnlineRefundManualVersion();
                var offlineVersion = _offlineRefundManualRepository.GetOfflineRefundManualVersion();
                // Versions are compared with Equals, so the method returns true only when both
                // sides report the same version. A connection failure while asking for the online
                // version counts as not latest.
                return onlineVersion.Equals(offlineVersion);
            }
            catch (ApiConnectionFailureException)
            {
                return false;
            }

        }
    }
}
