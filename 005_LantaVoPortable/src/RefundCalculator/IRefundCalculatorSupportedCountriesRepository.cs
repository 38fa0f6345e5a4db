/*
 * Gives the supported countries asynchronously and unwrapped, unlike the online and cached
 * repositories, which return RequestResult.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace LantaVo.Portable.RefundCalculator
{
    public interface IRefundCalculatorSupportedCountriesRepository
    {
        Task<IEnumerable<SupportedCountry>> SupportedCountries();
    }
}
