/*
 * Two refund targets. CreditCard is zero and so is the default.
 */
namespace LantaVo.Portable.Models.RefundMethod
{
    public enum TargetTypes
    {
        CreditCard,
        Alipay
    }
}
