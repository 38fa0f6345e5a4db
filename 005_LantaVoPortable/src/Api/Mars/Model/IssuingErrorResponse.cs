/*
 * Holds an error body with a status code, a name, an internal code, short and detailed messages,
 * and optional error variables.
 */
using Newtonsoft.Json;

namespace LantaVo.Portable.Api.Mars.Model;

public readonly struct IssuingErrorResponse
{
    [JsonProperty("statusCode")]
    public int StatusCode { get; init; }

    [JsonProperty("name")]
    public string? Name { get; init; }

    [JsonProperty("internalCode")]
    public int InternalCode { get; init; }

    [JsonProperty("shortMessage")]
    public string? ShortMessage { get; init; }

    [JsonProperty("detailedMessage")]
    public string? DetailedMessage { get; init; }

    /// <summary>
    /// Stays null when the errorVariables key is absent or null, so callers must check before
    /// enumerating it.
    /// </summary>
    [JsonProperty("errorVariables")]
    public IEnumerable<ErrorVariable>? ErrorVariables { get; init; }
}
