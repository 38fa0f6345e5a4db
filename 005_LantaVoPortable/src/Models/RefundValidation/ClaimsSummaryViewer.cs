/*
 * Data-only classes with no behaviour. The root ClaimsSummaryViewerDto aggregates many small
 * labelled fields, and most of them share one shape: a display text, its _En counterpart and a
 * Value. Nested classes add arrays of transaction rows and of Cra entries. Nothing here fills,
 * validates or formats these values, so every rule about their content lies with the code that
 * populates them.
 */
namespace LantaVo.Portable.Models.RefundValidation
{
    /// <summary>
    /// Text on the root comes in pairs, a plain property and an _En property. Nothing keeps the two
    /// in step, so both must be assigned together by whoever builds the object.
    /// </summary>
    public class ClaimsSummaryViewerDto
    {
        /// <summary>
        /// Culture is a free-form string; no format or value is enforced here.
        /// </summary>
        public string Culture { get; set; }
        public ClaimsSummaryViewerDtoCustomsStatus CustomsStatus { get; set; }
        public string RefundDetailsHeader { get; set; }
        public string RefundDetailsHeader_En { get; set; }
        public ClaimsSummaryViewerDtoRefundAmount RefundAmount { get; set; }
        public ClaimsSummaryViewerDtoDTRORefundAmount DTRORefundAmount { get; set; }
        public ClaimsSummaryViewerDtoGstToRecover GstToRecover { get; set; }
        public ClaimsSummaryViewerDtoPaymentType PaymentType { get; set; }
        /// <summary>
        /// Unlike its neighbours, this field has header and static text pairs but no Value.
        /// </summary>
        public ClaimsSummaryViewerDtoDownTownRefund DownTownRefund { get; set; }
        public ClaimsSummaryViewerDtoMaskedCreditCardNumber MaskedCreditCardNumber { get; set; }
        public ClaimsSummaryViewerDtoTouristName TouristName { get; set; }
        public ClaimsSummaryViewerDtoPassportNumber PassportNumber { get; set; }
        /// <summary>
        /// NationalityCode is a bare string with no display label, unlike the surrounding fields.
        /// </summary>
        public string NationalityCode { get; set; }
        public ClaimsSummaryViewerDtoIsDowntownInitiated IsDowntownInitiated { get; set; }
        public string StaticText { get; set; }
        public string StaticText_En { get; set; }
        /// <summary>
        /// Transactions and Cras are the two properties that carry arrays of entries rather than a
        /// single labelled value.
        /// </summary>
        public ClaimsSummaryViewerDtoTransactions Transactions { get; set; }
        public ClaimsSummaryViewerDtoCras Cras { get; set; }
        public ClaimsSummaryViewerDtoValidationDate ValidationDate { get; set; }
        public ClaimsSummaryViewerDtoExitPoint ExitPoint { get; set; }
        public ClaimsSummaryViewerDtoTerminal Terminal { get; set; }
    }

    /// <summary>
    /// This is the common leaf shape used by most fields: a label, its English label and a string
    /// Value.
    /// </summary>
    public class ClaimsSummaryViewerDtoCustomsStatus
    {
        public string DisplayText { get; set; }
        public string DisplayText_En { get; set; }
        public string Value { get; set; }
    }

    public class ClaimsSummaryViewerDtoRefundAmount
    {
        public string DisplayText { get; set; }
        public string DisplayText_En { get; set; }
        public string Value { get; set; }
    }

    public class ClaimsSummaryViewerDtoDTRORefundAmount
    {
        public string DisplayText { get; set; }
        public string DisplayText_En { get; set; }
        public string Value { get; set; }
    }

    public class ClaimsSummaryViewerDtoGstToRecover
    {
        public string DisplayText { get; set; }
        public string DisplayText_En { get; set; }
        public string Value { get; set; }
    }

    public class ClaimsSummaryViewerDtoPaymentType
    {
        public string DisplayText { get; set; }
        public string DisplayText_En { get; set; }
        public string Value { get; set; }
    }

    public class ClaimsSummaryViewerDtoDownTownRefund
    {
        public string HeaderText { get; set; }
        public string HeaderText_En { get; set; }
        public string StaticText { get; set; }
        public string StaticText_En { get; set; }
    }

    public class ClaimsSummaryViewerDtoMaskedCreditCardNumber
    {
        public string DisplayText { get; set; }
        public string DisplayText_En { get; set; }
        public string Value { get; set; }
    }

    public class ClaimsSummaryViewerDtoTouristName
    {
        public string DisplayText { get; set; }
        public string DisplayText_En { get; set; }
        public string Value { get; set; }
    }

    public class ClaimsSummaryViewerDtoPassportNumber
    {
        public string DisplayText { get; set; }
        public string DisplayText_En { get; set; }
        public string Value { get; set; }
    }

    public class ClaimsSummaryViewerDtoIsDowntownInitiated
    {
        public string DisplayText { get; set; }
        public string DisplayText_En { get; set; }
        public string Value { get; set; }
    }

    /// <summary>
    /// The declaration texts and lines come in _En pairs; the property names are spelled as they
    /// stand, and any code that reads them by name depends on that spelling.
    /// </summary>
    public class ClaimsSummaryViewerDtoTransactions
    {
        public string DeclartionText { get; set; }
        public string DeclartionText_En { get; set; }
        public string DeclartionLine1 { get; set; }
        public string DeclartionLine1_En { get; set; }
        public string DeclartionLine2 { get; set; }
        public string DeclartionLine2_En { get; set; }
        /// <summary>
        /// Holds every transaction row despite its singular name. A null array and an empty array
        /// are not distinguished here.
        /// </summary>
        public ClaimsSummaryViewerDtoTransactionsTransaction[] Transaction { get; set; }
    }

    /// <summary>
    /// One row per transaction, with five labelled fields plus RefundAgency as a bare string.
    /// </summary>
    public class ClaimsSummaryViewerDtoTransactionsTransaction
    {
        public ClaimsSummaryViewerDtoTransactionsTransactionDate Date { get; set; }
        public ClaimsSummaryViewerDtoTransactionsTransactionRetailer Retailer { get; set; }
        public ClaimsSummaryViewerDtoTransactionsTransactionPurchaseAmount PurchaseAmount { get; set; }
        public ClaimsSummaryViewerDtoTransactionsTransactionGstRefundedAmount GstRefundedAmount { get; set; }
        public ClaimsSummaryViewerDtoTransactionsTransactionCraIr CraIr { get; set; }
        public ClaimsSummaryViewerDtoTransactionsTransactionRefNo RefNo { get; set; }
        public string RefundAgency { get; set; }
    }

    public class ClaimsSummaryViewerDtoTransactionsTransactionDate
    {
        public string DisplayText { get; set; }
        public string DisplayText_En { get; set; }
        public string Value { get; set; }
    }

    public class ClaimsSummaryViewerDtoTransactionsTransactionRetailer
    {
        public string DisplayText { get; set; }
        public string DisplayText_En { get; set; }
        public string Value { get; set; }
    }

    public class ClaimsSummaryViewerDtoTransactionsTransactionPurchaseAmount
    {
        public string DisplayText { get; set; }
        public string DisplayText_En { get; set; }
        /// <summary>
        /// Value is float, while CasTransaction amounts are double. Converting 1234567.89 to float
        /// gives 1234567.875, because floats near that size step by 0.125, so large amounts lose
        /// cents.
        /// </summary>
        public float Value { get; set; }
    }

    public class ClaimsSummaryViewerDtoTransactionsTransactionGstRefundedAmount
    {
        public string DisplayText { get; set; }
        public string DisplayText_En { get; set; }
        /// <summary>
        /// This field is also a float, so the same precision loss applies to refunded amounts.
        /// </summary>
        public float Value { get; set; }
    }

    public class ClaimsSummaryViewerDtoTransactionsTransactionCraIr
    {
        public string DisplayText { get; set; }
        public string DisplayText_En { get; set; }
        /// <summary>
        /// Value is an int here, not a string as in most leaves, so it carries no leading zeros or
        /// letters.
        /// </summary>
        public int Value { get; set; }
    }

    public class ClaimsSummaryViewerDtoTransactionsTransactionRefNo
    {
        public string DisplayText { get; set; }
        public string DisplayText_En { get; set; }
        public string Value { get; set; }
    }

    /// <summary>
    /// Pairs a static text and its English version with the array of Cra entries.
    /// </summary>
    public class ClaimsSummaryViewerDtoCras
    {
        public string StaticText { get; set; }
        public string StaticText_En { get; set; }
        public ClaimsSummaryViewerDtoCrasCra[] Cra { get; set; }
    }

    /// <summary>
    /// Each entry combines an int Id field with a string contact details field, each with its own
    /// labels.
    /// </summary>
    public class ClaimsSummaryViewerDtoCrasCra
    {
        public ClaimsSummaryViewerDtoCrasCraID Id { get; set; }
        public ClaimsSummaryViewerDtoCrasCraContactDetails ContactDetails { get; set; }
    }

    public class ClaimsSummaryViewerDtoCrasCraID
    {
        public string DisplayText { get; set; }
        public string DisplayText_En { get; set; }
        public int Value { get; set; }
    }

    public class ClaimsSummaryViewerDtoCrasCraContactDetails
    {
        public string DisplayText { get; set; }
        public string DisplayText_En { get; set; }
        public string Value { get; set; }
    }

    /// <summary>
    /// The date Value is a string, so any date formatting is done before the value is stored here.
    /// </summary>
    public class ClaimsSummaryViewerDtoValidationDate
    {
        public string DisplayText { get; set; }
        public string DisplayText_En { get; set; }
        public string Value { get; set; }
    }

    public class ClaimsSummaryViewerDtoExitPoint
    {
        public string DisplayText { get; set; }
        public string DisplayText_En { get; set; }
        public string Value { get; set; }
    }

    /// <summary>
    /// Terminal follows the common leaf shape; its Value is a plain string.
    /// </summary>
    public class ClaimsSummaryViewerDtoTerminal
    {
        public string DisplayText { get; set; }
        public string DisplayText_En { get; set; }
        public string Value { get; set; }
    }
}
