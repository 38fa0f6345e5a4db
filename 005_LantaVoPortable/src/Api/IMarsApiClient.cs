/*
 * Extends the general client with the host it targets, a GET for a refund pass and a DELETE, both
 * taking a path and query strings.
 */
using System.Net.Http;
using System.Threading.Tasks;

namespace LantaVo.Portable.Api
{
    public interface IMarsApiClient : IApiClient
    {
        string ApiHostName { get; }

        Task<HttpResponseMessage> GetRefundPassAsync(string path, params string[] queryStrings);

        Task<HttpResponseMessage> DeleteAsync(string path, params string[] queryStrings);
    }
}
