/*
 * Merchant record mapped from JSON by Newtonsoft.Json. It carries identity, brand details, opening
 * and closing times for each weekday, accepted payments, spoken languages and refund options.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace LantaVo.Portable.Common
{
    public class MerchantBase
    {
        /// <summary>
        /// The attribute fixes the key "salesforceID", with a capital ID, that is used when
        /// serializing.
        /// </summary>
        [JsonProperty("salesforceID")]
        public string SalesforceId { get; set; }

        [JsonProperty("brandIconLink")]
        public string BrandIconLink { get; set; }

        // Monday
        [JsonProperty("openingMon")]
        public string OpeningMon { get; set; }
        /// <summary>
        /// Opening and closing times are plain strings, kept exactly as received, with no parsing
        /// and no check that closing follows opening.
        /// </summary>
        [JsonProperty("closingMon")]
        public string ClosingMon { get; set; }

        // Tuesday
        [JsonProperty("openingTue")]
        public string OpeningTue { get; set; }
        [JsonProperty("closingTue")]
        public string ClosingTue { get; set; }

        // Wednesday
        [JsonProperty("openingWed")]
        public string OpeningWed { get; set; }
        [JsonProperty("closingWed")]
        public string ClosingWed { get; set; }

        // Thursday
        [JsonProperty("openingThu")]
        public string OpeningThu { get; set; }
        [JsonProperty("closingThu")]
        public string ClosingThu { get; set; }

        // Friday
        [JsonProperty("openingFri")]
        public string OpeningFri { get; set; }
        [JsonProperty("closingFri")]
        public string ClosingFri { get; set; }

        // Saturday
        [JsonProperty("openingSat")]
        public string OpeningSat { get; set; }
        [JsonProperty("closingSat")]
        public string ClosingSat { get; set; }

        // Sunday
        [JsonProperty("openingSun")]
        public string OpeningSun { get; set; }
        [JsonProperty("closingSun")]
        public string ClosingSun { get; set; }

        [JsonProperty("brandName")]
        public string BrandName { get; set; }

        [JsonProperty("brandCopy")]
        public string BrandCopy { get; set; }

        /// <summary>
        /// These lists stay null when the key is absent from the JSON, so readers must handle null
        /// as well as empty.
        /// </summary>
        [JsonProperty("paymentAcceptance")]
        public List<string> PaymentAcceptance { get; set; }

        [JsonProperty("spokenLanguage")]
        public List<string> SpokenLanguage { get; set; }

        /// <summary>
        /// A single string, unlike the list fields above.
        /// </summary>
        [JsonProperty("refundOptions")]
        public string RefundOptions { get; set; }
    }
}
