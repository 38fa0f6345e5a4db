/*
 * Scans documents for a given DocumentScanResult and passes the captured images to the callback as
 * byte arrays.
 */
using System;
using System.Collections.Generic;

using LantaVo.Portable.Models.Scanner;

namespace LantaVo.Portable.Interfaces
{
    public interface IPassportScannerService
    {
        void ScanForDocuments(Action<IEnumerable<byte[]>> documentsScanned, DocumentScanResult scanResult);
    }
}
