/*
 * Returns values unchanged; used for bands whose rounding flag is off.
 */
namespace LantaVo.Portable.RefundCalculator
{
    public class NoRoundingValueRounder : IValueRounder
    {
        public decimal Round(decimal value)
        {
            return value;
        }
    }
}
