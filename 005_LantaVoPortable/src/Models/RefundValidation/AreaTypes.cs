/*
 * Area types with explicit values. None is zero and the default.
 */
namespace LantaVo.Portable.Models.RefundValidation
{
    public enum AreaTypes
    {
        None = 0,

        Landside = 1,

        Airside = 2,
    }
}
