using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using LantaVo.Portable.Api.Mars.Model.Verification;
using LantaVo.Portable.Identifiers;

namespace LantaVo.Portable.Api.Mars.Model
{
  /// <summary>
  /// A version of a sales document as held by MARS.
  /// </summary>
  public readonly struct UnknownSalesDocument
  {
    /// <summary>
    /// NullValueHandling.Ignore skips nulls on both write and read, so a JSON null leaves the
    /// default instead of being assigned.
    /// </summary>
    [JsonProperty("unknownSalesDocumentReference", NullValueHandling = NullValueHandling.Ignore)]
    public InvoiceReference SalesDocumentReference { get; init; }

    /// <summary>
    /// String that tells the status of the document
    /// </summary>
    [JsonProperty("status", NullValueHandling = NullValueHandling.Ignore)]
    public string Status { get; init; }

    /// <summary>
    /// The sales document scanned image in MARS DAM
    /// </summary>
    [JsonProperty("multiMediaId")]
    public DocumentId DocumentId { get; init; }

    /// <summary>
    /// Country/Currency code
    /// ISO-3166-1 defined 3-digit country codes 
    /// See https://en.wikipedia.org/wiki/ISO_3166-1_numeric for reference
    /// </summary>
    [JsonProperty("countryNumIsoCode")]
    public int CountryCode { get; init; }

    /// <summary>
    /// Timestamp when the sales document version was created
    /// </summary>
    [JsonProperty("createdUtc")]
    public DateTime Created { get; init; }

    /// <summary>
    /// Which timestamp has this specific Sales Document version been modified last
    /// </summary>
    [JsonProperty("modifiedUtc")]
    public DateTime Modified { get; init; }

    /// <summary>
    /// List of document IDs/verification IDs (to facilitate debugging MARS verification flow problems)
    /// </summary>
    [JsonProperty("verificationIds")]
    public IEnumerable<long> VerificationIds { get; init; }
    
    /// <summary>
    /// Null values are skipped, so a JSON null leaves this unset rather than failing
    /// deserialization.
    /// </summary>
    [JsonProperty("verifications", NullValueHandling = NullValueHandling.Ignore)]
    public IEnumerable<InvoiceVerification> Verifications { get; init; }
  }
}
