/*
 * Holds one merchant as Newtonsoft.Json reads it into public fields. Coordinates arrive as
 * strings, and the id comes from "@id".
 */
using Newtonsoft.Json;

namespace LantaVo.Portable.Api.Magnolia.Model
{
    public class MerchantResponse
    {
        /// <summary>
        /// The "saleforceId" and "salesforceId" spellings map to separate fields, so a response
        /// using either one still fills a field.
        /// </summary>
        [JsonProperty("saleforceId")]
        public string SaleforceId;

        [JsonProperty("salesforceId")]
        public string SalesforceId;

        [JsonProperty("longitude")]
        public string Longitude;

        [JsonProperty("latitude")]
        public string Latitude;

        [JsonProperty("title")]
        public string Title;

        /// <summary>
        /// Nullable, so it stays null when the response has no distance.
        /// </summary>
        [JsonProperty("distance")]
        public double? Distance;

        [JsonProperty("street")]
        public string Street;

        [JsonProperty("brand")]
        public string Brand;

        [JsonProperty("city")]
        public string City;

        [JsonProperty("@id")]
        public string Id;
    }
}
