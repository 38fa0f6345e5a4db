/*
 * Event data carrying a submitted purchase amount as raw, unparsed text.
 */
using System;

namespace LantaVo.Portable.RefundCalculator
{
    public class PurchaseAmountSubmittedEventArgs : EventArgs
    {
        public string PurchaseAmount { get; private set; }

        public PurchaseAmountSubmittedEventArgs(string purchaseAmount)
        {
            PurchaseAmount = purchaseAmount;
        }
    }
}
