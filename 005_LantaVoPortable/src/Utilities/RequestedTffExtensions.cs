/*
 * Returns true when every invoice with at least one rejection reason has its reference in the
 * local cache's corrected list; with no rejected invoices it returns true.
 */
using System.Linq;
using LantaVo.Portable.Services.Invoice;
using LantaVo.Portable.Storage;

namespace LantaVo.Portable.Utilities
{
    public static class RequestedTffExtensions
    {
        public static bool GetCorrectionAvailability(this RequestedTff taxFreeForm, ILocalCache localCache)
        {
            return taxFreeForm.Invoices
                .Where(r => r.RejectionReasons?.Any() ?? false)
                .All(r => localCache.CorrectedInvoiceReferences.Contains(r.Reference.Value));
        }
    }
}
