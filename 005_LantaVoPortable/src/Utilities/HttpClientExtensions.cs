/*
 * Sends a request after adding a User-Agent made of the device platform and OS version, and
 * rewraps HttpRequestException, WebException and TaskCanceledException (timeouts included) as
 * ApiConnectionFailureException, keeping the original as the inner exception; error status codes
 * come back as normal responses.
 */
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.Maui.Devices;
using LantaVo.Portable.Api.Exceptions;

namespace LantaVo.Portable.Utilities;

public static class HttpClientExtensions
{
    public static async Task<HttpResponseMessage> ExecuteRequestAsync(this HttpClient client, HttpRequestMessage request)
    {
        try
        {
            request.Headers.TryAddWithoutValidation("User-Agent", $"{DeviceInfo.Current.Platform}/{DeviceInfo.Current.VersionString}");
            return await client.SendAsync(request);
        }
        catch (Exception ex) when (ex is HttpRequestException or WebException or TaskCanceledException)
        {
            throw new ApiConnectionFailureException(ex.Message, ex);
        }
    }
}
