// Stand-in for the LantaVo refund back office: works out each tax-free form's refund from the form and its country's rules.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Http;

namespace LantaVo.Stubs.Server
{
    public static class Refunds
    {
        /// <summary>
        /// The VAT held in the price (price * vat / (100 + vat)), less the operator's fee (a share of that VAT);
        /// nothing when the purchase is under the country's minimum.
        /// </summary>
        public static decimal RefundOf(JsonNode form)
        {
            var country = Store.FormCountry(form);
            var amount = Store.Dec(form, "amount");
            if (amount < Store.Dec(country, "minPurchase")) return 0m;
            var vat = Store.Dec(country, "vat");
            var vatInPrice = amount * vat / (100m + vat);
            return Math.Round(vatInPrice * (1m - Store.Dec(country, "feePct") / 100m), 2, MidpointRounding.AwayFromZero);
        }

        public static string Currency(JsonNode form) => Store.Str(Store.FormCountry(form), "currency");

        /// <summary>Finds a form by document id and checks the purchase amount: 404 when unknown, 409 when the amount differs.</summary>
        public static (JsonNode form, IResult error) Check(string docId, string purchaseAmount)
        {
            var form = Store.Form(docId?.Trim());
            if (form == null)
                return (null, Results.NotFound(Store.Error("DocumentNotFound", $"No tax-free form {docId}.")));
            var amount = Store.ParseAmount(purchaseAmount);
            if (amount == null || amount.Value != Store.Dec(form, "amount"))
                return (null, Results.Conflict(Store.Error("AmountDoesNotMatch", $"The purchase amount does not match form {docId}.")));
            return (form, null);
        }

        /// <summary>The refund document: the full detail of one form, as Mars v1 and the trip API send it.</summary>
        public static Dictionary<string, object> Document(JsonNode form, string language, HttpRequest request)
        {
            var merchant = Store.Merchant(Store.Str(form, "merchantId"));
            var country = Store.FormCountry(form);
            var status = Store.Str(form, "status");
            var refund = RefundOf(form);
            var currency = Currency(form);
            var docId = Store.Str(form, "docId");
            var statusText = Store.Text(language, "status", status);
            string description = statusText?[1]?.GetValue<string>() is string d
                ? string.Format(CultureInfo.InvariantCulture, d, status == "STAMP_NEEDED" ? Store.Str(country, "name") : Store.Str(merchant, "storeName"))
                : status;
            if (refund == 0m)
                description += " " + string.Format(CultureInfo.InvariantCulture, Store.Text(language, "belowMinimum").GetValue<string>(),
                    Store.Inv(Store.Dec(country, "minPurchase")), currency, Store.Str(country, "name"));
            var paymentStatus = status == "COMPLETED"
                ? string.Format(CultureInfo.InvariantCulture, Store.Text(language, "paid").GetValue<string>(), Store.Inv(refund), currency, Store.Str(form, "paidOn"))
                : Store.Text(language, "unpaid").GetValue<string>();
            return new Dictionary<string, object>
            {
                ["docId"] = docId,
                ["docIdentifierDelimitedCode"] = string.Join("-", Enumerable.Range(0, (docId.Length + 3) / 4).Select(i => docId.Substring(i * 4, Math.Min(4, docId.Length - i * 4)))),
                ["tripUrl"] = $"{request.Scheme}://{request.Host}/api/Cyronia/1.0/Trip/{docId}?purchaseAmount={Store.Inv(Store.Dec(form, "amount"))}",
                ["refundAmount"] = refund,
                ["refundCurrency"] = currency,
                ["purchaseAmount"] = Store.Dec(form, "amount"),
                ["purchaseCurrency"] = currency,
                ["shopName"] = Store.Str(merchant, "storeName"),
                ["dateOfPurchase"] = Store.Str(form, "date"),
                ["shopAddress"] = Store.Str(merchant, "street"),
                ["shopAddress2"] = $"{Store.Str(merchant, "postCode")} {Store.Str(merchant, "city")}",
                ["transactionStatusEnum"] = status,
                ["transactionStatus"] = statusText?[0]?.GetValue<string>() ?? status,
                ["transactionStatusDescription"] = description,
                ["paymentStatus"] = paymentStatus,
                ["nonCashDescription"] = null
            };
        }

        /// <summary>The forms of one trip, grouped by refund currency with the sum of their refunds.</summary>
        public static IEnumerable<object> TripGroups(JsonNode form, string language, HttpRequest request)
        {
            var tripId = Store.Str(form, "tripId");
            return Store.Forms.Where(f => Store.Str(f, "tripId") == tripId)
                .GroupBy(Currency)
                .Select(g => new
                {
                    currencyName = g.Key,
                    currencyTotal = g.Sum(RefundOf),
                    transactions = g.Select(f => Document(f, language, request)).Select(d => new
                    {
                        docId = d["docId"], refundAmount = d["refundAmount"], refundCurrency = d["refundCurrency"],
                        purchaseAmount = d["purchaseAmount"], purchaseCurrency = d["purchaseCurrency"], shopName = d["shopName"],
                        transactionStatusEnum = d["transactionStatusEnum"], transactionStatus = d["transactionStatus"]
                    }).ToList()
                }).ToList();
        }
    }
}
