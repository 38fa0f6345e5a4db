/*
 * Rounds a value to the nearest multiple of the rounding step, with exact halves going away from
 * zero.
 */
using System;

namespace LantaVo.Portable.RefundCalculator
{
    public class HalfUpRoundingValueRounder : IValueRounder
    {
        private readonly decimal _roundingStep;

        public HalfUpRoundingValueRounder(decimal roundingStep)
        {
            _roundingStep = roundingStep;
        }

        public decimal Round(decimal value)
        {
            // Example: 12.25 with step 0.5 gives 24.5, rounded to 25, so 12.5.
            return Math.Round(value / _roundingStep, MidpointRounding.AwayFromZero) * _roundingStep;
        }
    }
}
