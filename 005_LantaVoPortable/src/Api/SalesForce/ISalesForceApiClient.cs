/*
 * Sends a query string and returns the raw response. The token lets the caller cancel it.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace LantaVo.Portable.Api.SalesForce
{
    public interface ISalesForceApiClient
    {
        Task<HttpResponseMessage> QueryDataAsync(string query, CancellationToken cancellationToken);
    }
}
