/*
 * Holds in-memory state shared between screens: the selected refund transaction, a force-refresh
 * flag, app settings and corrected invoice references. Nothing here is persisted, so a new
 * instance starts empty.
 */
using System.Collections.Generic;
using LantaVo.Portable.Models.Onboarding;
using LantaVo.Portable.Models.RefundTracker;

namespace LantaVo.Portable.Storage
{
    public class LocalCache : ILocalCache
    {
        public RefundDocument SelectedTransaction { get; private set; }
        public bool ForceRefresh { get; private set; }
        public void SetForceRefreshFlag(bool forceRefresh)
        {
            ForceRefresh = forceRefresh;
        }

        public void SetSelectedTransaction(RefundDocument selectedTransaction)
        {
            SelectedTransaction = selectedTransaction;
        }

        public AppSettings AppSettings { get; private set; }

        public void SetAppSettings(AppSettings appSettings)
        {
            AppSettings = appSettings;
        }

        /// <summary>
        /// Backed by a HashSet, so adding the same reference twice keeps a single entry.
        /// </summary>
        public ICollection<string> CorrectedInvoiceReferences { get; } = new HashSet<string>();

        public void AddCorrectedInvoiceReference(string invoiceReference)
        {
            CorrectedInvoiceReferences.Add(invoiceReference);
        }

        public LocalCache()
        {
        }
    }
}
