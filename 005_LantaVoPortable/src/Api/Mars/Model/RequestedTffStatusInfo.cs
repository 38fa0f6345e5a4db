/*
 * Code, name and description of a request status, all kept as strings.
 */
using Newtonsoft.Json;

namespace LantaVo.Portable.Api.Mars.Model
{
  public readonly struct RequestedTffStatusInfo
  {
    [JsonProperty("statusCode")]
    public string Code { get; init; }

    [JsonProperty("statusName")]
    public string Name { get; init; }

    [JsonProperty("statusDescription")]
    public string Description { get; init; }
  }
}
