/*
 * Builds an HttpClient, with timeout defaulting to 30 when omitted.
 */
using System.Net.Http;

namespace LantaVo.Portable.Api
{
    public interface IHttpClientBuilder
    {
        HttpClient Build(int timeout = 30);
    }
}
