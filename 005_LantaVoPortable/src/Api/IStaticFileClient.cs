/*
 * Reads files by relative path and query strings, with the same GET shape as the general client.
 */
using System.Net.Http;
using System.Threading.Tasks;

namespace LantaVo.Portable.Api
{
    public interface IStaticFileClient
    {
        Task<HttpResponseMessage> GetRequestAsync(string path, params string[] queryStrings);
    }
}
