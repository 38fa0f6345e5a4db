/*
 * Treats two refund documents as equal only when DocId, status, status description and refund
 * amount all match, while hashing uses DocId alone.
 */
using System.Collections.Generic;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.Utilities;


namespace LantaVo.Portable.RefundTracker.Utils
{
    public class TransactionComparer : IEqualityComparer<RefundDocument>
    {
        public bool Equals(RefundDocument x, RefundDocument y)
        {
            return (x.DocId == y.DocId) &&
                   (x.TransactionStatusEnum == y.TransactionStatusEnum) &&
                   (x.RefundAmount == y.RefundAmount) &&
                   (x.TransactionStatusDescription == y.TransactionStatusDescription);
        }

        /// <summary>
        /// This stays consistent with Equals because equal documents always share a DocId.
        /// </summary>
        public int GetHashCode(RefundDocument obj)
        {
            return obj.DocId.GetHashCode();
        }
    }
}
