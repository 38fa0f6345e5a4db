/*
 * Client copy of one tax-refund document: amounts and currencies, shop, status strings, dates and
 * eligibility flags, most of them read and written by Newtonsoft.Json. The [JsonIgnore] members
 * stay out of that JSON. Some are in-memory flags. Others are derived on each read from the stored
 * fields, for display, for status lookup and for a pass serial number.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using LantaVo.Portable.RefundTracker.Services.DataModel;
using LantaVo.Portable.Utilities;

namespace LantaVo.Portable.Models.RefundTracker
{
    public class RefundDocument
    {
        public string DocId
        {
            get;
            set;
        }

        public decimal RefundAmount
        {
            get;
            set;
        }

        public string RefundCurrency
        {
            get;
            set;
        }

        public decimal PurchaseAmount
        {
            get;
            set;
        }

        public string PurchaseCurrency
        {
            get;
            set;
        }

        public string ShopName
        {
            get;
            set;
        }

        public string ShopAddress2
        {
            get;
            set;
        }

        public string TransactionStatusEnum
        {
            get;
            set;
        }

        public string TransactionStatus
        {
            get;
            set;
        }

        public string TransactionStatusDescription
        {
            get;
            set;
        }

        public string DocIdentifierDelimitedCode
        {
            get;
            set;
        }

        public string TripUrl
        {
            get;
            set;
        }

        public string DateOfPurchase
        {
            get;
            set;
        }

        public string ShopAddress
        {
            get;
            set;
        }

        public string PaymentStatus
        {
            get;
            set;
        }

        public object NonCashDescription
        {
            get;
            set;
        }

        public string PurchaseDate { get; set; }

        public bool LatePrintingEligibility { get; set; }

        public bool AddToAppleWalletEligibility { get; set; }

        public string CreatedDateTimeStamp { get; set; }

        public string TravelDocumentNumber { get; set; }

        public List<string> PermittedPaymentTargets { get; set; }

        public bool? IsAvailableToRefund { get; set; }

        /// <summary>
        /// Joined with a comma and a space, so an empty or null ShopAddress2 still leaves the
        /// trailing ", ", e.g. "Main St 1, ".
        /// </summary>
        [JsonIgnore]
        public string ShopAddressCombinded => $"{ShopAddress}, {ShopAddress2}";

        /// <summary>
        /// NonCashDescription is an object, so its ToString() result is tested. When that is null
        /// or blank, two lines are built, e.g. "Approved\nPaid". Otherwise a third line is added,
        /// e.g. "Approved\nPaid\nCard".
        /// </summary>
        [JsonIgnore]
        public string CombinedDescriptions =>
            (string.IsNullOrWhiteSpace(NonCashDescription?.ToString())) ?
                $"{TransactionStatusDescription}\n" +
                $"{PaymentStatus}" :
                $"{TransactionStatusDescription}\n" +
                $"{PaymentStatus}\n" +
                $"{NonCashDescription}";

        /// <summary>
        /// Kept out of JSON, so it only lives in memory and starts as false after deserialization.
        /// </summary>
        [JsonIgnore]
        public bool IsFirstTimeLoaded
        {
            get;
            set;
        }

        [JsonIgnore]
        public bool IsTravellerLinked
        {
            get;
            set;
        }

        /// <summary>
        /// Recomputed from the TransactionStatusEnum string on every read through the
        /// GetTransactionStatusEnumValue extension.
        /// </summary>
        [JsonIgnore]
        public RefundTransactionStatus TxnStatus => TransactionStatusEnum.GetTransactionStatusEnumValue();

        /// <summary>
        /// DocId, PurchaseAmount and "en" are joined with hyphens. The decimal is formatted with
        /// the current culture and keeps its scale, so DocId "A1" with 12.50 gives "A1-12.50-en"
        /// under an English culture.
        /// </summary>
        [JsonIgnore]
        public string PassSerialNumber => string.Join("-", new object[] { DocId, PurchaseAmount, "en" });
    }
}
