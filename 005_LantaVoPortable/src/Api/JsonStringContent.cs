/*
 * Wraps any object as UTF-8 JSON request content, serializing it with Newtonsoft.Json.
 */
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;

namespace LantaVo.Portable.Api
{
    public class JsonStringContent<T> : StringContent
    {
        public JsonStringContent(T obj)
            : base(JsonConvert.SerializeObject(obj), Encoding.UTF8, "application/json")
        {
        }
    }
}
