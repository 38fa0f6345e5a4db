/*
 * Builds a stamp-transactions request: a list of transactions, each with an action type and
 * optional per-item overrides of export gross amount and receipt number. Alongside the list go
 * optional traveller details and refund information: the refund method, a masked and an encrypted
 * card value, and an Alipay reference id. No JsonProperty attributes are set here, so the JSON
 * names depend on the serializer's settings. The traveller and passport dates are plain DateTime
 * values, so unset ones stay at DateTime.MinValue.
 */
using System.Collections.Generic;

namespace LantaVo.Portable.Models.RefundValidation
{
    public class CasStampTransactionsRequestDto
    {
        public List<StampTransaction> StampTransactions { get; set; }

        public TravelerInfo TravellerOverride { get; set; }

        public RefundInfo RefundInfo { get; set; }
    }

    public class RefundInfo
    {
        public RefundMethodsTypes RefundMethod { get; set; }
        public string MaskedCreditCardNumber { get; set; }
        public string EncryptedCreditCardPan { get; set; }
        public string AlipayReferenceId { get; set; }
    }

    public class TravelerInfo
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public System.DateTime DateOfBirth { get; set; }
        public string PassportNumber { get; set; }
        public System.DateTime PassportExpirationDate { get; set; }
        public string TravelerIcaoCountryCode { get; set; }
    }

    public class StampTransaction
    {
        public string TransactionId { get; set; }

        public StampActionTypes ActionType { get; set; }

        public List<PurchaseItemOverride> PurchaseItemOverrides { get; set; }
    }

    public class PurchaseItemOverride
    {
        public int PurchaseItemId { get; set; }

        public double ExportGrossAmount { get; set; }

        public string ReceiptNumber { get; set; }
    }
}
