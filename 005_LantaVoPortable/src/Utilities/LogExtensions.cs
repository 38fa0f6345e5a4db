/*
 * Extension methods on ILog that read the body of an HTTP request or response as a string; a null
 * request, a request without content and a null response return at once without reading anything.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Models.Scanner;

namespace LantaVo.Portable.Utilities
{
    public static class LogExtensions
    {
        public static async Task LogRequest(this ILog logger, HttpRequestMessage request)
        {
            // A request without a body (a GET) has nothing to read.
            if (request?.Content == null)
            {
                return;
            }

            string text;

            text = $"Content: {await request.Content.ReadAsStringAsync()}";
        }

        public static async Task LogResponse(this ILog logger, HttpResponseMessage response)
        {
            if (response == null)
            {
                return;
            }

            // Only a null response is checked before its Content is read.
            await response.Content.ReadAsStringAsync();
        }
    }
}
