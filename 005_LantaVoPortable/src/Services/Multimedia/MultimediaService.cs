/*
 * Uploads identity and invoice images to a multimedia API and reads them back by document id. Each
 * public method fixes a scope or resource and delegates to one private upload or read helper. The
 * token strategy issues an access token before any API call. An upload sends every image and then
 * creates a document from the upload responses, returning its id. A read lists the document's
 * files and then downloads each one by name.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using LantaVo.Portable.Api.MultiMedia;
using LantaVo.Portable.Api.MultiMedia.Model;
using LantaVo.Portable.Api.Mars.Model;
using LantaVo.Portable.Identifiers;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Strategies;
using Dawn;

namespace LantaVo.Portable.Services.Multimedia
{
    public class MultimediaService : IMultimediaService
    {
        private readonly IMultimediaTokenStrategy _multimediaTokenStrategy;
        private readonly IMultimediaApiClient _multimediaApiClient;
        private readonly ILog _logger;

        public MultimediaService(IMultimediaApiClient multimediaApiClient, IMultimediaTokenStrategy multimediaTokenStrategy, ILog logger)
        {
            _multimediaTokenStrategy = multimediaTokenStrategy;
            _multimediaApiClient = multimediaApiClient;
            _logger = logger;
        }

        public async Task<DocumentId> UploadProofOfResidenceImages(IEnumerable<UploadImageRequest> images)
        {
            return await UploadImages(MultimediaScope.ProofOfResidence, images);
        }

        public async Task<DocumentId> UploadPassportImages(IEnumerable<UploadImageRequest> images)
        {
            return await UploadImages(MultimediaScope.Passport, images);
        }

        public async Task<DocumentId> UploadSelfieImages(IEnumerable<UploadImageRequest> images)
        {
            return await UploadImages(MultimediaScope.Selfie, images);
        }

        public async Task<DocumentId> UploadInvoiceImages(IEnumerable<UploadImageRequest> images)
        {
            return await UploadImages(MultimediaScope.Invoice, images);
        }

        public Task<IEnumerable<byte[]>> GetProofOfResidenceImages(DocumentId? documentId)
            => GetImages(MultimediaTokenResource.ProofOfResidence, documentId);

        public Task<IEnumerable<byte[]>> GetPassportImages(DocumentId? documentId)
            => GetImages(MultimediaTokenResource.Passport, documentId);

        public Task<IEnumerable<byte[]>> GetSelfie(DocumentId? documentId)
            => GetImages(MultimediaTokenResource.Selfie, documentId);

        public Task<IEnumerable<byte[]>> GetInvoiceImages(DocumentId? documentId)
            => GetImages(MultimediaTokenResource.Invoice, documentId);

        private async Task<IEnumerable<byte[]>> GetImages(MultimediaTokenResource resource, DocumentId? documentId)
        {
            // A null id throws here, before any token is requested.
            Guard.Argument(documentId).NotNull();

            // The read token is scoped to this one resource and document, so it carries the id as
            // its identifier string.
            MultimediaScope scope = new MultimediaScope
            {
                Operation = MultimediaTokenOperation.Read,
                Resource = resource,
                Identifier = $"{documentId}"
            };

            string readToken = await _multimediaTokenStrategy.GetAccessToken(scope);
            return await GetImage(documentId, readToken);
        }

        private async Task<IEnumerable<byte[]>> GetImage(DocumentId? documentId, string readToken)
        {
            _logger.Log("Get multimedia by ID");
            // The document response lists its stored files, and each listed file is then fetched
            // separately.
            var multimediaDocumentResponses = await _multimediaApiClient.GetMultimediaDocument(readToken, documentId);

            var result = new List<byte[]>();
            // Downloads run one at a time. The result keeps the order in which the document lists
            // its files, and an empty list yields an empty result.
            foreach (var multimediaDocumentResponse in multimediaDocumentResponses)
            {
                // The stored file name is the file name with the extension appended directly, so
                // the extension is expected to include its dot.
                var imageName = multimediaDocumentResponse.FileName + multimediaDocumentResponse.FileExtension;
                _logger.Log("Get file by name");
                var image = await _multimediaApiClient.GetUploadedImageAsync(readToken, imageName);

                result.Add(image);
            }

            return result;
        }

        private async Task<DocumentId> UploadImages(MultimediaScope scope, IEnumerable<UploadImageRequest> images)
        {
            _logger.Log("Request token : " + scope.FormatAsScopeString());

            // One token is reused for every image upload and for creating the document.
            var token = await _multimediaTokenStrategy.GetAccessToken(scope);
            // All uploads start together. Task.WhenAll returns the responses in the same order as
            // the input images, and it faults if any upload fails, so no document is created in
            // that case. An empty image sequence gives an empty response array.
            var response = await Task.WhenAll(images.Select(i =>
            {
                _logger.Log("Uploading image: " + i.OriginalFileName);
                return _multimediaApiClient.UploadImageAsync(token, i);
            }));

            _logger.Log("Creating multimedia document");
            // Creating the document groups the uploaded images under a single id, which the
            // matching Get method later reads with a read-scoped token.
            var documentId = await _multimediaApiClient.CreateMultimediaDocument(token, response);

            _logger.Log($"Document created : {documentId}");
            return documentId;
        }
    }
}
