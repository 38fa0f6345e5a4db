/*
 * Holds the document and name fields sent to verify a traveller, written to JSON by
 * Newtonsoft.Json under the camelCase names given in its attributes.
 */
using Newtonsoft.Json;

namespace LantaVo.Portable.Models.AccountVerification;

public class VerifyTravellerRequest
{
    [JsonProperty("issuingCountryIcaoCode")]
    public string? IssuingCountryIcaoCode { get; init; }
    [JsonProperty("nationalityCountryIcaoCode")]
    public string? NationalityCountryIcaoCode { get; init; }
    [JsonProperty("documentType")]
    public string? DocumentType { get; init; }
    [JsonProperty("number")]
    public string? Number { get; init; }
    [JsonProperty("firstName")]
    public string? FirstName { get; init; }
    [JsonProperty("lastName")]
    public string? LastName { get; init; }
    /// <summary>
    /// Both dates are non-nullable, so an unset one is still sent with DateTime's default value.
    /// </summary>
    [JsonProperty("dateOfBirth")]
    public DateTime DateOfBirth { get; set; }
    [JsonProperty("expiryDate")]
    public DateTime ExpiryDate { get; set; }
}
