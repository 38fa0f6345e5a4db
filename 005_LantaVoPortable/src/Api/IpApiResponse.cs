using Newtonsoft.Json;

namespace LantaVo.Portable.Api
{
    /// <summary>
    /// What the IP lookup tells of the device's public address: the address (Query) and where it is.
    /// </summary>
    public class IpApiResponse
    {
        [JsonProperty("query")]
        public string Query { get; init; }

        [JsonProperty("city")]
        public string City { get; init; }

        [JsonProperty("country")]
        public string Country { get; init; }

        [JsonProperty("countryCode")]
        public string CountryCode { get; init; }
    }
}
