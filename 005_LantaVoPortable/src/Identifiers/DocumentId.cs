using Newtonsoft.Json;

namespace LantaVo.Portable.Identifiers
{
    /// <summary>
    /// The id of a multimedia document (the images of an invoice, a passport, a selfie or a proof of residence).
    /// </summary>
    [JsonConverter(typeof(DocumentIdJsonConverter))]
    public readonly record struct DocumentId(int Value)
    {
        public override string ToString() => Value.ToString();
    }

    public class DocumentIdJsonConverter() : IdentifierJsonConverter<DocumentId, int>(value => new DocumentId(value), id => id.Value);
}
