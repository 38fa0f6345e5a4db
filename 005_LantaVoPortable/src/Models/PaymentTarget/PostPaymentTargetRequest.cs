/*
 * JSON body whose names are fixed by JsonPropertyName. It carries a Type string together with a
 * LoginId and card number and expiry fields.
 */
using System.Text.Json.Serialization;

namespace LantaVo.Portable.Models.PaymentTarget
{
    public class PostPaymentTargetRequest
    {
        [JsonPropertyName("type")]
        public string Type { get; set; }

        [JsonPropertyName("loginId")]
        public string LoginId { get; set; }

        [JsonPropertyName("number")]
        public string Number { get; set; }

        [JsonPropertyName("expiryYear")]
        public int ExpiryYear { get; set; }

        [JsonPropertyName("expiryMonth")]
        public int ExpiryMonth { get; set; }
    }
}
