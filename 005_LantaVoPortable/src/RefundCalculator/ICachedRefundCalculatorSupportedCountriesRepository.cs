/*
 * Cache of supported countries: Save stores a sequence, and Load returns it wrapped in a
 * RequestResult.
 */
using System.Collections.Generic;
using LantaVo.Portable.Legacy;

namespace LantaVo.Portable.RefundCalculator
{
    public interface ICachedRefundCalculatorSupportedCountriesRepository
    {
        RequestResult<IEnumerable<SupportedCountry>> Load();

        void Save(IEnumerable<SupportedCountry> supportedCountries);
    }
}
