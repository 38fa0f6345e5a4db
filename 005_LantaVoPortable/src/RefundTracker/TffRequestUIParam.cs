using System;
using System.Collections.Generic;
using LantaVo.Portable.Services.Invoice;

namespace LantaVo.Portable.RefundTracker
{
    /// <summary>
    /// Parameters passed to the tax-free form request screen: candidates to include and a callback
    /// run after submission.
    /// </summary>
    public class TffRequestUIParam
    {
        /// <summary>
        /// Action to be done after tff submitted
        /// </summary>
        public Action AfterTffSubmittedAction { get; set; }

        /// <summary>
        /// List of candidates linked to the flash receipts.
        /// </summary>
        public IEnumerable<InvoiceCandidate> Candidates { get; set; }
    }
}
