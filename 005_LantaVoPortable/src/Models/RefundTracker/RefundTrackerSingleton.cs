/*
 * Keeps refund tracker state in one process-wide instance: the loaded transactions, the selected
 * one, the doc ids marked as assigned, and two flags. TransactionInfo.IsPaymentMethodAssignable
 * reads the flags and the assigned list.
 */
using System.Collections.Generic;

namespace LantaVo.Portable.Models.RefundTracker
{
    public sealed class RefundTrackerSingleton
    {
        public static RefundTrackerSingleton Instance { get; } = new RefundTrackerSingleton();

        public List<TransactionInfo> CurrentTransactions { get; set; } = new List<TransactionInfo>();
        /// <summary>
        /// The property is getter-only, so callers add or remove ids on this same list.
        /// </summary>
        public List<string> TransactionsAssigned { get; } = new List<string>();

        /// <summary>
        /// The private constructor leaves Instance as the only way to reach this state.
        /// </summary>
        private RefundTrackerSingleton()
        {
        }

        public TransactionInfo SelectedTransaction { get; set; }
        public bool VerifiedFlowEnabled { get; set; } = false;
        public bool TravelDocNotNullEnabled { get; set; } = false;
    }
}
