/*
 * Raw HTTP verbs against a path, each returning the HttpResponseMessage untouched. Calls that send
 * a body take a media type that defaults to MediaType.Application.Json, and DELETE comes both with
 * and without a body.
 */
using System.Net.Http;
using System.Threading.Tasks;

namespace LantaVo.Portable.Api.Mars
{
    public interface IMarsV2ApiClient
    {
        Task<HttpResponseMessage> GetAsync(string path);

        Task<HttpResponseMessage> PostAsync(string path, HttpContent body, string mediaTypeHeader = MediaType.Application.Json);

        Task<HttpResponseMessage> PutAsync(string path, HttpContent body, string mediaTypeHeader = MediaType.Application.Json);

        Task<HttpResponseMessage> DeleteAsync(string path);

        Task<HttpResponseMessage> DeleteAsync(string path, HttpContent body, string mediaTypeHeader = MediaType.Application.Json);
    }
}
