using System.Collections.Generic;

namespace LantaVo.Portable.RefundCalculator
{
    /// <summary>
    /// The refund rules of every country the calculator knows, in one version of the manual.
    /// </summary>
    public class RefundManual
    {
        public RefundManual(RefundManualVersion version, IList<CountryRefundRule> countryRefundRules)
        {
            Version = version;
            CountryRefundRules = countryRefundRules;
        }

        public RefundManualVersion Version { get; }

        public IList<CountryRefundRule> CountryRefundRules { get; }
    }

    /// <summary>
    /// The version of a refund manual; two manuals of the same version hold the same rules.
    /// </summary>
    public record RefundManualVersion(string Version);
}
