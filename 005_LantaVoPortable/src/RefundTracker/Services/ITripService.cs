/*
 * Updates refund documents, either one by document id and amount or all at once, returns the group
 * for a currency synchronously, and updates one document's details.
 */
using LantaVo.Portable.Legacy;
using System.Threading.Tasks;
using LantaVo.Portable.Models.RefundTracker;

namespace LantaVo.Portable.RefundTracker.Services
{
    public interface ITripService
    {
        Task UpdateRefundDocumentsAsync(string documentId, decimal amount);

        Task UpdateAllRefundDocuments();

        GroupedRefundDocuments GetRefundDocuments(string currency);

        Task UpdateRefundDetailsAsync(RefundDocument refundDocument);
        void ClearCache();
    }
}
