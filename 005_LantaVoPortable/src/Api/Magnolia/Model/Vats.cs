/*
 * Wraps the single nested "vats0" object of a Result's VAT data.
 */
using System.Text.Json.Serialization;

namespace LantaVo.Portable.Api.Magnolia.Model;

public record Vats([property: JsonPropertyName("vats0")] Vats0 Vats0);
