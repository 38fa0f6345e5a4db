/*
 * A refund band computes a refund for an amount, exposes its minimum refund, and compares with
 * other bands, so bands can be sorted.
 */
using System;
using LantaVo.Portable.Legacy;

namespace LantaVo.Portable.RefundCalculator
{
    public interface IRefundBand : IComparable<IRefundBand>
    {        
        CountryRefundRuleCalculationResult CalculateRefund(decimal amount);

        decimal MinimumRefundAmount { get; }
    }
}
