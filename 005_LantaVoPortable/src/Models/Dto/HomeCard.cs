using Newtonsoft.Json;

namespace LantaVo.Portable.Models.Dto;

/// <summary>
/// A card of the home screen, read from homecards.json. ActiveCountries is a comma-separated list of country names.
/// </summary>
public class HomeCard
{
    [JsonProperty("header")]
    public string? Header { get; set; }
    [JsonProperty("content")]
    public string? Content { get; set; }
    [JsonProperty("imageUrl")]
    public string? ImageUrl { get; set; }
    [JsonProperty("backgroundColor")]
    public string? BackgroundColor { get; set; }
    [JsonProperty("textColor")]
    public string? TextColor { get; set; }
    [JsonProperty("activeCountries")]
    public string? ActiveCountries { get; set; }
    [JsonProperty("platforms")]
    public string[]? Platforms { get; set; }

    [JsonIgnore]
    public bool IsValid => !string.IsNullOrWhiteSpace(Header) && !string.IsNullOrWhiteSpace(Content);
}
