using Newtonsoft.Json;

namespace LantaVo.Portable.Api.Mars.Model.Verification
{
  /// <summary>
  /// A reason attached to a verification.
  /// </summary>
  public readonly struct VerificationReason
  {
    [JsonProperty("id")]
    public int Id { get; init; }
    
    [JsonProperty("title")]
    public string Title { get; init; }
    
    /// <summary>
    /// Machine-readable code, next to the human-readable title.
    /// </summary>
    [JsonProperty("code")]
    public string Code { get; init; }

    // Short description of the verification reason
    // Example: {"id":6,"title":"Payment type not accepted",
    // "code":"invOverridePaymentType"}
    [JsonProperty("description")]
    public string Description { get; init; }
  }
}
