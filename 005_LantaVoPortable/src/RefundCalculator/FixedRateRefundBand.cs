/*
 * A refund band that pays one fixed, rounded amount whenever the gross amount reaches its minimum.
 * It orders itself among other bands by that minimum.
 */
using System;

namespace LantaVo.Portable.RefundCalculator
{
    public class FixedRateRefundBand : IRefundBand, IComparable<IRefundBand>
    {
        private readonly IValueRounder _valueRounder;

        public FixedRateRefundBand(decimal minimumRefundAmount, decimal fixedRateReturn, IValueRounder valueRounder)
        {
            MinimumRefundAmount = minimumRefundAmount;
            FixedRateReturn = fixedRateReturn;
            _valueRounder = valueRounder;
        }

        public CountryRefundRuleCalculationResult CalculateRefund(decimal amount)
        {
            if (amount < MinimumRefundAmount)
            {
                return CountryRefundRuleCalculationResult.AmountBelowMinimum();
            }

            // The amount only gates the band. For example, minimum 50 and fixed return 7.5 give
            // 7.5 for both 60 and 6000, before rounding.
            return new CountryRefundRuleCalculationResult(_valueRounder.Round(FixedRateReturn));
        }

        public int CompareTo(IRefundBand other)
        {
            return MinimumRefundAmount.CompareTo(other.MinimumRefundAmount);
        }

        public decimal MinimumRefundAmount { get; private set; }

        public decimal FixedRateReturn { get; private set; }
    }
}
