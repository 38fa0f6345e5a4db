/*
 * Carries the traveller profile id, the multimedia document id and a numeric country code for an
 * invoice candidate request.
 */
using Newtonsoft.Json;

using LantaVo.Portable.Identifiers;

namespace LantaVo.Portable.Api.Mars.Model;

public readonly struct InvoiceCandidateRequest
{
    [JsonProperty("travellerProfileId")]
    public int TravellerId { get; init; }

    [JsonProperty("multimediaId")]
    public DocumentId MultimediaDocumentId { get; init; }

    [JsonProperty("countryIsoCode")]
    public int CountryIsoCode { get; init; }
}
