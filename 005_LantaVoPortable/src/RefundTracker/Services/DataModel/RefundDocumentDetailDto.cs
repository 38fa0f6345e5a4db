/*
 * Plain data shapes for refund documents as received from the server. Property names are lowercase
 * so they match the JSON keys directly, and dates and statuses stay as raw strings.
 */
using System.Collections.Generic;

namespace LantaVo.Portable.RefundTracker.Services.DataModel
{
	public class RefundDocumentDetailDto
	{
		public string docId { get; set; }
		public string docIdentifierDelimitedCode { get; set; }
		public string tripUrl { get; set; }
		public decimal refundAmount { get; set; }
		public string refundCurrency { get; set; }
		public decimal purchaseAmount { get; set; }
		public string purchaseCurrency { get; set; }
		public string shopName { get; set; }
		public string dateOfPurchase { get; set; }
		public string shopAddress { get; set; }
		public string shopAddress2 { get; set; }
		public string transactionStatusEnum { get; set; }
		public string transactionStatus { get; set; }
		public string transactionStatusDescription { get; set; }
		public string paymentStatus { get; set; }
		public string nonCashDescription { get; set; }
	}

	/// <summary>
	/// A shorter document shape without trip, shop address or payment fields, used as the item type
	/// of a currency group.
	/// </summary>
	public class RefundDocumentDto
	{
		public string docId { get; set; }
		public decimal refundAmount { get; set; }
		public string refundCurrency { get; set; }
		public decimal purchaseAmount { get; set; }
		public string purchaseCurrency { get; set; }
		public string shopName { get; set; }
		public string transactionStatusEnum { get; set; }
		public string transactionStatus { get; set; }
	}

	/// <summary>
	/// Groups documents by currency with a total; currencyTotal is a float, while each document's
	/// amounts are decimal.
	/// </summary>
	public class GroupedRefundDocumentsDto
	{
		public string currencyName { get; set; }
		public float currencyTotal { get; set; }
		public List<RefundDocumentDto> transactions { get; set; }
	}
}
