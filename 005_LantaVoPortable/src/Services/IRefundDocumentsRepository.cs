/*
 * Declares a store of refund documents, held both grouped and flat, with a currently selected
 * transaction. It offers lookup and cache removal by docId, updates to single or grouped entries,
 * and two Save overloads, one taking a grouped list and one taking nothing.
 */
using System.Collections.Generic;
using LantaVo.Portable.Models.RefundTracker;

namespace LantaVo.Portable.Services
{
    public interface IRefundDocumentsRepository
    {
        TransactionInfo SelectedTransaction { get; }

        void SetSelectedTransaction(TransactionInfo selecteDocument);

        void Save(IList<GroupedTransactions> groupedRefundDocuments);

        void Save();

        IList<GroupedTransactions> GetAllGroupedRefundDocuments();

        IList<TransactionInfo> GetAllRefundDocuments();

        void UpdateTransaction(TransactionInfo transaction);

        void Update(IList<GroupedTransactions> groupedRefundDocuments);

        void RemoveFromCache(string docId);

        TransactionInfo GetRefundDocument(string docId);

        void ClearCache();
    }
}
