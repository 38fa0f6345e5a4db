/*
 * Values start at 1, so a default zero matches no member.
 */
namespace LantaVo.Portable.Models.RefundValidation
{
    public enum RefundMethodsTypes
    {
        Cash = 1,

        CreditCard = 2,

        Alipay = 3
    }
}
