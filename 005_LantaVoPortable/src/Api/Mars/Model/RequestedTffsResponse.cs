/*
 * Top-level result of a TFF request lookup, read by Newtonsoft.Json. It holds the traveller id,
 * the overall status, the form candidates and the request reference.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using LantaVo.Portable.Api.Mars.Model.Verification;
using LantaVo.Portable.Identifiers;

namespace LantaVo.Portable.Api.Mars.Model
{
  public readonly struct RequestedTffsResponse
  {
    [JsonProperty("tpid")]
    public TravellerId TravellerId { get; init; }

    /// <summary>
    /// Status of the requested tax free forms
    /// </summary>
    [JsonProperty("status")]
    public string TffStatus { get; init; }

    /// <summary>
    /// Nullable, so a missing or null statusInfo stays null rather than becoming a struct with all
    /// fields empty.
    /// </summary>
    [JsonProperty("statusInfo")]
    public RequestedTffStatusInfo? TffStatusInfo { get; init; }

    [JsonProperty("formCandidates")]
    public IEnumerable<RequestedTffFormCandidate> Candidates { get; init; }

    [JsonProperty("taxfreeFormRequestReference")]
    public string TffRequestReference { get; init; }
  }
}
