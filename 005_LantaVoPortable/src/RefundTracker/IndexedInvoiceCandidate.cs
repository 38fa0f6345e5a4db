using System;
using LantaVo.Portable.Services.Invoice;

namespace LantaVo.Portable.RefundTracker
{
    /// <summary>
    /// Representation of an invoice candidate that uses an index as an identifier.
    /// </summary>
    public struct IndexedInvoiceCandidate
    {
        /// <summary>
        /// The candidate is paired with a numeric index, and that index is used as its identifier.
        /// </summary>
        public InvoiceCandidate InvoiceCandidate { get; set; }

        /// <summary>
        /// A value type, so copies carry their own Index. Changing a copy leaves the original
        /// unchanged.
        /// </summary>
        public int Index { get; set; }
    }
}
