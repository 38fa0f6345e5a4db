/*
 * Holds a fixed in-memory list of refund documents with shop names, amounts, currencies and status
 * texts, usable wherever a List<RefundDocument> is expected without a server or cache.
 */
using System.Collections.Generic;
using LantaVo.Portable.Models.RefundTracker;

namespace LantaVo.Portable.RefundTracker.Services.TestData
{
    public class RefundDocumentsStaticData
    {
        /// <summary>
        /// A public static mutable field, so every user shares one list and sees changes made by
        /// any other. The last four entries repeat the first four field for field, giving eight
        /// items but only four distinct DocId values; TransactionsComparer, which compares DocId
        /// alone, treats each repeat as equal to its first copy, so TransactionsRepository.Add
        /// would keep only four.
        /// </summary>
        public static List<RefundDocument> RefundDocumentsTestData = new List<RefundDocument>
        {
            new RefundDocument
            {
                // Each status text is paired with the same TransactionStatusEnum string in every
                // entry, from "Customs stamp needed" with "1" to "Refund Failed" with "4".
                // Purchases are in EUR while refunds are in GBP, so a refund cannot be read as a
                // share of its purchase without a rate.
                DocId = "99368084186239664397",
                PurchaseAmount = 1000.00m,
                PurchaseCurrency = "EUR",
                RefundAmount = 240.00m,
                RefundCurrency = "GBP",
                ShopName = "Northwind Apparel",
                TransactionStatus = "Customs stamp needed",
                TransactionStatusEnum = "1"
            },
            new RefundDocument
            {
                DocId = "99420986277701273212",
                PurchaseAmount = 1000.00m,
                PurchaseCurrency = "EUR",
                RefundAmount = 120.00m,
                RefundCurrency = "GBP",
                ShopName = "Contoso Electronics",
                TransactionStatus = "Tax Free From received",
                TransactionStatusEnum = "2"
            },
            new RefundDocument
            {
                DocId = "994209256277701273212",
                PurchaseAmount = 1000.00m,
                PurchaseCurrency = "EUR",
                RefundAmount = 120.00m,
                RefundCurrency = "GBP",
                ShopName = "Fabrikam Leather",
                TransactionStatus = "Refunded",
                TransactionStatusEnum = "3"
            },
            new RefundDocument
            {
                DocId = "99936238395214597749",
                PurchaseAmount = 1000.00m,
                PurchaseCurrency = "EUR",
                RefundAmount = 40.00m,
                RefundCurrency = "GBP",
                ShopName = "Tailspin Outfitters",
                TransactionStatus = "Refund Failed",
                TransactionStatusEnum = "4"
            },
            new RefundDocument
            {
                DocId = "99368084186239664397",
                PurchaseAmount = 1000.00m,
                PurchaseCurrency = "EUR",
                RefundAmount = 240.00m,
                RefundCurrency = "GBP",
                ShopName = "Northwind Apparel",
                TransactionStatus = "Customs stamp needed",
                TransactionStatusEnum = "1"
            },
            new RefundDocument
            {
                DocId = "99420986277701273212",
                PurchaseAmount = 1000.00m,
                PurchaseCurrency = "EUR",
                RefundAmount = 120.00m,
                RefundCurrency = "GBP",
                ShopName = "Contoso Electronics",
                TransactionStatus = "Tax Free From received",
                TransactionStatusEnum = "2"
            },
            new RefundDocument
            {
                DocId = "994209256277701273212",
                PurchaseAmount = 1000.00m,
                PurchaseCurrency = "EUR",
                RefundAmount = 120.00m,
                RefundCurrency = "GBP",
                ShopName = "Fabrikam Leather",
                TransactionStatus = "Refunded",
                TransactionStatusEnum = "3"
            },
            new RefundDocument
            {
                DocId = "99936238395214597749",
                PurchaseAmount = 1000.00m,
                PurchaseCurrency = "EUR",
                RefundAmount = 40.00m,
                RefundCurrency = "GBP",
                ShopName = "Tailspin Outfitters",
                TransactionStatus = "Refund Failed",
                TransactionStatusEnum = "4",
            }
        };
    }
}
