/*
 * Carries an Alipay account record to and from JSON, with each property mapped to its camel-case
 * key. The response code and description sit beside the account fields.
 */
using Newtonsoft.Json;

namespace LantaVo.Portable.Models.RefundValidation
{
    public class AlipayAccount
    {
        [JsonProperty("outOrderNo")]
        public string OutOrderNo { get; set; }

        [JsonProperty("alipayUserId")]
        public string AlipayUserId { get; set; }

        [JsonProperty("alipayUserIdName")]
        public string AlipayUserIdName { get; set; }

        [JsonProperty("alipayUserLoginId")]
        public string AlipayUserLoginId { get; set; }

        /// <summary>
        /// Nullable, so a payload with no responseCode deserializes to null rather than 0.
        /// </summary>
        [JsonProperty("responseCode")]
        public int? ResponseCode { get; set; }

        [JsonProperty("responseDescription")]
        public string ResponseDescription { get; set; }
    }
}
