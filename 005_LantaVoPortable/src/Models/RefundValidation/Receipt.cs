/*
 * Groups the purchase items that share a receipt number and derives the receipt's date, totals and
 * eligibility from them. PurchaseItems must be non-null before any derived property is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LantaVo.Portable.Models.RefundValidation
{
    public class Receipt
    {
        public string ReceiptNumber { get; set; }

        public IList<PurchaseItem> PurchaseItems { get; set; }

        /// <summary>
        /// Takes the first item's date, or null when the list is empty.
        /// </summary>
        public DateTime? ReceiptDateLocal => PurchaseItems.Select(r => r.ReceiptDateLocal).FirstOrDefault();

        /// <summary>
        /// Sums only the eligible items.
        /// </summary>
        public double? ExportGrossAmount => PurchaseItems.Where(r => r.IsElegible).Sum(r => r.ExportGrossAmount);

        private double? _editedExportAmount;
        /// <summary>
        /// The first read caches the sum of the items' edited amounts. Later changes to the items
        /// are not reflected until null is assigned, which forces a fresh sum on the next read.
        /// </summary>
        public double? EditedExportAmount
        {
            get
            {
                if (!_editedExportAmount.HasValue)
                {
                    _editedExportAmount = PurchaseItems.Sum(r => r.EditedExportAmount);
                }

                return _editedExportAmount;
            }
            set
            {
                _editedExportAmount = value;
            }
        }

        public double UnelegibleAmount => PurchaseItems.Sum(r => r.GrossAmount);

        /// <summary>
        /// All() is true for an empty list, so a receipt without items counts as eligible.
        /// </summary>
        public bool IsElegible => PurchaseItems.All(r => r.IsElegible);
    }
}
