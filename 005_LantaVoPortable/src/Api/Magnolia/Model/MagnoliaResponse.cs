/*
 * Newtonsoft.Json fills Results from the "results" member of a merchant query response.
 */
using Newtonsoft.Json;

using System.Collections.Generic;

namespace LantaVo.Portable.Api.Magnolia.Model
{
    public class MagnoliaResponse
    {
        [JsonProperty("results")]
        public IEnumerable<MerchantResponse> Results { get; set; }
    }
}
