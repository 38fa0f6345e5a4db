/*
 * Two refund outcomes; AmountBelowMinimum is the zero value, so an unset code reads as below
 * minimum.
 */
using LantaVo.Portable.Resources;

namespace LantaVo.Portable.RefundCalculator
{
    public enum RefundResultCode
    {
        AmountBelowMinimum,
        Success
    }
}
