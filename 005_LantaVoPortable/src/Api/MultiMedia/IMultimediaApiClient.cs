/*
 * Each call takes a token string. Uploaded images come back as UploadImageResponse items, and
 * CreateMultimediaDocument groups them into a DocumentId. That id, which is nullable here, later
 * fetches the stored files.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

using LantaVo.Portable.Api.MultiMedia.Model;
using LantaVo.Portable.Identifiers;

namespace LantaVo.Portable.Api.MultiMedia
{
    public interface IMultimediaApiClient
    {
        Task<byte[]> GetUploadedImageAsync(string token, string imageName);

        Task<UploadImageResponse> UploadImageAsync(string token, UploadImageRequest imageRequest);

        Task<DocumentId> CreateMultimediaDocument(string token, IEnumerable<UploadImageResponse> images);

        Task<MultimediaFileResponse[]> GetMultimediaDocument(string token, DocumentId? documentId);
    }
}
