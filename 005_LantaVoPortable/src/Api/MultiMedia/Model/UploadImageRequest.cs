/*
 * Carries the raw image bytes and the original file name for one upload.
 */
using System.Net.Mime;

namespace LantaVo.Portable.Api.MultiMedia.Model
{
    public record UploadImageRequest
    {
        public byte[] FileContent { get; init; }
        public string OriginalFileName { get; init; }
    }
}
