/*
 * Callbacks for a document scan and upload flow. A successful upload reports a DocumentId, which
 * may be null, with the ScanDocumentType. Failures, deletion, unexpected exceptions, custom scans
 * and a camera permission denial each get their own method.
 */
using System;

using LantaVo.Portable.Identifiers;
using LantaVo.Portable.Models.Scanner;

namespace LantaVo.Portable.DocumentScanner
{
    public interface IDocumentImagePagerDelegate
    {
        void DocumentsFailedToUpload();

        void DocumentsUploaded(DocumentId? documentId, ScanDocumentType scanDocument);

        void UnexpectedExceptionOccurred(Exception e);

        void DocumentsDeleted();

        void DocumentScannedWithResult(DocumentScanResult documentScanResult);

        void CustomScanInvoked();

        void CameraPermissionDenied();
    }
}
