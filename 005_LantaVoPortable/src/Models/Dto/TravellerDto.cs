/*
 * Receiving shape for a traveller profile read with Newtonsoft.Json, whose JsonProperty attributes
 * fix the camelCase names; Parsers.ToTraveller turns it into the domain Traveller. Non-nullable
 * members such as TravellerProfileId, PartnerOptIns, NcidCaptureLegitimate and CreatedAt fall back
 * to 0, false or the default DateTimeOffset when the JSON omits them. Absence therefore cannot be
 * told apart from those values. Document, Metadata and Images use domain types directly, and
 * ToTraveller assigns them straight across without conversion.
 */
using Newtonsoft.Json;
using LantaVo.Portable.Models.AccountVerification;
using LantaVo.Portable.Models.Travellers;

namespace LantaVo.Portable.Models.Dto;

internal class TravellerDto
{
    [JsonProperty("autoCapturePassport")]
    public bool? AutoCapturePassport { get; set; }
    [JsonProperty("dateOfBirth")]
    public string? DateOfBirth { get; set; }
    [JsonProperty("emailAddress")]
    public string? EmailAddress { get; set; }
    [JsonProperty("personalTitle")]
    public string? PersonalTitle { get; set; }
    [JsonProperty("firstName")]
    public string? FirstName { get; set; }
    [JsonProperty("lastName")]
    public string? LastName { get; set; }
    [JsonProperty("gender")]
    public string? Gender { get; set; }
    [JsonProperty("passport")]
    public Passport? Passport { get; set; }
    [JsonProperty("residentialAddress")]
    public ResidentialAddressDto? ResidentialAddress { get; set; }
    [JsonProperty("gbMarketingOptIn")]
    public bool? GbMarketingOptIn { get; set; }
    /// <summary>
    /// A long on the wire; ToTraveller narrows it to int.
    /// </summary>
    [JsonProperty("travellerProfileId")]
    public long TravellerProfileId { get; set; }
    [JsonProperty("shopTaxFreeCardNumber")]
    public string? ShopTaxFreeCardNumber { get; set; }
    [JsonProperty("mobile")]
    public Mobile? Mobile { get; set; }
    [JsonProperty("partnerOptIns")]
    public bool PartnerOptIns { get; set; }
    [JsonProperty("preferredLanguage")]
    public string? PreferredLanguage { get; set; }
    [JsonProperty("preferredRefundTarget")]
    public string? PreferredRefundTarget { get; set; }
    [JsonProperty("profileType")]
    public string? ProfileType { get; set; }
    [JsonProperty("createdAt")]
    public DateTimeOffset CreatedAt { get; set; }
    [JsonProperty("ncid")]
    public string? Ncid { get; set; }
    [JsonProperty("ncidCaptureLegitimate")]
    public bool NcidCaptureLegitimate { get; set; }
    [JsonProperty("emailAddressMasked")]
    public string? EmailAddressMasked { get; set; }
    [JsonProperty("autoCaptureDocument")]
    public bool AutoCaptureDocument { get; set; }
    [JsonProperty("cardProgramme")]
    public string? CardProgramme { get; set; }
    [JsonProperty("partnersMarketingOptIn")]
    public bool PartnersMarketingOptIn { get; set; }
    [JsonProperty("document")]
    public Document? Document { get; set; }
    /// <summary>
    /// Left null when absent, and ToTraveller copies it as is; the member response path instead
    /// turns a missing list into an empty array.
    /// </summary>
    [JsonProperty("verificationIds")]
    public long[]? VerificationIds { get; set; }
    [JsonProperty("securityLevel")]
    public int? SecurityLevel { get; set; }
    [JsonProperty("travellerSegment")]
    public string? TravellerSegment { get; set; }
    [JsonProperty("weChatOpenId")]
    public string? WeChatOpenId { get; set; }
    [JsonProperty("metadata")]
    public TravellerMetadata? Metadata { get; set; }
    [JsonProperty("images")]
    public List<Image>? Images { get; set; }
}
