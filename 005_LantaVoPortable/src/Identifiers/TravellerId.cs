/*
 * Wraps a traveller's numeric id in its own type, read and written in JSON as a bare number.
 */
using Newtonsoft.Json;

namespace LantaVo.Portable.Identifiers
{
    /// <summary>
    /// The traveller profile id ("tpid").
    /// </summary>
    [JsonConverter(typeof(TravellerIdJsonConverter))]
    public record TravellerId(long Value)
    {
        /// <summary>
        /// Prints only the number, so in a path it reads "12" rather than the record's default
        /// text.
        /// </summary>
        public override string ToString() => Value.ToString();
    }

    public class TravellerIdJsonConverter() : IdentifierJsonConverter<TravellerId, long>(value => new TravellerId(value), id => id.Value);
}
