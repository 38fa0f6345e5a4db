/*
 * A refund band that pays a percentage of the VAT contained in the gross amount plus an
 * adjustment, once the amount reaches its minimum. The injected rounder rounds the total, and the
 * VAT rate comes from the country entry.
 */
using System;

namespace LantaVo.Portable.RefundCalculator
{
    public class VatPercentageRateRefundBand : IRefundBand, IComparable<IRefundBand>
    {
        private readonly decimal _vatPercentageRate;
        private readonly decimal _percentageRate;
        private readonly decimal _refundAdjustment;
        private readonly IValueRounder _valueRounder;

        public VatPercentageRateRefundBand(decimal minimumRefundAmount, decimal vatPercentageRate, decimal percentageRate,
            decimal refundAdjustment, IValueRounder valueRounder)
        {
            MinimumRefundAmount = minimumRefundAmount;
            _vatPercentageRate = vatPercentageRate;
            _percentageRate = percentageRate;
            _refundAdjustment = refundAdjustment;
            _valueRounder = valueRounder;
        }

        public decimal MinimumRefundAmount { get; private set; }

        public CountryRefundRuleCalculationResult CalculateRefund(decimal amount)
        {
            if (amount < MinimumRefundAmount)
            {
                return CountryRefundRuleCalculationResult.AmountBelowMinimum();
            }

            // Example: amount 120 with VAT 20 contains tax of 20. Rate 50 and adjustment 0 then
            // give 20 × 0.5 = 10 before rounding.
            var taxAmount = CalculateTaxAmount(amount);

            var percentageRate = _percentageRate/100;

            var refundAmount = taxAmount*percentageRate + _refundAdjustment;

            return new CountryRefundRuleCalculationResult(_valueRounder.Round(refundAmount));
        }

        public int CompareTo(IRefundBand other)
        {
            return MinimumRefundAmount.CompareTo(other.MinimumRefundAmount);
        }

        private decimal CalculateTaxAmount(decimal amount)
        {
            var vat = amount;
            var divisor = (100 + _vatPercentageRate)/100;
            var preTax = vat/divisor;
            // Tax is the gross amount minus the net amount, which is found by dividing by (100 +
            // VAT) / 100. A VAT rate of 0 therefore gives zero tax.
            return vat - preTax;
        }
    }
}
