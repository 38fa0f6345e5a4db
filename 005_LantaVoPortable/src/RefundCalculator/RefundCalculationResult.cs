/*
 * Combines a country rule's result code and amount with the country's minimum gross amount and
 * with the freshness flag taken from the rule lookup.
 */
namespace LantaVo.Portable.RefundCalculator
{
    public class RefundCalculationResult
    {
        public RefundResultCode ResultCode { get; private set; }

        public decimal RefundAmount { get; private set; }

        public decimal MinimumGrossAmount { get; private set; }

        public bool IsFresh { get; private set; }

        public RefundCalculationResult(CountryRefundRuleCalculationResult countryRefundRuleCalculationResult, decimal minimumGrossAmount, bool isFresh)
        {
            // On a below-minimum result the copied RefundAmount is zero, and MinimumGrossAmount
            // gives the caller the threshold.
            RefundAmount = countryRefundRuleCalculationResult.RefundAmount;
            ResultCode = countryRefundRuleCalculationResult.ResultCode;
            IsFresh = isFresh;
            MinimumGrossAmount = minimumGrossAmount;
        }
    }
}
