/*
 * Receives the reply to the SalesForce password-grant login; SalesForceApiClient caches it, sends
 * AccessToken as the bearer token and treats a blank AccessToken as failure.
 */
using Newtonsoft.Json;

namespace LantaVo.Portable.Api.SalesForce.Model
{
    public class SalesForceAuthResponse : ISalesForceEntity
    {
        [JsonProperty("access_token")]
        public string AccessToken { get; set; }

        [JsonProperty("instance_url")]
        public string InstanceUrl { get; set; }

        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("token_type")]
        public string TokenType { get; set; }

        /// <summary>
        /// issued_at is kept as a raw string and is not parsed here.
        /// </summary>
        [JsonProperty("issued_at")]
        public string IssuedAt { get; set; }

        [JsonProperty("signature")]
        public string Signature { get; set; }
    }
}
