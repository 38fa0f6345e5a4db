/*
 * Maps JSON response text onto refund models. A list of group DTOs becomes new
 * GroupedRefundDocuments holding the summary fields of each document. A single detail DTO is
 * copied onto an existing RefundDocument to fill in its remaining fields. A static helper turns
 * status strings into RefundTransactionStatus values.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.RefundTracker.Services.DataModel;

namespace LantaVo.Portable.RefundTracker.Services
{
    public class TripResponseParser : ITripResponseParser
    {
        public IList<GroupedRefundDocuments> ParseListGroupedRefundDocumentsDto(string responseContent)
        {
            // If the content deserializes to null, the Select below throws an
            // ArgumentNullException.
            var listOfGroupedREfundDocumentsDto = JsonConvert.DeserializeObject<List<GroupedRefundDocumentsDto>>(responseContent);

            var module = listOfGroupedREfundDocumentsDto.Select(t => new GroupedRefundDocuments
            {
                CurrencyName = t.currencyName,
                CurrencyTotal = Convert.ToDecimal(t.currencyTotal),
                RefundDocuments = t.transactions.Select(d => new RefundDocument
                {
                    DocId = d.docId,
                    PurchaseAmount = d.purchaseAmount,
                    PurchaseCurrency = d.purchaseCurrency,
                    RefundAmount = d.refundAmount,
                    RefundCurrency = d.refundCurrency,
                    ShopName = d.shopName,
                    TransactionStatus = d.transactionStatus,
                    TransactionStatusEnum = d.transactionStatusEnum,
                }).ToList()
            }).ToList();

            return module;
        }

        public void UpdateRefundDocumentDetailWithResponseDto(string responseContent, RefundDocument refundDocument)
        {
            // The passed document is changed in place. Any list that holds the same object sees
            // the new values without a new save, and DocId is overwritten too, so later lookups by
            // id use the response's id.
            var dtoDetail = JsonConvert.DeserializeObject<RefundDocumentDetailDto>(responseContent);
            refundDocument.DocId = dtoDetail.docId;
            refundDocument.PurchaseAmount = dtoDetail.purchaseAmount;
            refundDocument.PurchaseCurrency = dtoDetail.purchaseCurrency;
            refundDocument.RefundAmount = dtoDetail.refundAmount;
            refundDocument.RefundCurrency = dtoDetail.refundCurrency;
            refundDocument.ShopName = dtoDetail.shopName;
            refundDocument.TransactionStatus = dtoDetail.transactionStatus;
            refundDocument.TransactionStatusEnum = dtoDetail.transactionStatusEnum;
            refundDocument.DateOfPurchase = dtoDetail.dateOfPurchase;
            refundDocument.DocIdentifierDelimitedCode = dtoDetail.docIdentifierDelimitedCode;
            refundDocument.NonCashDescription = dtoDetail.nonCashDescription;
            refundDocument.PaymentStatus = dtoDetail.paymentStatus;
            refundDocument.ShopAddress = dtoDetail.shopAddress;
            refundDocument.ShopAddress2 = dtoDetail.shopAddress2;
            refundDocument.TransactionStatusDescription = dtoDetail.transactionStatusDescription;
            refundDocument.TripUrl = dtoDetail.tripUrl;
        }

        /// <summary>
        /// The match is exact and case-sensitive. Null, "completed" in lowercase or any string that
        /// is not listed falls to the discard arm and gives Unknown.
        /// </summary>
        internal static RefundTransactionStatus GetTransactionStatusEnumValue(string value)
        {
            return value switch
            {
                "VOIDED" => RefundTransactionStatus.Voided,
                "REJECTED_BY_CUSTOMS" => RefundTransactionStatus.RejectedByCustoms,
                "PAYMENT_REJECTED" => RefundTransactionStatus.PaymentRejected,
                "PAYMENT_STOPPED" => RefundTransactionStatus.PaymentStopped,
                "PAYMENT_REVERSED" => RefundTransactionStatus.PaymentReversed,
                "STAMP_NEEDED" => RefundTransactionStatus.StampNeeded,
                "REFUND_PENDING" => RefundTransactionStatus.RefundPending,
                "COMPLETED" => RefundTransactionStatus.Completed,
                "EXPIRED" => RefundTransactionStatus.Expired,
                "FORM_RECEIVED" => RefundTransactionStatus.FormReceived,
                _ => RefundTransactionStatus.Unknown,
            };
        }
    }
}
