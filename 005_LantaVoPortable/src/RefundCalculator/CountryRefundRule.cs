/*
 * Applies one country's refund table to a gross amount. Amounts under the country minimum are
 * rejected first. The bands are then tried from the highest threshold down, and the first
 * successful band result is returned. The bands are copied and ordered once, in the constructor.
 * The exception signals that no band matched.
 */
using System;
using System.Collections.Generic;

namespace LantaVo.Portable.RefundCalculator
{
    public class CountryRefundRule
    {
        private readonly List<IRefundBand> _refundBands;

        public CountryRefundRule(int countryCode, decimal minimumAmountForRefund, IEnumerable<IRefundBand> refundBands)
        {
            CountryCode = countryCode;
            _refundBands = SortInDescendingOrder(refundBands);
            MinimumAmountForRefund = minimumAmountForRefund;
        }

        public decimal MinimumAmountForRefund { get; private set; }

        public int CountryCode { get; private set; }

        public CountryRefundRuleCalculationResult CalculateRefund(decimal amount)
        {
            if (amount < MinimumAmountForRefund)
            {
                return CountryRefundRuleCalculationResult.AmountBelowMinimum();
            }

            // Example: with bands at minimums 0 and 100, an amount of 150 is served by the 100
            // band. An amount of 50 falls below that band and is served by the 0 band.
            foreach (var refundBand in _refundBands)
            {
                var calculationResult = refundBand.CalculateRefund(amount);
                if (calculationResult.ResultCode == RefundResultCode.Success)
                {
                    return calculationResult;
                }
            }

            // Reached when the band list is empty or when every band's minimum is above the
            // amount.
            throw new InvalidRefundBandsException();
        }

        private static List<IRefundBand> SortInDescendingOrder(IEnumerable<IRefundBand> refundBands)
        {
            var auxList = new List<IRefundBand>(refundBands);
            // Sort uses the bands' own comparison, which in the shown band classes compares
            // MinimumRefundAmount. List.Sort is not stable, so bands with equal minimums have no
            // fixed order.
            auxList.Sort();
            auxList.Reverse();
            return auxList;
        }
    }

    public class InvalidRefundBandsException : Exception
    {
        public InvalidRefundBandsException()
        {
        }
    }
}
