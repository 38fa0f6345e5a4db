/*
 * Shop record mapped from JSON through Newtonsoft.Json attributes. Several properties are renamed
 * from their JSON keys, such as zip to ZipCode and vatRegNumber to VatRegistrationNumber.
 */
using Newtonsoft.Json;

namespace LantaVo.Portable.Api.Mars.Model
{
  public readonly struct Shop
  {
    [JsonProperty("shopId")] public int ShopId { get; init; }

    [JsonProperty("shopCode")] public int ShopCode { get; init; }

    [JsonProperty("shopName1")] public string ShopName1 { get; init; }

    [JsonProperty("shopName2")] public string ShopName2 { get; init; }

    /// <summary>
    /// Active is an int, not a bool like AllowConsolidation. Its value passes through unchanged.
    /// </summary>
    [JsonProperty("active")] public int Active { get; init; }

    /// <summary>
    /// ShopCountry is held as a number, not as a country code string.
    /// </summary>
    [JsonProperty("shopCountry")] public int ShopCountry { get; init; }

    [JsonProperty("city")] public string City { get; init; }

    [JsonProperty("zip")] public string ZipCode { get; init; }

    [JsonProperty("address1")] public string Address1 { get; init; }

    [JsonProperty("address2")] public string Address2 { get; init; }

    [JsonProperty("phone")] public string Phone { get; init; }

    [JsonProperty("email")] public string Email { get; init; }

    [JsonProperty("vatRegNumber")] public string VatRegistrationNumber { get; init; }

    [JsonProperty("allowConsolidation")] public bool AllowConsolidation { get; init; }

    /// <summary>
    /// TimeZone stays a raw string and is not parsed into a TimeZoneInfo here.
    /// </summary>
    [JsonProperty("timezone")] public string TimeZone { get; init; }
  }
}
