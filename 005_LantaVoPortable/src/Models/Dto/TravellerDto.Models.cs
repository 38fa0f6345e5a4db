/*
 * Plain JSON shapes for the mobile, address, passport and metadata parts of traveller payloads,
 * mapped to camelCase names through Newtonsoft attributes.
 */
using Newtonsoft.Json;

namespace LantaVo.Portable.Models.Dto;


/// <summary>
/// Both parts are typed object, so whichever JSON token arrives, number or string, is kept; Parsers
/// turns them into strings with ToString.
/// </summary>
internal class Mobile
{
    [JsonProperty("dialingCode")]
    public object? DialingCode { get; set; }
    [JsonProperty("number")]
    public object? Number { get; set; }
}

public class ResidentialAddressDto
{
    /// <summary>
    /// These two are public fields, not properties; Newtonsoft serializes public fields as well, so
    /// they still travel under their JSON names.
    /// </summary>
    [JsonProperty("proofOfResidenceImageUrls")]
    public List<string>? ProofOfResidenceImageUrls;
    [JsonProperty("proofOfResidenceImageType")]
    public string? ProofOfResidenceImageType;
    [JsonProperty("addressLine1")]
    public string? AddressLine1 { get; set; }
    [JsonProperty("postCode")]
    public string? PostCode { get; set; }
    [JsonProperty("townCity")]
    public string? TownCity { get; set; }
    [JsonProperty("stateCounty")]
    public string? StateCounty { get; set; }
    [JsonProperty("country")]
    public string? Country { get; set; }
    /// <summary>
    /// State and City are kept for the older JSON names; Parsers reads only StateCounty and
    /// TownCity.
    /// </summary>
    [JsonProperty("state"), Obsolete("Use stateCounty instead")]
    public string? State { get; set; }
    [JsonProperty("city"), Obsolete("Use townCity instead")]
    public string? City { get; set; }
    [JsonProperty("proofOfResidenceMultimediaId")]
    public int? ProofOfResidenceMultimediaId { get; set; }
}

public class Passport
{
    [JsonProperty("country")]
    public string? Country { get; set; }
    [JsonProperty("number")]
    public string? Number { get; set; }
    [JsonProperty("expiryDate")]
    public string? ExpiryDate { get; set; }
}

public class TravellerMetadataDto
{
    [JsonProperty("departureCountry")]
    public string? DepartureCountry { get; set; }
    [JsonProperty("departureDate")]
    public string? DepartureDate { get; set; }
}
