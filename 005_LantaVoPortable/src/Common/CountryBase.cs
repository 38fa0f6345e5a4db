using Newtonsoft.Json;

namespace LantaVo.Portable.Common
{
    /// <summary>
    /// Shared JSON shape for country lists, bound by "countryCode" and "country".
    /// </summary>
    public class CountryBase
    {
        /// <summary>
        /// The country code.
        /// </summary>
        [JsonProperty("countryCode")]
        public string CountryCode { get; set; }

        /// <summary>
        /// The country name.
        /// </summary>
        [JsonProperty("country")]
        public string Country { get; set; }
    }
}
