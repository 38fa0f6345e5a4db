/*
 * Holds the type and URL metadata that SalesForce attaches to a record under its attributes key.
 */
using Newtonsoft.Json;

namespace LantaVo.Portable.Api.SalesForce.Model
{
    public class SalesForceAttributes : ISalesForceEntity
    {
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("url")]
        public string Url { get; set; }
    }
}
