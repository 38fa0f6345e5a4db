/*
 * Maps a candidate response: tpid becomes a TravellerId, subformDocId an InvoiceReference, and
 * unknownSalesDocument an UnknownSalesDocument value.
 */
using Newtonsoft.Json;

using LantaVo.Portable.Identifiers;

namespace LantaVo.Portable.Api.Mars.Model;

public readonly struct InvoiceCandidateResponse
{
    [JsonProperty("tpid")]
    public TravellerId TravellerId { get; init; }

    [JsonProperty("subformDocId")]
    public InvoiceReference InvoiceReference { get; init; }

    [JsonProperty("unknownSalesDocument")]
    public UnknownSalesDocument UnknownSalesDocument { get; init; }
}
