/*
 * Country, number, type and tpid of the verified item, all kept as plain strings. TpId is a string
 * here rather than a TravellerId.
 */
using Newtonsoft.Json;

namespace LantaVo.Portable.Api.Mars.Model.Verification
{
  public readonly struct VerificationContext
  {
    [JsonProperty("country")]
    public string Country { get; init; }

    [JsonProperty("number")]
    public string Number { get; init; }
    
    [JsonProperty("type")]
    public string Type { get; init; }
    
    [JsonProperty("tpid")]
    public string TpId { get; init; }
  }
}
