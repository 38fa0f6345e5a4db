/*
 * A refund band that pays a percentage of the gross amount plus a fixed adjustment, once the
 * amount reaches its minimum. The injected rounder rounds the total.
 */
using System;

namespace LantaVo.Portable.RefundCalculator
{
    public class GrossPercentageRateRefundBand : IRefundBand, IComparable<IRefundBand>
    {
        private readonly decimal _percentageRate;
        private readonly decimal _refundAdjustment;
        private readonly IValueRounder _valueRounder;

        public GrossPercentageRateRefundBand(decimal minimumRefundAmount, decimal percentageRate,
            decimal refundAdjustment, IValueRounder valueRounder)
        {
            MinimumRefundAmount = minimumRefundAmount;
            _percentageRate = percentageRate;
            _refundAdjustment = refundAdjustment;
            _valueRounder = valueRounder;
        }

        public CountryRefundRuleCalculationResult CalculateRefund(decimal amount)
        {
            if (amount < MinimumRefundAmount)
            {
                return CountryRefundRuleCalculationResult.AmountBelowMinimum();
            }

            // The rate is a whole percentage. For example, rate 10, amount 200 and adjustment -2
            // give 0.1 × 200 − 2 = 18 before rounding.
            var refundAmount = (_percentageRate/100)*amount + _refundAdjustment;

            return new CountryRefundRuleCalculationResult(_valueRounder.Round(refundAmount));
        }

        /// <summary>
        /// Orders bands by their minimum so that CountryRefundRule can try the highest threshold
        /// first.
        /// </summary>
        public int CompareTo(IRefundBand other)
        {
            return MinimumRefundAmount.CompareTo(other.MinimumRefundAmount);
        }

        public decimal MinimumRefundAmount { get; private set; }
    }
}
