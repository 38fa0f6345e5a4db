/*
 * Fetches everything at a URI, such as an image, as one byte array.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace LantaVo.Portable.Api
{
    public interface IImageLoadClient
    {
        Task<byte[]> GetByteArrayAsync(Uri uri);
    }
}
