/*
 * Pairs a looked-up country refund rule, which is null when no rule matched the code, with a flag
 * saying whether it came from fresh data.
 */
using LantaVo.Portable.RefundCalculator;

namespace LantaVo.Portable.Legacy
{
    public class CountryRefundRuleLookupResult
    {
        public CountryRefundRule CountryRefundRule { get; private set; }
        public bool IsFresh { get; private set; }

        public CountryRefundRuleLookupResult(CountryRefundRule countryRefundRule, bool isFresh)
        {
            CountryRefundRule = countryRefundRule;
            IsFresh = isFresh;
        }
    }
}
