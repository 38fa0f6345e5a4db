/*
 * Rounds a value down to a multiple of the rounding step.
 */
using System;

namespace LantaVo.Portable.RefundCalculator
{
    public class DownRoundingValueRounder : IValueRounder
    {
        private readonly decimal _roundingStep;

        public DownRoundingValueRounder(decimal roundingStep)
        {
            _roundingStep = roundingStep;
        }

        public decimal Round(decimal value)
        {
            // Example: 12.37 with step 0.5 gives 24.74, floored to 24, so 12.0. A zero step throws
            // DivideByZeroException.
            return Math.Floor(value / _roundingStep) * _roundingStep;
        }
    }
}
