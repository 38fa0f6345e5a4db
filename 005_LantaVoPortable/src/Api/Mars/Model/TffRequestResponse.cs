/*
 * Holds only the request reference from a TFF request reply.
 */
using Newtonsoft.Json;
using LantaVo.Portable.Api.Mars.Model;
namespace LantaVo.Portable.Api.Mars.Model
{
  public struct TffRequestResponse
  {
    [JsonProperty("taxfreeFormRequestReference")]
    public string TffRequestReference { get; set; }
  }
}
