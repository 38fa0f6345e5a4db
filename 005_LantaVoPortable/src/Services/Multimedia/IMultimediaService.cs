using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using LantaVo.Portable.Api.MultiMedia.Model;
using LantaVo.Portable.Identifiers;

namespace LantaVo.Portable.Services.Multimedia
{
    /// <summary>
    /// Uploads and fetches traveller document images. Every upload returns the document id that the
    /// matching Get call later takes.
    /// </summary>
    public interface IMultimediaService
    {
        /// <summary>
        /// Uploads the specified image(s) to the multimedia server.
        /// </summary>
        /// <param name="images">The list of images to update.</param>
        /// <returns>The document Id or null if the upload failed.</returns>
        Task<DocumentId> UploadProofOfResidenceImages(IEnumerable<UploadImageRequest> images);

        /// <summary>
        /// Uploads the specified image(s) to the multimedia server.
        /// </summary>
        /// <returns>The document Id or null if the upload failed.</returns>
        Task<DocumentId> UploadPassportImages(IEnumerable<UploadImageRequest> images);

        /// <summary>
        /// The same upload contract as the passport and residence methods.
        /// </summary>
        Task<DocumentId> UploadSelfieImages(
            IEnumerable<UploadImageRequest> images);

        /// <summary>
        /// The same upload contract as the passport and residence methods.
        /// </summary>
        Task<DocumentId> UploadInvoiceImages(
            IEnumerable<UploadImageRequest> images);

        /// <summary>
        /// Gets the proof of residence images asynchronously.
        /// </summary>
        /// <param name="documentId">The document id.</param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException">When the specified document Id is null.</exception>
        Task<IEnumerable<byte[]>> GetProofOfResidenceImages(DocumentId? documentId);

        /// <summary>
        /// Gets the passport images asynchronously.
        /// </summary>
        /// <param name="documentId">The document id.</param>
        /// <returns>The list of images.</returns>
        /// <exception cref="ArgumentNullException">When the specified document Id is null.</exception>
        Task<IEnumerable<byte[]>> GetPassportImages(DocumentId? documentId);

        /// <summary>
        /// The parameter is nullable, so implementations have to deal with a null id, as the
        /// documented getters do by throwing.
        /// </summary>
        Task<IEnumerable<byte[]>> GetSelfie(DocumentId? documentId);

        /// <summary>
        /// Gets the invoice images asynchronously.
        /// </summary>
        /// <param name="documentId">The document id.</param>
        /// <returns>The list of images.</returns>
        /// <exception cref="ArgumentNullException">When the specified document Id is null.</exception>
        Task<IEnumerable<byte[]>> GetInvoiceImages(DocumentId? documentId);
    }
}
