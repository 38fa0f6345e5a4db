/*
 * Exposes whether invoice candidates exist, an optional fetch of candidates, and change
 * notification.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using LantaVo.Portable.Services.Invoice;

namespace LantaVo.Portable.Services
{
    public interface ITaxFreeFormRepository
    {
        /// <summary>
        /// TravellerDataValidator runs document verification checks only when this returns true.
        /// </summary>
        bool IsThereInvoiceCandidates();

        Task FetchCandidatesIfNeeded(
            IEnumerable<InvoiceCandidate> newInvoiceCandidates = null);

        event PropertyChangedEventHandler PropertyChanged;
    }
}
