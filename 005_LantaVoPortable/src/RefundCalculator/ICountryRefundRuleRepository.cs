/*
 * Looks up a country's refund rule by its integer ISO country code, asynchronously, as a lookup
 * result.
 */
using System.Threading.Tasks;
using LantaVo.Portable.Legacy;

namespace LantaVo.Portable.RefundCalculator
{
    public interface ICountryRefundRuleRepository
    {
        Task<CountryRefundRuleLookupResult> GetCountryRefundRule(int isoCountryCode);
    }
}
