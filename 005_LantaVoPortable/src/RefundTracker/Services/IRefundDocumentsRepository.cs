/*
 * Stores refund documents both grouped and flat, plus one selected document. Groups are saved or
 * updated as whole lists, while single documents are updated, fetched or removed, the last two by
 * docId.
 */
using System.Collections.Generic;
using LantaVo.Portable.Models.RefundTracker;

namespace LantaVo.Portable.RefundTracker.Services
{
    public interface IRefundDocumentsRepository
    {
        RefundDocument SelectedRefundDocument { get; }

        void SetSelectedRefundDocument(RefundDocument selecteDocument);

        void Save(IList<GroupedRefundDocuments> groupedRefundDocuments);

        /// <summary>
        /// Takes no list, so it works on what the repository already holds.
        /// </summary>
        void Save();

        IList<GroupedRefundDocuments> GetAllGroupedRefundDocuments();

        IList<RefundDocument> GetAllRefundDocuments();

        void UpdateRefundDocument(RefundDocument refundDocument);

        void Update(IList<GroupedRefundDocuments> groupedRefundDocuments);

        void RemoveFromCache(string docId);

        RefundDocument GetRefundDocument(string docId);

        void ClearCache();


    }
}
