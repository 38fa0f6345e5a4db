using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using LantaVo.Portable.Identifiers;

namespace LantaVo.Portable.Services.Invoice
{
    /// <summary>
    /// A refund request for one traveller; the status formatter reads Status, compared as the exact
    /// text "CorrectionRequired".
    /// </summary>
    [DebuggerDisplay("{TravellerId}, {Status}")]
    public record RequestedTff
    {
        /// <summary>
        /// Gets the <see cref="TravellerId"/>.
        /// </summary>
        [SuppressMessage("ReSharper", "InconsistentNaming", Justification = "we need to keep the name matching the model.")]
        public TravellerId TravellerId { get; set; } = null!;

        /// <summary>
        /// Gets the status of the TFF: 'CorrectionRequired', etc..
        /// </summary>
        [SuppressMessage("ReSharper", "InconsistentNaming", Justification = "we need to keep the name matching the model.")]
        public string? Status { get; set; } = null!;

        /// <summary>
        /// Gets the status description.
        /// </summary>
        public string? StatusDescription { get; set; } = null!;

        /// <summary>
        /// The invoices of this request; may be null, and the formatter does not read this list.
        /// </summary>
        public IEnumerable<RequestedTffInvoice>? Invoices { get; set; } = null!;

        /// <summary>
        /// Gets the reference.
        /// </summary>
        public string? Reference { get; internal set; }
    }
}
