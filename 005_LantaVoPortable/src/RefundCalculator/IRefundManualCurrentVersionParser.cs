/*
 * Reads a refund manual version from a current-version JSON string.
 */
using LantaVo.Portable.Legacy;

namespace LantaVo.Portable.RefundCalculator
{
    public interface IRefundManualCurrentVersionParser
    {
        RefundManualVersion Parse(string refundManualCurrentVersionJson);
    }
}
