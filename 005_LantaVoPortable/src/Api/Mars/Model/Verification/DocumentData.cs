/*
 * Identity document fields from a verification. VerificationContent uses this struct for both
 * scanData and userData.
 */
using System;
using Newtonsoft.Json;

namespace LantaVo.Portable.Api.Mars.Model.Verification
{
  public readonly struct DocumentData
  {
    [JsonProperty("issuingCountryIcaoCode")]
    public string IssuingCountryIcaoCode { get; init; }

    [JsonProperty("lastName")]
    public string LastName { get; init; }

    [JsonProperty("firstName")]
    public string FirstName { get; init; }

    [JsonProperty("nationalityCountryIcaoCode")]
    public string NationalityCountryIcaoCode { get; init; }

    /// <summary>
    /// Both dates are non-nullable DateTime values, so a missing date reads as DateTime.MinValue
    /// rather than null.
    /// </summary>
    [JsonProperty("dateOfBirth")]
    public DateTime DateOfBirth { get; init; }

    [JsonProperty("expiryDate")]
    public DateTime ExpiryDate { get; init; }

    [JsonProperty("number")]
    public string DocumentNumber { get; init; }
  }
}
