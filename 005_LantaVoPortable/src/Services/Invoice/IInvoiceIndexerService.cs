using System.Collections.Generic;

namespace LantaVo.Portable.Services.Invoice
{
    // ReSharper disable once UnusedMemberInSuper.Global
    public interface IInvoiceIndexerService
    {
        (IEnumerable<RequestedTff> requestedTffs, IEnumerable<InvoiceCandidate> candidates) IndexItems(
            IEnumerable<RequestedTff> requestedTffs, IEnumerable<InvoiceCandidate> candidates);
    }
}
