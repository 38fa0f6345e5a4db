/*
 * Extends the general client with a registration source code, a request for a card's pass by card
 * number, and a POST that also takes query strings.
 */
using System.Net.Http;
using System.Threading.Tasks;

namespace LantaVo.Portable.Api
{
    public interface IMercuryApiClient : IApiClient
    {
        string RegistrationSourceCode { get; }

        Task<HttpResponseMessage> GetGbCardRequestAsync(string gbCardNumber);

        Task<HttpResponseMessage> PostAsync(string path, string body, params string[] queryStrings);
    }
}
