/*
 * Identifies an invoice by two optional string references and a multimedia id, which here is a
 * plain int rather than a DocumentId.
 */
using Newtonsoft.Json;

namespace LantaVo.Portable.Api.Mars.Model;

public readonly struct InvoiceRequest
{
    [JsonProperty("tffRequestReference")]
    public string? TffRequestReference { get; init; }

    [JsonProperty("formReference")]
    public string? FormReference { get; init; }

    [JsonProperty("multimediaId")]
    public int MultimediaId { get; init; }
}
