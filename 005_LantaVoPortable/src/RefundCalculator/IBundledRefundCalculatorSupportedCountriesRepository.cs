/*
 * Loads the bundled supported-country list synchronously, with no RequestResult wrapper.
 */
using System.Collections.Generic;

namespace LantaVo.Portable.RefundCalculator
{
    public interface IBundledRefundCalculatorSupportedCountriesRepository
    {
        IEnumerable<SupportedCountry> Load();
    }
}
