/*
 * Calculates a refund in three steps: it fetches the country's refund rule, applies the rule to
 * the gross amount, and wraps the result with the country minimum and the lookup's freshness flag.
 */
using System.Threading.Tasks;
using LantaVo.Portable.Legacy;

namespace LantaVo.Portable.RefundCalculator
{
    public class RefundCalculator : IRefundCalculator
    {
        private readonly ICountryRefundRuleRepository _countryRefundRuleRepository;

        public RefundCalculator(ICountryRefundRuleRepository countryRefundRuleRepository)
        {
            _countryRefundRuleRepository = countryRefundRuleRepository;
        }

        public async Task<RefundCalculationResult> CalculateRefundAsync(int isoCountryCode, decimal grossAmount)
        {
            var refundRuleLookupResult = await _countryRefundRuleRepository.GetCountryRefundRule(isoCountryCode);
            var countryRefundRule = refundRuleLookupResult.CountryRefundRule;

            if (countryRefundRule != null)
            {
                var isFresh = refundRuleLookupResult.IsFresh;
                var calculationResult = countryRefundRule.CalculateRefund(grossAmount);
                return new RefundCalculationResult(calculationResult, countryRefundRule.MinimumAmountForRefund, isFresh);
            }

            // A lookup that finds no rule for the country is reported by an exception, not by a
            // result code. InvalidRefundBandsException from the rule can also escape this method.
            throw new RefundManualNotAvailableForCountryException();
        }
    }
}
