/*
 * Serves resources embedded in this assembly through the same request shape as an HTTP client. The
 * path is the manifest resource name, and the resource's text becomes the body of a 200 response.
 * Query strings are ignored.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;

namespace LantaVo.Portable.Api
{
    public class EmbeddedResourceFileClient : IEmbeddedResourceFileClient, IStaticFileClient
    {
        public async Task<HttpResponseMessage> GetRequestAsync(string path, params string[] queryStrings)
        {
            try
            {
                // A missing resource gives a null stream, and the StreamReader constructor then
                // throws. Any such failure ends in the catch below as an empty 400 response rather
                // than an exception.
                Stream fileStream = typeof(EmbeddedResourceFileClient).GetTypeInfo().Assembly.GetManifestResourceStream(path);
                string result = null;
                using (StreamReader reader = new StreamReader(fileStream))
                {
                    result = await reader.ReadToEndAsync();
                }

                return new HttpResponseMessage(HttpStatusCode.OK)
                {
                    Content = new StringContent(result)
                };
            }
            catch (Exception)
            {
                return new HttpResponseMessage(HttpStatusCode.BadRequest);
            }
        }
    }
}
