/*
 * Payment types with explicit values. Undefined is zero, so an unset field reads as Undefined.
 */
namespace LantaVo.Portable.Models.PaymentTarget
{
    public enum PaymentTypes
    {
        Undefined       = 0,
        Cash            = 1,
        CreditCard      = 2,
        Alipay          = 3,
        WeChat          = 4,
        PaymentCard     = 5,
        BankAccount     = 6,
    }
}
