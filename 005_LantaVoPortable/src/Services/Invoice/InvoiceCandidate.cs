using System;
using System.Collections.Generic;
using LantaVo.Portable.Api.MultiMedia.Model;
using LantaVo.Portable.Identifiers;

namespace LantaVo.Portable.Services.Invoice
{
    /// <summary>
    /// An invoice the traveller has photographed and sent, not yet part of a tax free form.
    /// </summary>
    public record InvoiceCandidate : IHasCreated
    {
        public int Index { get; set; }

        public DateTime Created { get; set; }

        public InvoiceReference InvoiceReferenceId { get; set; }

        public InvoiceReference SalesDocumentReference { get; set; }

        public DocumentId DocumentId { get; set; }

        public int CountryCode { get; set; }

        public IEnumerable<MultimediaFileResponse> Documents { get; set; }
    }
}
