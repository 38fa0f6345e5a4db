/*
 * One top-destination entry, read by System.Text.Json rather than Newtonsoft. The amount and image
 * arrive as strings, and VAT data nests in Vats.
 */
using System.Text.Json.Serialization;

namespace LantaVo.Portable.Api.Magnolia.Model;

public record Result(
    [property: JsonPropertyName("countryKey")] string CountryKey,
    [property: JsonPropertyName("posterImage")] string PosterImage,
    [property: JsonPropertyName("title")] string Title,
    [property: JsonPropertyName("minimalPurchaseAmount")] string MinimalPurchaseAmount,
    [property: JsonPropertyName("vats")] Vats Vats);
