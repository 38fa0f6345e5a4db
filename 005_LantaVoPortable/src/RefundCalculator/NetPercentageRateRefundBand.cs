/*
 * A refund band that removes VAT from the gross amount and pays a percentage of the resulting net
 * amount plus an adjustment, once the amount reaches its minimum. The injected rounder rounds the
 * total, and the VAT rate comes from the country entry.
 */
using System;

namespace LantaVo.Portable.RefundCalculator
{
    public class NetPercentageRateRefundBand : IRefundBand, IComparable<IRefundBand>
    {
        private readonly decimal _vatPercentageRate;
        private readonly decimal _percentageRate;
        private readonly decimal _refundAdjustment;
        private readonly IValueRounder _valueRounder;

        public NetPercentageRateRefundBand(decimal minimumRefundAmount, decimal vatPercentageRate, decimal percentageRate,
            decimal refundAdjustment, IValueRounder valueRounder)
        {
            MinimumRefundAmount = minimumRefundAmount;
            _vatPercentageRate = vatPercentageRate;
            _percentageRate = percentageRate;
            _refundAdjustment = refundAdjustment;
            _valueRounder = valueRounder;
        }

        public decimal MinimumRefundAmount { get; private set; }

        public int CompareTo(IRefundBand other)
        {
            return MinimumRefundAmount.CompareTo(other.MinimumRefundAmount);
        }

        public CountryRefundRuleCalculationResult CalculateRefund(decimal amount)
        {
            if (amount < MinimumRefundAmount)
            {
                return CountryRefundRuleCalculationResult.AmountBelowMinimum();
            }

            // Example: amount 120 with VAT 20 gives net 100. Rate 10 and adjustment 1 then give
            // 100 × 0.1 + 1 = 11 before rounding.
            var preTaxAmount = CalculatePreTaxAmount(amount);

            var percentageRate = _percentageRate/100;

            var refundAmount = preTaxAmount*percentageRate + _refundAdjustment;

            return new CountryRefundRuleCalculationResult(_valueRounder.Round(refundAmount));
        }

        private decimal CalculatePreTaxAmount(decimal amount)
        {
            var preTax = amount;
            // Gross equals net × (100 + VAT) / 100, so dividing by that factor recovers the net
            // amount. A VAT rate of 0 leaves the amount unchanged.
            var divisor = (100 + _vatPercentageRate)/100;
            return preTax/divisor;
        }
    }
}
