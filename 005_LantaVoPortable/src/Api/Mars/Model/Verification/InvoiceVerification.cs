/*
 * One verification entry on an unknown sales document. It holds the id, the time, a pass flag, the
 * method, the verifier, nested content and a list of reasons.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace LantaVo.Portable.Api.Mars.Model.Verification
{
  public readonly struct InvoiceVerification
  {
    [JsonProperty("id")]
    public int Id { get; init; }
    
    [JsonProperty("date")]
    public DateTime Date { get; init; }

    /// <summary>
    /// Status is a bool here, unlike the string statuses on the other models, so it carries only
    /// true or false.
    /// </summary>
    [JsonProperty("status")]
    public bool Status { get; init; }

    // "1001" for IdScan-based verification
    [JsonProperty("method")]
    public string Method { get; init; }
    
    [JsonProperty("methodName")]
    public string MethodName { get; init; }
    
    // Invoice verification reasons
    // "inv_verification_id_scan", "inv_verification_reasons"
    [JsonProperty("verificationName")]
    public string Name { get; init; }
    
    // User ID
    [JsonProperty("verifiedBy")]
    public string VerifiedBy { get; init; }
    
    [JsonProperty("content")]
    public VerificationContent Content { get; init; }
    
    /// <summary>
    /// When the JSON leaves out reasons, Reasons stays null, so callers that enumerate it must
    /// check for that first.
    /// </summary>
    [JsonProperty("reasons")]
    public IEnumerable<VerificationReason> Reasons { get; init; }
  }
}
