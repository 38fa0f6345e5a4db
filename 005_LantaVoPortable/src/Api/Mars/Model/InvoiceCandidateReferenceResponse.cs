/*
 * Reads the candidateReference key of a response into an InvoiceReference value.
 */
using Newtonsoft.Json;

using LantaVo.Portable.Identifiers;

namespace LantaVo.Portable.Api.Mars.Model;

public readonly struct InvoiceCandidateReferenceResponse
{
    [JsonProperty("candidateReference")]
    public InvoiceReference InvoiceReference { get; init; }
}
