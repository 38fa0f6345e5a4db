using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using LantaVo.Portable.Api.MultiMedia.Model;
using LantaVo.Portable.Identifiers;

namespace LantaVo.Portable.Services.Invoice
{
    /// <summary>
    /// Represents an invoice of a requested TFF.
    /// </summary>
    [DebuggerDisplay("{Index}, {DocumentId}")]
    public record RequestedTffInvoice : IHasCreated
    {
        /// <summary>
        /// Gets <see cref="Index"/>.
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// Gets <see cref="SubformStatus"/>.
        /// </summary>
        public string? SubformStatus { get; set; }

        /// <summary>
        /// Gets <see cref="SalesDocumentStatus"/>.
        /// </summary>
        public string? SalesDocumentStatus { get; set; }

        /// <summary>
        /// Gets <see cref="InvoiceStatus"/>.
        /// </summary>
        public string? InvoiceStatus { get; set; }

        /// <summary>
        /// Gets the <see cref="DocumentId"/>.
        /// </summary>
        [SuppressMessage("ReSharper", "InconsistentNaming")]
        public DocumentId DocumentId { get; set; }

        /// <summary>
        /// Gets the time when the invoice was created.
        /// </summary>
        public DateTime Created { get; set; }

        /// <summary>
        /// Gets the shop.
        /// </summary>
        public Shop? Shop { get; set; }

        /// <summary>
        /// Gets the purchase data.
        /// </summary>
        public PurchaseData? PurchaseData { get; set; }

        /// <summary>
        /// Gets the documents for the subform.
        /// </summary>
        public IEnumerable<MultimediaFileResponse>? Documents { get; set; } = null!;

        /// <summary>
        /// Any non-empty list, together with a request status of "CorrectionRequired", makes the
        /// formatter show "Action needed" unless the invoice's reference is cached as corrected.
        /// </summary>
        public IEnumerable<string>? RejectionReasons { get; set; } = null!;

        /// <summary>
        /// Gets the internal reference.
        /// </summary>
        public InvoiceReference Reference { get; internal set; } = null!;

        /// <summary>
        /// Kept separate from Reference, which is the InvoiceReference the formatter looks up in
        /// the corrected-invoice cache.
        /// </summary>
        public string? FormReference { get; set; }

		/// <summary>
		/// Kept apart from DocumentId, which is a typed identifier rather than plain text.
		/// </summary>
		public string? DocId { get; set; }
	}
}
