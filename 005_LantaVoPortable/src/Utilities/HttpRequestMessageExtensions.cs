/*
 * Fluent helpers that set a bearer token and a JSON body on an HttpRequestMessage, each returning
 * the same request so calls chain.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using Newtonsoft.Json;

namespace LantaVo.Http.Extensions
{
    public static class HttpRequestMessageExtensions
    {
        public static HttpRequestMessage AddAuthorizationBearer(this HttpRequestMessage request, string token)
        {
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            return request;
        }

        /// <summary>
        /// Sends the value as the JSON body of the request.
        /// </summary>
        public static HttpRequestMessage AddJsonContent(this HttpRequestMessage request, object content)
        {
            // Newtonsoft serializes with its default settings; the content type is
            // application/json with UTF-8.
            request.Content = new StringContent(JsonConvert.SerializeObject(content), Encoding.UTF8, "application/json");
            return request;
        }
    }
}
