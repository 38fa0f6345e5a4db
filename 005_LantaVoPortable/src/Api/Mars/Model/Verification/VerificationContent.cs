/*
 * Payload of an InvoiceVerification: the context, the scanned and user-given document data, and
 * DocumentId references to the selfie and the document.
 */
using Newtonsoft.Json;
using LantaVo.Portable.Identifiers;

namespace LantaVo.Portable.Api.Mars.Model.Verification
{
  public readonly struct VerificationContent
  {
    [JsonProperty("context")]
    public VerificationContext Context { get; init; }

    [JsonProperty("scanData")]
    public DocumentData ScanData { get; init; }

    [JsonProperty("userData")]
    public DocumentData UserData { get; init; }

    [JsonProperty("selfieId")]
    public DocumentId SelfieId { get; init; }
  
    [JsonProperty("documentId")]
    public DocumentId DocumentId { get; init; }
  }
}
