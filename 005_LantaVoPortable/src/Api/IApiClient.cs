/*
 * Declares the HTTP calls a service client offers: a GET with query strings, a POST with a body
 * and an optional language, and PUTs with or without a body. Each gives back the raw
 * HttpResponseMessage for the caller to inspect.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using LantaVo.Portable.Legacy;

namespace LantaVo.Portable.Api
{
    public interface IApiClient
    {
        Task<HttpResponseMessage> GetRequestAsync(string path, params string[] queryStrings);

        Task<HttpResponseMessage> PostAsync(string path, string body, string acceptLanguage = null);

        Task<HttpResponseMessage> PutAsync(string path, params string[] queryStrings);

        Task<HttpResponseMessage> PutContentAsync(string path, string putBodyContent, params string[] queryStrings);
    }


}
