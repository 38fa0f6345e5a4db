/*
 * Sends one query string to the data service and returns the raw response; the token lets the
 * caller cancel it.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;


namespace LantaVo.Portable.Api
{
    public interface ISalesForceApiClient
    {
        Task<HttpResponseMessage> QueryDataAsync(string query, CancellationToken cancellationToken);
    }
}
