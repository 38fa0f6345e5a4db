/*
 * Applies a validation response to a set of transactions by flagging each purchase item eligible
 * or not. GetNotEligibleTransactions reads the rule hits in ValidationResponse. It either stops at
 * a rule that disqualifies the traveller or turns coordinate paths into transaction and item ids.
 * SetEligibleTransactions then writes IsElegible on every item and reports which outcome applies.
 * Transactions and their PurchaseItems must be set before the call.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LantaVo.Portable.Models.RefundValidation
{
    public class CasTransactions
    {
        public IList<CasTransaction> Transactions { get; set; }

        public ConsolidatedTraveller ConsolidatedTraveler { get; set; }

        public ValidationResponse ValidationResponse { get; set; }

        /// <summary>
        /// Returns InvalidTourist without changing any item when a traveller rule was hit.
        /// Otherwise it returns None when at least one transaction then has a fully eligible
        /// receipt, and InvalidPurchaseItems when none does.
        /// </summary>
        public UnelegibleErrorType SetEligibleTransactions()
        {
            var (notElegibleTransactions, innerRuleHandled) = GetNotEligibleTransactions();

            if (!innerRuleHandled)
            {
                return UnelegibleErrorType.InvalidTourist;
            }

            foreach (var transaction in Transactions)
            {
                // Item-level marking applies when any entry names this transaction together with a
                // purchase item id. In that case, transaction-level entries for the same
                // transaction are ignored.
                if (notElegibleTransactions
                    .Where(r => r.TransactionId == transaction.TransactionId && !string.IsNullOrEmpty(r.PurchaseItemId))
                    .Select(r => r.PurchaseItemId).Distinct().ToList().Any())
                {
                    foreach (var purchaseItem in transaction.PurchaseItems)
                    {
                        // Each item's int id is compared as a string against the item ids of
                        // entries from every transaction, not only this one. Items that are not
                        // listed are set back to eligible.
                        purchaseItem.IsElegible = !notElegibleTransactions.Select(r => r.PurchaseItemId)
                            .Contains(purchaseItem.PurchaseItemId.ToString());
                    }
                }
                else
                {
                    foreach (var purchaseItem in transaction.PurchaseItems)
                    {
                        // Every item of the transaction gets the same flag: ineligible if the
                        // transaction id appears in any entry, eligible otherwise.
                        purchaseItem.IsElegible = !notElegibleTransactions.Select(r => r.TransactionId)
                            .Contains(transaction.TransactionId);
                    }
                }
            }

            if (Transactions.Any(r => r.IsEligible))
            {
                return UnelegibleErrorType.None;
            }
            else
            {
                return UnelegibleErrorType.InvalidPurchaseItems;
            }
        }

        /// <summary>
        /// Returns an empty list with innerRuleHandled true unless the response exists, IsValid is
        /// false and there are rule hits. A passing or missing response therefore leaves all items
        /// eligible.
        /// </summary>
        private (IEnumerable<NotElegibleTransaction> notElegibleTransactions, bool innerRuleHandled) GetNotEligibleTransactions()
        {
            var handledRules = new string[] { "IcaPrTouristCheckRule", "IcaPassHolderTouristCheckRule", "MomPassHolderTouristCheckRule", "TravelerAgeAtApprovalRule" };

            var notElegibleTransactions = new List<NotElegibleTransaction>();
            var innerRuleHandled = true;
            if (((ValidationResponse?.IsValid) == false) && (ValidationResponse?.RuleHitReasons?.Any() ?? false))
            {
                foreach (var ruleHitReason in ValidationResponse.RuleHitReasons)
                {
                    // Rule types are matched case-insensitively. The first match stops the scan
                    // and flags the traveller, and any entries gathered before it are ignored by
                    // the caller.
                    if (handledRules.Contains(ruleHitReason.RuleType, StringComparer.InvariantCultureIgnoreCase))
                    {
                        innerRuleHandled = false;
                        break;
                    }

                    // Coordinates must be non-null for every reason reached here, because Any() is
                    // called on it directly.
                    if (ruleHitReason.Coordinates.Any())
                    {
                        foreach (var coordinate in ruleHitReason.Coordinates)
                        {
                            var splittedCoordinate = coordinate.Split('/');
                            // Coordinates start with a slash, so index 0 is empty. Example:
                            // "/transactions/T1/items/7" splits into five parts and gives
                            // transaction T1 with item 7, while "/transactions/T1" gives three
                            // parts and marks the whole transaction. The segment at index 3 is not
                            // checked.
                            if (splittedCoordinate.Length > 2 && splittedCoordinate[1].Equals("transactions", StringComparison.InvariantCultureIgnoreCase))
                            {
                                var transactionId = splittedCoordinate[2];

                                var notElegibleTransaction = new NotElegibleTransaction()
                                {
                                    TransactionId = transactionId
                                };

                                if (splittedCoordinate.Length > 4)
                                {
                                    var purchaseItemId = splittedCoordinate[4];
                                    notElegibleTransaction.PurchaseItemId = purchaseItemId;
                                }

                                notElegibleTransactions.Add(notElegibleTransaction);
                            }
                        }
                    }
                }
            }

            return (notElegibleTransactions: notElegibleTransactions.Distinct(), innerRuleHandled);
        }
    }
}
