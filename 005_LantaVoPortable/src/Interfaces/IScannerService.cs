using System;
using LantaVo.Portable.Models.Scanner;

namespace LantaVo.Portable.Interfaces
{
    public interface IScannerService
    {
        /// <summary>
        /// Results arrive through callbacks, not a returned task. Passport scanning also reports
        /// when it starts and when it is cancelled.
        /// </summary>
        void ScanPassport(Action onStart, Action<PassportScanResult> onSuccess, Action<Exception> onError, Action onCancel)
            => onError?.Invoke(new NotSupportedException("This scanner reads no passports; it scans identity documents."));

        void ScanBarcode(Action<BarcodeScanResult> onScan, Action<Exception> onError);

        /// <summary>
        /// Scans an identity document. A platform whose scanner reads no documents reports an error.
        /// </summary>
        void ScanDocument(Action onStart, Action<DocumentScanResult> onSuccess, Action<Exception> onError, Action onCancel)
            => onError?.Invoke(new NotSupportedException("This scanner reads no identity documents."));
    }
}
