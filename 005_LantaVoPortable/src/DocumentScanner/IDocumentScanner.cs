/*
 * Passes the scanned images to the callback as byte arrays.
 */
using System;
using System.Collections.Generic;

namespace LantaVo.Portable.DocumentScanner
{
    public interface IDocumentScanner
    {
        void ScanForDocuments(Action<IEnumerable<byte[]>> documentsScanned);
    }
}
