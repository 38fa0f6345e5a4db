/*
 * Callback contract for reporting that the document id changed.
 */
using LantaVo.Portable.Identifiers;

namespace LantaVo.iOS.Views.Common.DocumentScanner
{
    public interface IDocumentScannerDelegate
    {
        void DocumentIdChanged(DocumentId documentId);
    }
}
