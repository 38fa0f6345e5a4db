using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.RefundTracker.Services.DataModel;

namespace LantaVo.Portable.Utilities
{
    public static class RefundExtensions
    {
        /// <summary>
        /// Only these three statuses count as in progress. Every other status, including any added
        /// later, yields false, and a null refund throws.
        /// </summary>
        public static bool IsInProgress(this RefundDocument refund)
        {
            switch (refund.TxnStatus)
            {
                case RefundTransactionStatus.StampNeeded:
                case RefundTransactionStatus.RefundPending:
                case RefundTransactionStatus.FormReceived:
                    return true;
                default:
                    return false;
            }
        }
    }
}
