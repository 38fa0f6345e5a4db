/*
 * Holds one transaction's shop, amount and refund data, and derives receipt-level eligibility and
 * totals from its purchase items. Assigning PurchaseItems groups the items by ReceiptNumber into
 * Receipts. The eligibility and amount properties read only from those Receipts or from the items,
 * so the items must be assigned before those properties are read.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LantaVo.Portable.Models.RefundValidation
{
    public class CasTransaction
    {
        public string TransactionId { get; set; }

        public string DocIdentifierNumericCode { get; set; }

        public DateTime? IssuingDateLocal { get; set; }

        public int ShopId { get; set; }

        public string ShopVatRegistrationNumber { get; set; }

        public string ShopName1 { get; set; }

        public string ShopName2 { get; set; }

        public int ShopCountryIsoNumber { get; set; }

        public string ShopZipCode { get; set; }

        public string ShopCity { get; set; }

        public string ShopStreetAddress1 { get; set; }

        public string ShopStreetAddress2 { get; set; }

        public string ShopStreetAddress3 { get; set; }

        public string CurrencyIsoCode { get; set; }

        public double GrossAmount { get; set; }

        public string ShopInvoiceNumber { get; set; }

        private IList<PurchaseItem> purchaseItems;
        /// <summary>
        /// Receipts is rebuilt only when this property is assigned. Adding items to the assigned
        /// list or removing them later leaves Receipts stale, and assigning null makes GroupBy
        /// throw. Items with an equal ReceiptNumber, null included, share one Receipt.
        /// </summary>
        public IList<PurchaseItem> PurchaseItems
        {
            get
            {
                return purchaseItems;
            }
            set
            {
                purchaseItems = value;
                Receipts = PurchaseItems.GroupBy(r => r.ReceiptNumber).Select(r => new Receipt()
                {
                    ReceiptNumber = r.Key,
                    PurchaseItems = r.ToArray(),
                }).ToArray();
            }
        }

        public string RefundCurrencyIsoCode { get; set; }

        public double RefundAmount { get; set; }

        public string CraName { get; set; }

        public bool IsSelected { get; set; }

        public bool IsEarlyRefund { get; set; }

        /// <summary>
        /// True when at least one receipt has every item eligible, and false when there are no
        /// receipts.
        /// </summary>
        public bool IsEligible
        {
            get
            {
                return Receipts.Any(r => r.IsElegible);
            }
        }

        /// <summary>
        /// Adds up EditedExportAmount for fully eligible receipts only. Example: receipt A has
        /// eligible items edited to 10 and 5, and receipt B holds one ineligible item edited to 7;
        /// the result is 15.
        /// </summary>
        public double NetAmount
        {
            get
            {
                return Receipts.Where(r => r.IsElegible).Sum(r => r.EditedExportAmount ?? 0);
            }
        }

        /// <summary>
        /// When the transaction is eligible, this sums EditedExportAmount over all receipts,
        /// eligible or not, so the example above gives 22. Otherwise it falls back to the sum of
        /// the items' GrossAmount.
        /// </summary>
        public double ReceiptSum
        {
            get
            {
                return IsEligible
                    ? Receipts.Sum(r => r.EditedExportAmount) ?? 0
                    : PurchaseItems.Sum(r => r.GrossAmount);
            }
        }

        /// <summary>
        /// Can also be assigned directly, which replaces the grouping made by PurchaseItems without
        /// changing the items.
        /// </summary>
        public IList<Receipt> Receipts { get; set; }
    }
}
