using System.Collections.Generic;
using Newtonsoft.Json;

namespace LantaVo.Portable.Api.Mars.Model
{
  /// <summary>
  /// A form candidate inside a tax-free form request response.
  /// </summary>
  public readonly struct RequestedTffFormCandidate
  {
    [JsonProperty("formCandidateReference")]
    public string CandidateReference { get; init; }

    [JsonProperty("formCandidateType")]
    public string CandidateType { get; init; }

    [JsonProperty("status")]
    public string Status { get; init; }

    /// <summary>
    /// TFF ID that has been assigned to this form candidate, if it has been issued, 
    /// returned only if form candidate was issued a TFF.
    /// </summary>
    [JsonProperty("issuedTffDocId")]
    public string IssuedTffDocId { get; init; }

    /// <summary>
    /// Both sequences are null when the JSON omits them, so callers must check before enumerating.
    /// </summary>
    [JsonProperty("unknownSalesDocumentSubforms")]
    public IEnumerable<RequestedTffDocumentSubForm> UnknownSalesDocumentSubForms { get; init; }

    /// <summary>
    /// Sub-forms keyed by invoice rather than unknown sales document.
    /// </summary>
    [JsonProperty("subforms")]
    public IEnumerable<RequestedTffDocumentSubForm> SubForms { get; init; }

    /// <summary>
    /// Populated in case the form request status is <code>structuralError</code>
    /// </summary>
    [JsonProperty("validationResults")]
    public IEnumerable<IssuingErrorResponse> ValidationResults { get; init; }
  }
}
