/*
 * Fetches supported countries asynchronously inside a RequestResult, whereas the bundled and
 * cached repositories load synchronously.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using LantaVo.Portable.Legacy;

namespace LantaVo.Portable.RefundCalculator
{
    public interface IOnlineRefundCalculatorSupportedCountriesRepository
    {
        Task<RequestResult<IEnumerable<SupportedCountry>>> GetSupportedCountries();
    }
}
