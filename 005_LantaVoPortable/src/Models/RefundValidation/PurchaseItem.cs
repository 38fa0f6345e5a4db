/*
 * Holds one purchased line's amounts, its receipt number and date, and an eligibility flag set by
 * CasTransactions.
 */
using System;

namespace LantaVo.Portable.Models.RefundValidation
{
    public class PurchaseItem
    {
        public int PurchaseItemId { get; set; }

        public double GrossAmount { get; set; }

        public double EditedExportAmount { get; set; }

        public double VatRate { get; set; }

        private double exportGrossAmount;
        /// <summary>
        /// Setting ExportGrossAmount also overwrites EditedExportAmount. An edit survives only if
        /// EditedExportAmount is assigned afterwards; the reverse order discards it.
        /// </summary>
        public double ExportGrossAmount
        {
            get
            {
                return exportGrossAmount;
            }
            set
            {
                EditedExportAmount = value;
                exportGrossAmount = value;
            }
        }

        public string ReceiptNumber { get; set; }

        public DateTime? ReceiptDateLocal { get; set; }

        public bool IsElegible { get; set; }
    }
}
