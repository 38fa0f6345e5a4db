/*
 * Two shapes of a multimedia token response. V1 maps snake_case JSON names through attributes. V2
 * carries the same four fields without attributes, so its names depend on the serializer's
 * settings.
 */
using Newtonsoft.Json;

namespace LantaVo.Portable.Api.Mars.Model
{
  public record MultimediaTokenResponseV1
  {
    [JsonProperty("access_token")] public string AccessToken { get; set; }

    [JsonProperty("token_type")] public string TokenType { get; set; }

    [JsonProperty("expires_in")] public int ExpirationSeconds { get; set; }

    [JsonProperty("scope")] public string Scope { get; set; }
  }

  public sealed record MultimediaTokenResponseV2
  {
    public string AccessToken { get; set; }

    public string TokenType { get; set; }

    public int ExpirationSeconds { get; set; }

    public string Scope { get; set; }
  }
}
