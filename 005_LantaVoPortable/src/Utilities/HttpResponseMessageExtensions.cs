/*
 * Response helpers: DeserializeContent reads the body as a string and parses it with Json.NET into
 * T without checking the status, and EnsureSuccess returns on a success code and otherwise throws
 * an exception chosen by status.
 */
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using LantaVo.Portable.Api.Exceptions;

namespace LantaVo.Portable.Utilities
{
    public static class HttpResponseMessageExtensions
    {
        public static async Task<T> DeserializeContent<T>(this HttpResponseMessage response)
        {
            var content = await response.Content.ReadAsStringAsync();
            return JsonConvert.DeserializeObject<T>(content);
        }

        public static void EnsureSuccess(this HttpResponseMessage message)
        {
            if (message.IsSuccessStatusCode)
            {
                return;
            }
            // Only 400, 401 and 500 get their own exception types; any other failure, e.g. 404,
            // throws ApiConnectionFailureException with the enum name "NotFound" as its message.
            switch (message.StatusCode)
            {
                case HttpStatusCode.BadRequest:
                    throw new BadRequestException();
                case HttpStatusCode.InternalServerError:
                    throw new InternalServerErrorException();
                case HttpStatusCode.Unauthorized:
                    throw new UnauthorizedException();
                default:
                    throw new ApiConnectionFailureException(message.StatusCode.ToString());
            }
        }
    }

}
