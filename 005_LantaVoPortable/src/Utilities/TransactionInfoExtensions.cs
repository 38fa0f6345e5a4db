/*
 * Converts refund-tracker transaction data to and from TransactionInfo: TransactionResponse and
 * RefundDocument each map through the same 21-argument TransactionInfo constructor, and
 * ToRefundDocument maps back through RefundDocument's property setters. Each method copies fields
 * one to one, with no checks or defaults.
 */
using LantaVo.Portable.Models.RefundTracker;

namespace LantaVo.Portable.Utilities;

public static class TransactionInfoExtensions
{
    public static TransactionInfo ToTransactionInfo(this TransactionResponse transactionResponse)
    {
        // Arguments are positional, so their order must match the constructor's parameter order
        // exactly; swapping two neighbours of the same type, such as ShopAddress and ShopAddress2,
        // still compiles but mixes up the fields. A null field in the response stays null in the
        // result.
        return new
            (
                transactionResponse.DocId,
                transactionResponse.RefundAmount,
                transactionResponse.RefundCurrency,
                transactionResponse.PurchaseAmount,
                transactionResponse.PurchaseCurrency,
                transactionResponse.ShopName,
                transactionResponse.TransactionStatusEnum,
                transactionResponse.TransactionStatus,
                transactionResponse.PurchaseDate,
                transactionResponse.LatePrintingEligibility,
                transactionResponse.AddToAppleWalletEligibility,
                transactionResponse.CreatedDateTimeStamp,
                transactionResponse.DocIdentifierDelimitedCode,
                transactionResponse.ShopAddress,
                transactionResponse.ShopAddress2,
                transactionResponse.TransactionStatusDescription,
                transactionResponse.PaymentStatus,
                transactionResponse.NonCashDescription,
                transactionResponse.TravelDocumentNumber,
                transactionResponse.PermittedPaymentTargets,
                transactionResponse.IsAvailableToRefund
            );
    }

    /// <summary>
    /// Uses the same order as the TransactionResponse overload; the one difference is
    /// NonCashDescription, which is turned into text with ToString, with ?. keeping a null as null.
    /// </summary>
    public static TransactionInfo ToTransactionInfo(this RefundDocument transactionResponse)
    {
        // PermittedPaymentTargets is passed on with no conversion here, while ToRefundDocument
        // below converts it with ToList.
        return new
            (
                transactionResponse.DocId,
                transactionResponse.RefundAmount,
                transactionResponse.RefundCurrency,
                transactionResponse.PurchaseAmount,
                transactionResponse.PurchaseCurrency,
                transactionResponse.ShopName,
                transactionResponse.TransactionStatusEnum,
                transactionResponse.TransactionStatus,
                transactionResponse.PurchaseDate,
                transactionResponse.LatePrintingEligibility,
                transactionResponse.AddToAppleWalletEligibility,
                transactionResponse.CreatedDateTimeStamp,
                transactionResponse.DocIdentifierDelimitedCode,
                transactionResponse.ShopAddress,
                transactionResponse.ShopAddress2,
                transactionResponse.TransactionStatusDescription,
                transactionResponse.PaymentStatus,
                transactionResponse.NonCashDescription?.ToString(),
                transactionResponse.TravelDocumentNumber,
                transactionResponse.PermittedPaymentTargets,
                transactionResponse.IsAvailableToRefund
            );
    }

    /// <summary>
    /// The reverse of ToTransactionInfo(RefundDocument), for the screens that take a RefundDocument.
    /// </summary>
    public static RefundDocument ToRefundDocument(this TransactionInfo transaction)
    {
        // Only these 21 properties are set; any other RefundDocument member keeps what
        // construction gave it. PermittedPaymentTargets goes through ToList, with ?. keeping a
        // null as null, so a round trip through ToRefundDocument and then ToTransactionInfo
        // carries the same 21 values across, apart from that conversion and the ToString on
        // NonCashDescription.
        return new RefundDocument
        {
            DocId = transaction.DocId,
            RefundAmount = transaction.RefundAmount,
            RefundCurrency = transaction.RefundCurrency,
            PurchaseAmount = transaction.PurchaseAmount,
            PurchaseCurrency = transaction.PurchaseCurrency,
            ShopName = transaction.ShopName,
            TransactionStatusEnum = transaction.TransactionStatusEnum,
            TransactionStatus = transaction.TransactionStatus,
            PurchaseDate = transaction.PurchaseDate,
            LatePrintingEligibility = transaction.LatePrintingEligibility,
            AddToAppleWalletEligibility = transaction.AddToAppleWalletEligibility,
            CreatedDateTimeStamp = transaction.CreatedDateTimeStamp,
            DocIdentifierDelimitedCode = transaction.DocIdentifierDelimitedCode,
            ShopAddress = transaction.ShopAddress,
            ShopAddress2 = transaction.ShopAddress2,
            TransactionStatusDescription = transaction.TransactionStatusDescription,
            PaymentStatus = transaction.PaymentStatus,
            NonCashDescription = transaction.NonCashDescription,
            TravelDocumentNumber = transaction.TravelDocumentNumber,
            PermittedPaymentTargets = transaction.PermittedPaymentTargets?.ToList(),
            IsAvailableToRefund = transaction.IsAvailableToRefund
        };
    }
}
