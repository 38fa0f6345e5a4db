/*
 * Error kinds with explicit values. None is zero, so an unset value reads as None.
 */
namespace LantaVo.Portable.Models.RefundValidation
{
    public enum UnelegibleErrorType
    {
        None = 0,

        InvalidTourist = 1,

        InvalidPurchaseItems = 2,
    }
}
