/*
 * Decides from the status alone whether a refund document or a transaction record is still in
 * progress; both public methods share one private status check.
 */
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.RefundTracker.Services.DataModel;

namespace LantaVo.Portable.Utilities
{
    public static class RefundExtensions
    {
        public static bool IsInProgress(this RefundDocument refund) => IsInProgress(refund.TxnStatus);

        /// <summary>
        /// A transaction is open while its refund is in progress, by the rule above.
        /// </summary>
        public static bool IsOpen(this TransactionInfo transaction) => IsInProgress(transaction.TxnStatus);

        private static bool IsInProgress(RefundTransactionStatus status)
        {
            switch (status)
            {
                // Only these three statuses count as in progress, and every other enum value falls
                // to false.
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
