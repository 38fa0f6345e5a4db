/*
 * Holds the Alipay confirmation reply. Unlike AlipayAccount, ResponseCode here is a plain int, so
 * a missing responseCode reads as 0.
 */
using Newtonsoft.Json;

namespace LantaVo.Portable.Models.RefundValidation
{
    public class AlipayConfirmationResponse
    {
        [JsonProperty("alipayReferenceId")]
        public string AlipayReferenceId { get; set; }

        [JsonProperty("responseCode")]
        public int ResponseCode { get; set; }

        [JsonProperty("responseDescription")]
        public string ResponseDescription { get; set; }
    }
}
