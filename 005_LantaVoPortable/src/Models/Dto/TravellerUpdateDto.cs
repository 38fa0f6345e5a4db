/*
 * Holds the editable member fields as Newtonsoft.Json reads and writes them, each under the
 * camelCase name in its attribute; most properties are init-only, so an instance is filled in one
 * object initializer or by deserialisation.
 */
using LantaVo.Portable.Models.AccountVerification;
using Newtonsoft.Json;
using LantaVo.Portable.Models.Travellers;

namespace LantaVo.Portable.Models.Dto;

/// <summary>
/// The fields of a member update; Parsers.ToUpdateMemberRequest turns it into the request sent.
/// </summary>
public class TravellerUpdateDto
{
    [JsonProperty("travellerProfileId")]
    public int TravellerProfileId { get; init; }
    [JsonProperty("autoCaptureDocument")]
    public bool AutoCaptureDocument { get; init; }
    [JsonProperty("emailAddress")]
    public string? EmailAddress { get; init; }
    [JsonProperty("firstName")]
    public string? FirstName { get; init; }
    [JsonProperty("lastName")]
    public string? LastName { get; init; }
    [JsonProperty("personalTitle")]
    public string? PersonalTitle { get; init; }
    [JsonProperty("gender")]
    public string? Gender { get; init; }
    [JsonProperty("dateOfBirth")]
    public string? DateOfBirth { get; init; }
    [JsonProperty("preferredLanguage")]
    public string? PreferredLanguage { get; init; }
    [JsonProperty("residentialAddress")]
    public ResidentialAddressDto? ResidentialAddress { get; init; }
    [JsonProperty("mobile")]
    public string? Mobile { get; init; }
    [JsonProperty("preferredRefundTarget")]
    public string? PreferredRefundTarget { get; init; }
    [JsonProperty("ncidCaptureLegitimate")]
    public bool NcidCaptureLegitimate { get; init; }
    [JsonProperty("ncid")]
    public string? Ncid { get; init; }
    /// <summary>
    /// Serialised through Document's own attributes, so that class's JsonIgnore members, its
    /// verifications and parsed expiry date, stay out of this JSON.
    /// </summary>
    [JsonProperty("document")]
    public Document? Document { get; init; }
    [JsonProperty("verificationIds")]
    public long[]? VerificationIds { get; init; }
    [JsonProperty("credentials")]
    public Credentials? Credentials { get; init; }
    /// <summary>
    /// The two opt-ins are nullable, so an unanswered choice stays distinct from an explicit false.
    /// </summary>
    [JsonProperty("gbMarketingOptIn")]
    public bool? GbMarketingOptIn { get; init; }
    [JsonProperty("partnersMarketingOptIn")]
    public bool? PartnersMarketingOptIn { get; init; }
    /// <summary>
    /// Unlike the init-only properties above, Metadata and Images have setters and can still be
    /// changed after the object is built.
    /// </summary>
    [JsonProperty("metadata")]
    public TravellerMetadataDto? Metadata { get; set; }
    [JsonProperty("images")]
    public List<Image>? Images { get; set; }
}
