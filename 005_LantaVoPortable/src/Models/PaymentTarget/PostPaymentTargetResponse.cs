/*
 * Response shape read from JSON through System.Text.Json attribute names, holding card fields,
 * user identity fields and a creditable flag. Being a record, two instances with equal property
 * values compare equal.
 */
using System.Text.Json.Serialization;

namespace LantaVo.Portable.Models.PaymentTarget
{
    /// <summary>
    /// Properties keep public setters, so instances stay mutable even though this is a record, and
    /// with-expressions still copy them.
    /// </summary>
    public record PostPaymentTargetResponse
    {
        [JsonPropertyName("type")]
        public string Type { get; set; }

        [JsonPropertyName("displayValue")]
        public string DisplayValue { get; set; }

        [JsonPropertyName("ncid")]
        public string Ncid { get; set; }

        [JsonPropertyName("scheme")]
        public string Scheme { get;  set; }

		[JsonPropertyName("method")]
		public string Method { get;  set; }
        
        [JsonPropertyName("loginId")]
        public string LoginId { get; set; }

		[JsonPropertyName("userId")]
		public string UserId { get;  set; }

		[JsonPropertyName("userName")]
		public string UserName { get;  set; }

		[JsonPropertyName("number")]
		public string Number { get; set; }

        [JsonPropertyName("expiryYear")]
        public int ExpiryYear { get; set; }

        [JsonPropertyName("expiryMonth")]
        public int ExpiryMonth { get; set; }

        [JsonPropertyName("creditable")]
        public bool Creditable { get; set; }
    }
}
