using Newtonsoft.Json;

namespace LantaVo.Portable.Api.Mars.Model;

/// <summary>
/// A named value that fills a placeholder of an issuing error's message.
/// </summary>
public readonly struct ErrorVariable
{
    [JsonProperty("name")]
    public string? Name { get; init; }

    [JsonProperty("value")]
    public string? Value { get; init; }
}
