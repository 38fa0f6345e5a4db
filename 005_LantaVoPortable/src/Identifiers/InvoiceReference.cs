using Newtonsoft.Json;

namespace LantaVo.Portable.Identifiers
{
    /// <summary>
    /// The reference of an invoice or of an invoice candidate.
    /// </summary>
    [JsonConverter(typeof(InvoiceReferenceJsonConverter))]
    public record InvoiceReference(string Value)
    {
        public override string ToString() => Value;
    }

    public class InvoiceReferenceJsonConverter() : IdentifierJsonConverter<InvoiceReference, string>(value => new InvoiceReference(value), reference => reference.Value);
}
