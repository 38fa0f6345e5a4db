/*
 * Parses a JSON refund manual whole, or reads only its version from it.
 */
using LantaVo.Portable.Legacy;

namespace LantaVo.Portable.RefundCalculator
{
    public interface IRefundManualParser
    {
        RefundManual Parse(string jsonRefundManual);
        RefundManualVersion ParseVersion(string jsonRefundManual);
    }
}
