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
            if (request == null)
            {
                return;
            }

            string text;

            // A null Content throws here, because only the request itself is checked for null.
            text = $"Content: {await request.Content.ReadAsStringAsync()}";
        }

        public static async Task LogResponse(this ILog logger, HttpResponseMessage response)
        {
            if (response == null)
            {
                return;
            }

            // The body is read and then thrown away, and nothing is passed to logger.
            await response.Content.ReadAsStringAsync();
        }
    }
}
