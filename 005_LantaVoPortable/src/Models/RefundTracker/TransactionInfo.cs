/*
 * Describes one refund transaction as an immutable record of server fields, plus a few
 * JSON-ignored properties derived for display. The assignability check combines this record's
 * DocId, TravelDocumentNumber and IsAvailableToRefund with the shared flags and assigned-id list
 * in RefundTrackerSingleton. Its answer therefore changes whenever that shared state changes, even
 * though the record itself does not.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;
using LantaVo.Portable.RefundTracker.Services.DataModel;
using LantaVo.Portable.Services.Invoice;
using LantaVo.Portable.Utilities;

namespace LantaVo.Portable.Models.RefundTracker
{
    public record TransactionInfo(
        string DocId,
        decimal RefundAmount,
        string RefundCurrency,
        decimal PurchaseAmount,
        string PurchaseCurrency,
        string ShopName,
        string TransactionStatusEnum,
        string TransactionStatus,
        string PurchaseDate,
        bool LatePrintingEligibility,
        bool AddToAppleWalletEligibility,
        string CreatedDateTimeStamp,
        string DocIdentifierDelimitedCode,     
        string ShopAddress,
        string ShopAddress2,
        string TransactionStatusDescription,   
        string PaymentStatus,
        string NonCashDescription,
        string TravelDocumentNumber,
        IEnumerable<string> PermittedPaymentTargets,
        bool? IsAvailableToRefund
    )
    {
        [JsonIgnore]
        public string ShopAddressCombinded
        {
            get
            {
                // Null parts concatenate as empty, so a missing second line gives, for example,
                // "Main St 1, " with a trailing separator.
                return ShopAddress + ", " + ShopAddress2;
            }
        }

        [JsonIgnore]
        public bool IsFirstTimeLoaded { get; set; }

        [JsonIgnore]
        public RefundTransactionStatus TxnStatus
        {
            // Recomputed on each read from the status string through the
            // GetTransactionStatusEnumValue extension.
            get { return TransactionStatusEnum.GetTransactionStatusEnumValue(); }
        }

        [JsonIgnore]
        public bool IsPaymentMethodAssignable
        {
            get
            {
                var verifiedFlow = RefundTrackerSingleton.Instance.VerifiedFlowEnabled;
                var travelDocNotNull = RefundTrackerSingleton.Instance.TravelDocNotNullEnabled;
                var assigned = !RefundTrackerSingleton.Instance.TransactionsAssigned.Contains(DocId);
                var hasTravelDocNumber = !string.IsNullOrEmpty(TravelDocumentNumber);

                // The result is false when the verified flow is off or DocId is already in the
                // assigned list; "assigned" holds true when the id is absent.
                if (!verifiedFlow || !assigned)
                    return false;

                // A null IsAvailableToRefund counts as false. For example, with the flow on, the
                // id unassigned, availability true and an empty document number, the result is
                // true only while the travel-doc flag is off.
                return travelDocNotNull
                    ? (IsAvailableToRefund == true && hasTravelDocNumber)
                    : (IsAvailableToRefund == true);
            }
        }

        public List<RequestedTffInvoice> RequestedTaxFreeFormInvoices { get; set; }
    }
}
