/*
 * Lets a typed identifier appear in JSON as its bare value. A subclass supplies one function to
 * wrap a value and one to unwrap an identifier, and this converter does the rest.
 */
using System;
using Newtonsoft.Json;

namespace LantaVo.Portable.Identifiers
{
    /// <summary>
    /// Reads and writes an identifier as the bare value the servers send (e.g. "tpid": 12).
    /// </summary>
    public class IdentifierJsonConverter<TIdentifier, TValue> : JsonConverter
    {
        private readonly Func<TValue, TIdentifier> _create;
        private readonly Func<TIdentifier, TValue> _value;

        /// <summary>
        /// Protected, so only subclasses that name their pair of functions can serve as a
        /// [JsonConverter] type.
        /// </summary>
        protected IdentifierJsonConverter(Func<TValue, TIdentifier> create, Func<TIdentifier, TValue> value)
        {
            _create = create;
            _value = value;
        }

        /// <summary>
        /// Also matches the nullable form of the identifier, so a property of type DocumentId? is
        /// converted too.
        /// </summary>
        public override bool CanConvert(Type objectType) => objectType == typeof(TIdentifier) || Nullable.GetUnderlyingType(objectType) == typeof(TIdentifier);

        /// <summary>
        /// A JSON null gives null without calling _create. Any other token is read as TValue first;
        /// for example, 12 is read as a long and then wrapped.
        /// </summary>
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            => reader.TokenType == JsonToken.Null ? null : _create(serializer.Deserialize<TValue>(reader));

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            => serializer.Serialize(writer, _value((TIdentifier)value));
    }
}
