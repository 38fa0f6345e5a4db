/*
 * Rounds a value up to the next multiple of the rounding step.
 */
using System;

namespace LantaVo.Portable.RefundCalculator
{
    public class UpRoundingValueRounder : IValueRounder
    {
        private readonly decimal _roundingStep;

        public UpRoundingValueRounder(decimal roundingStep)
        {
            _roundingStep = roundingStep;
        }

        public decimal Round(decimal value)
        {
            // Example: 12.1 with step 0.5 gives 24.2, raised to 25, so 12.5. An exact multiple
            // stays unchanged.
            return Math.Ceiling(value/_roundingStep)*_roundingStep;
        }
    }
}
