/*
 * Pairs the total count with the Result entries, read by System.Text.Json.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace LantaVo.Portable.Api.Magnolia.Model;

public record TopDestinationsResponse(
    [property: JsonPropertyName("total")] int Total,
    [property: JsonPropertyName("results")]
    IReadOnlyList<Result> Results);
