/*
 * Models the validation result: an overall verdict plus rule hits whose Coordinates are
 * slash-separated paths, and the internal pair of ids that those paths are parsed into.
 */
using System.Collections.Generic;

namespace LantaVo.Portable.Models.RefundValidation
{
    public class RuleHitReason
    {
        public string RejectionMessage { get; set; }

        public bool IsLegal { get; set; }

        public string RuleType { get; set; }

        public IList<string> Coordinates { get; set; }
    }

    public class ValidationResponse
    {
        public bool IsValid { get; set; }

        public bool IsLegal { get; set; }

        public IList<RuleHitReason> RuleHitReasons { get; set; }
    }

    /// <summary>
    /// PurchaseItemId stays null when a coordinate names only a transaction.
    /// </summary>
    internal class NotElegibleTransaction
    {
        public string TransactionId { get; set; }

        public string PurchaseItemId { get; set; }
    }
}
