
/*
 * Rounds a decimal value; the rounding rule is left to each implementation.
 */
namespace LantaVo.Portable.RefundCalculator
{
    public interface IValueRounder
    {
        decimal Round(decimal value);
    }
}
