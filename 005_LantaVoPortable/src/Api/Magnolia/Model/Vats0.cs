/*
 * Holds VAT text and a VAT value, both read as strings.
 */
using System.Text.Json.Serialization;

namespace LantaVo.Portable.Api.Magnolia.Model;

public record Vats0([property: JsonPropertyName("text")] string Text,
    [property: JsonPropertyName("vat")] string Vat);
