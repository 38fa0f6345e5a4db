/*
 * Holds one transaction's data for the refund tracker as a plain record with public settable
 * properties and no logic of its own. Amounts are kept as decimal, each next to a separate
 * currency string, while most dates stay as unparsed strings.
 */
using System;
using System.Collections.Generic;

namespace LantaVo.Portable.Models.RefundTracker;

/// <summary>
/// Being a record, two instances compare equal when every property value matches, and the record's
/// ToString prints all of them.
/// </summary>
public record TransactionResponse
{
    public bool AddToAppleWalletEligibility { get; set; }
    public string? BankChequeAddress { get; set; }
    /// <summary>
    /// This and the other string dates are stored exactly as given; nothing here parses or checks
    /// their format.
    /// </summary>
    public string? CreatedDateTimeStamp { get; set; }
    public string? CustomsReference { get; set; }

    public string? DepartureDate { get; set; }

    public string? DocId { get; set; }

    public string? DocIdentifierDelimitedCode { get; set; }
    public int EarlyRefundType { get; set; }

    public string? InvoiceNumber { get; set; }

    public string? IssuerVATRegistrationNumber { get; set; }

    public bool LatePrintingEligibility { get; set; }

    public string? MccRefunded { get; set; }

    public bool NcContactVerifiedEligibility { get; set; }

    public bool NcDocVerifiedEligibility { get; set; }

    public bool NcNonVerifiedEligibility { get; set; }

    public string? Ncid { get; set; }

    public string? NcidAssignmentStatus { get; set; }

    public string? NonCashDescription { get; set; }

    public decimal PayPaymentAmount { get; set; }

    public string? PayPaymentCurrency { get; set; }

    /// <summary>
    /// As a non-nullable DateTime this defaults to DateTime.MinValue when never assigned, so an
    /// unset value cannot be told apart from a real one by null.
    /// </summary>
    public DateTime PayPaymentIssuedDateTime { get; set; }

    public decimal PayPromotionAmount { get; set; }
    public string? PaymentSentenceCalculatedNcid { get; set; }
    public string? PaymentStatus { get; set; }

    public string? PaymentStatusEnum { get; set; }

    /// <summary>
    /// Record equality compares this list by reference, so two records whose lists hold the same
    /// strings are still unequal.
    /// </summary>
    public List<string>? PermittedPaymentTargets { get; set; }

    public string? PromotionCode { get; set; }

    public decimal PurchaseAmount { get; set; }

    public string? PurchaseCurrency { get; set; }

    public string? PurchaseDate { get; set; }

    public decimal RefundAmount { get; set; }

    public string? RefundCurrency { get; set; }

    public string? RefundNcid { get; set; }

    public string? SendersReference { get; set; }

    public int SerialNumber { get; set; }

    public string? ShopAddress { get; set; }

    public string? ShopAddress2 { get; set; }

    public int ShopCountryIsoCode { get; set; }

    public string? ShopName { get; set; }

    public long TfsTransactionId { get; set; }

    public string? TouristLastName { get; set; }

    public string? TouristNationalityICAOCode { get; set; }

    public int TransactionRow { get; set; }

    public string? TransactionStatus { get; set; }

    public string? TransactionStatusDescription { get; set; }

    public string? TransactionStatusEnum { get; set; }

    public string? TravelDocumentICAOCode { get; set; }

    public string? TravelDocumentNumber { get; set; }

    public string? TravelDocumentType { get; set; }

    public string? TripUrl { get; set; }

    public int TtsVersion { get; set; }

    public string? TtscardSchema { get; set; }

    public string? VerificationType { get; set; }
    /// <summary>
    /// Like the other bool flags, this reads false until something sets it.
    /// </summary>
    public bool IsAvailableToRefund { get; set; }
}
