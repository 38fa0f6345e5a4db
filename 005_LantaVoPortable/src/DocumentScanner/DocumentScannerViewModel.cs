/*
 * Drives capture and upload of document images for one ScanDocumentType, and reloads earlier
 * uploads by id. The DocumentType field picks both the capture service in StartDocumentScanner and
 * the multimedia service call for download and upload, so it must be set before ScanCommand runs
 * or InitWithDocumentId is called. Every capture path, like SetSelectedImagesIfAny, first replaces
 * Images and then starts UploadDocuments on the thread pool. That upload stores the images in the
 * multimedia cache under the returned id and publishes the id through DocumentId. Progress and
 * caught exceptions are reported through events rather than return values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using LantaVo.Portable.Api.MultiMedia.Model;
using LantaVo.Portable.Common;
using LantaVo.Portable.Identifiers;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Models.Scanner;
using LantaVo.Portable.Services.Multimedia;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Utilities;
using LantaVo.Portable.Resources;

namespace LantaVo.Portable.DocumentScanner
{
    public class DocumentScannerViewModel : ViewModelBase
    {
        private readonly IMultimediaCache _multimediaCache;
        private readonly IMultimediaService _multimediaService;
        private readonly IDocumentScanner _documentScanner;
        private readonly IScannerService _scannerService;
        private readonly ITakeSelfieService _takeSelfieService;

        /// <summary>
        /// Plain public field, so changing it raises no property change. A value that no switch
        /// handles makes scanning, download and upload throw ArgumentOutOfRangeException. Download
        /// and upload turn that into UnexpectedExceptionOccurred, while StartDocumentScanner lets
        /// it escape the command.
        /// </summary>
        public ScanDocumentType DocumentType;

        public RelayCommand ScanCommand { get; }

        public DocumentScannerViewModel(INavigationService navigationService, ITrackingService trackingService,
            IResourceService resourceService, IMultimediaCache multimediaCache, IMultimediaService multimediaService,
            IDocumentScanner documentScanner, IScannerService scannerService, ITakeSelfieService takeSelfieService)
            : base(navigationService, trackingService, resourceService)
        {
            _multimediaCache = multimediaCache;
            _multimediaService = multimediaService;
            _documentScanner = documentScanner;
            _scannerService = scannerService;
            _takeSelfieService = takeSelfieService;

            ScanCommand = new RelayCommand(this, StartDocumentScanner);
            DeleteImagesCommand = new RelayCommand(this, DeleteImages);
        }

        public event EventHandler ProcessingStarted;
        public event EventHandler ProcessingFinished;

        public event EventHandler UploadStarted;
        public event EventHandler UploadFinished;
        public event EventHandler UploadFailed;

        public event EventHandler<Exception> UnexpectedExceptionOccurred;

        public event EventHandler DownloadStarted;
        public event EventHandler DownloadFinished;

        private IEnumerable<byte[]> _images;
        public IEnumerable<byte[]> Images
        {
            get { return _images; }
            // Raises the change notification on every assignment, even when the same sequence is
            // assigned again.
            set
            {
                _images = value;
                RaisePropertyChanged("Images");
            }
        }

        private DocumentId? _documentId;
        public DocumentId? DocumentId
        {
            get { return _documentId; }
            set
            {
                // Nullable equality: assigning null while the id is already null, or assigning the
                // same id again, returns without raising DocumentId.
                if (value.Equals(_documentId))
                    return;

                _documentId = value;

                RaisePropertyChanged("DocumentId");
            }
        }

        private DocumentScanResult _documentScanResult;
        public DocumentScanResult DocumentScanResult
        {
            get
            {
                return _documentScanResult;
            }

            set
            {
                if (value.Equals(_documentScanResult))
                    return;

                _documentScanResult = value;

                RaisePropertyChanged("DocumentScanResult");
            }
        }

        public RelayCommand DeleteImagesCommand { get; }

        /// <summary>
        /// Stores the id first. It fetches nothing when the id is null or when Images already holds
        /// an image. Otherwise it tries the cache and asks the service only on a miss.
        /// DownloadStarted and DownloadFinished bracket every call, including the early returns,
        /// and any exception goes to UnexpectedExceptionOccurred instead of being thrown.
        /// </summary>
        public async Task InitWithDocumentId(DocumentId? documentId)
        {
            try
            {
                OnDownloadStarted();

                DocumentId = documentId;
                if (documentId == null)
                    return;

                var images = Images;
                // A null Images makes the lifted comparison false, so a null sequence is treated
                // like an empty one and the load goes on.
                if (images?.Count() > 0)
                    return;

                var docId = documentId.Value;

                var cachedImages = _multimediaCache.Retrieve(docId);
                if (!cachedImages.HasItems())
                {
                    var task = CreateImageDownloadTask(docId);
                    cachedImages = await task;

                    // Writing the downloaded images back means the next call with this id is
                    // served from the cache.
                    _multimediaCache.Save(docId, cachedImages);
                }

                Images = cachedImages;
            }
            catch (Exception e)
            {
                OnUnexpectedExceptionOccurred(e);
            }
            finally
            {
                OnDownloadFinished();
            }
        }

        public void OnImageViewTap(byte[] image)
        {
            NavigationService.Navigate(AppPages.ImageDetails, image);
        }

        /// <summary>
        /// Replaces Images and uploads only when the sequence has at least one element. An empty
        /// sequence leaves the current images and DocumentId alone, and a null one throws from Any.
        /// </summary>
        public void SetSelectedImagesIfAny(IEnumerable<byte[]> images)
        {
            if (images.Any())
            {
                Images = images;
                // Not awaited; UploadDocuments catches its own exceptions and reports them through
                // events.
                Task.Run(async () => await UploadDocuments());
            }
        }

        /// <summary>
        /// Maps DocumentType to the matching download call; Document maps to the passport images.
        /// </summary>
        private Task<IEnumerable<byte[]>> CreateImageDownloadTask(DocumentId documentId)
        {
            switch (DocumentType)
            {
                case ScanDocumentType.ProofOfResidence:
                    return _multimediaService.GetProofOfResidenceImages(documentId);
                case ScanDocumentType.Document:
                    return _multimediaService.GetPassportImages(documentId);
                case ScanDocumentType.Selfie:
                    return _multimediaService.GetSelfie(documentId);
                case ScanDocumentType.Invoice:
                    return _multimediaService.GetInvoiceImages(documentId);
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Uses an empty sequence rather than null and clears DocumentId, so a later
        /// InitWithDocumentId loads again instead of keeping these images.
        /// </summary>
        private void DeleteImages()
        {
            Images = Enumerable.Empty<byte[]>();
            DocumentId = null;
        }

        private void OnStart()
        {

        }

        /// <summary>
        /// Success callback of the scanner service. The result carries one Base64 image, which
        /// becomes the only element of Images before the upload starts. Invalid Base64 throws
        /// FormatException inside this callback, before the result is stored.
        /// </summary>
        private void OnSuccess(DocumentScanResult scanResult)
        {
            Images = new List<byte[]> { Convert.FromBase64String(scanResult.DocumentImage) };
            DocumentScanResult = scanResult;

            Task.Run(async () => await UploadDocuments());
        }

        private void OnError(Exception ex)
        {

        }

        private void OnCancel()
        {

        }

        /// <summary>
        /// Document uses the scanner service with start, success, error and cancel callbacks. Proof
        /// of residence and invoice use the document scanner, which hands back a sequence of
        /// images. Selfie uses the selfie service. Each path sets Images in its callback and then
        /// uploads.
        /// </summary>
        private void StartDocumentScanner()
        {
            switch (DocumentType)
            {
                case ScanDocumentType.Document:
                    _scannerService.ScanDocument(OnStart, OnSuccess, OnError, OnCancel);
                    break;
                case ScanDocumentType.ProofOfResidence:
                case ScanDocumentType.Invoice:
                    _documentScanner.ScanForDocuments(images =>
                        {
                            Images = images;
                            Task.Run(async () => await UploadDocuments());
                        });
                    break;
                case ScanDocumentType.Selfie:
                    // The two processing handlers let ProcessingStarted and ProcessingFinished
                    // surround the selfie work. The single returned image is wrapped into a
                    // one-element array.
                    _takeSelfieService.TakePhoto(ProcessingSelfieStarted, ProcessingSelfieFinished, image =>
                    {
                        Images = image.Yield().ToArray();
                        Task.Run(async () => await UploadDocuments());
                    });
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Raises UploadStarted. On failure it raises UploadFailed followed by
        /// UnexpectedExceptionOccurred, and it raises UploadFinished in every case. DocumentId
        /// changes only when the upload succeeds.
        /// </summary>
        private async Task UploadDocuments()
        {
            try
            {
                OnUploadStarted();
                var documentId = await GenerateDocumentId();
                // The cache is filled before DocumentId is published, so anything that looks the
                // new id up in the cache finds these images.
                _multimediaCache.Save(documentId, _images);
                DocumentId = documentId;
            }
            catch (Exception e)
            {
                OnUploadFailed();
                OnUnexpectedExceptionOccurred(e);
            }
            finally
            {
                OnUploadFinished();
            }
        }

        /// <summary>
        /// Builds one upload request per image in _images, each named with a new random GUID
        /// followed by .jpg. The Select is lazy, so the requests are created as the upload service
        /// enumerates them.
        /// </summary>
        private async Task<DocumentId> GenerateDocumentId()
        {
            var imageRequests = _images.Select(imageData => new UploadImageRequest
            {
                FileContent = imageData,
                OriginalFileName = Guid.NewGuid() + ".jpg"
            });

            return await CreateDocumentUploadTask(imageRequests);
        }

        private Task<DocumentId> CreateDocumentUploadTask(IEnumerable<UploadImageRequest> uploadRequests)
        {
            switch (DocumentType)
            {
                case ScanDocumentType.ProofOfResidence:
                    return _multimediaService.UploadProofOfResidenceImages(uploadRequests);
                case ScanDocumentType.Document:
                    return _multimediaService.UploadPassportImages(uploadRequests);
                case ScanDocumentType.Selfie:
                    return _multimediaService.UploadSelfieImages(uploadRequests);
                case ScanDocumentType.Invoice:
                    return _multimediaService.UploadInvoiceImages(uploadRequests);
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        protected void ProcessingSelfieStarted()
        {
            ProcessingStarted?.Invoke(this, EventArgs.Empty);
        }

        protected void ProcessingSelfieFinished()
        {
            ProcessingFinished?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Each raiser uses a null-conditional invoke, so raising with no subscribers does nothing.
        /// Being virtual, a subclass can add to it.
        /// </summary>
        protected virtual void OnUploadStarted()
        {
            UploadStarted?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnUploadFinished()
        {
            UploadFinished?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnUploadFailed()
        {
            UploadFailed?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnDownloadStarted()
        {
            DownloadStarted?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnDownloadFinished()
        {
            DownloadFinished?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnUnexpectedExceptionOccurred(Exception e)
        {
            UnexpectedExceptionOccurred?.Invoke(this, e);
        }
    }
}
