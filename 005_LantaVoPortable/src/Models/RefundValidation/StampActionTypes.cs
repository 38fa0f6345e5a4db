/*
 * Stamp actions start at 1, so a default zero names no member.
 */
namespace LantaVo.Portable.Models.RefundValidation
{
    public enum StampActionTypes
    {
        Skip = 1,
        Approve = 2,
    }
}
