/*
 * Wraps a SalesForce query result: the total record count, a completion flag and the records typed
 * as T.
 */
using Newtonsoft.Json;

namespace LantaVo.Portable.Api.SalesForce.Model
{
    public class SalesForceResponseRoot<T> : ISalesForceEntity
    {
        [JsonProperty("totalSize")]
        public int TotalSize { get; set; }

        [JsonProperty("done")]
        public bool Done { get; set; }

        [JsonProperty("records")]
        public T[] Records { get; set; }
    }
}
