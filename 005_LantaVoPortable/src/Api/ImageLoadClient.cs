/*
 * An HttpClient that also implements IImageLoadClient. Its GetByteArrayAsync is implemented
 * explicitly and forwards to the inherited method of the same name.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace LantaVo.Portable.Api
{
    public class ImageLoadClient : HttpClient, IImageLoadClient
    {
        public ImageLoadClient()
        {
        }
        
        Task<byte[]> IImageLoadClient.GetByteArrayAsync(Uri uri)
        {
            return GetByteArrayAsync(uri);
        }
    }
}
