/*
 * Carries the outcome of a band or a rule. The public constructor marks Success with an amount.
 * AmountBelowMinimum builds a failure whose RefundAmount stays zero. RefundCalculator throws the
 * exception when no rule exists for a country.
 */
using System;

namespace LantaVo.Portable.RefundCalculator
{
    public class RefundManualNotAvailableForCountryException : Exception
    {
        public RefundManualNotAvailableForCountryException()
        {
        }
    }

    public class CountryRefundRuleCalculationResult
    {
        public RefundResultCode ResultCode { get; private set; }

        public decimal RefundAmount { get; private set; }

        public CountryRefundRuleCalculationResult(decimal refundAmount)
        {
            RefundAmount = refundAmount;
            ResultCode = RefundResultCode.Success;
        }

        /// <summary>
        /// Only failure codes come through here, so RefundAmount keeps its default of zero.
        /// </summary>
        private CountryRefundRuleCalculationResult(RefundResultCode resultCode)
        {
            ResultCode = resultCode;
        }

        public static CountryRefundRuleCalculationResult AmountBelowMinimum()
        {
            return new CountryRefundRuleCalculationResult(RefundResultCode.AmountBelowMinimum);
        }
    }
}
