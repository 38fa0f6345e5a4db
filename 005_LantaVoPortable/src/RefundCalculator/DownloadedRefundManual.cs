/*
 * Pairs a parsed RefundManual with the raw JSON text it was parsed from; both are set once at
 * construction.
 */
using LantaVo.Portable.Legacy;

namespace LantaVo.Portable.RefundCalculator
{
    public class DownloadedRefundManual
    {
        public RefundManual RefundManual { get; private set; }

        public string OriginalJsonContent { get; private set; }

        public DownloadedRefundManual(RefundManual refundManual, string originalJsonContent)
        {
            OriginalJsonContent = originalJsonContent;
            RefundManual = refundManual;
        }
    }
}
