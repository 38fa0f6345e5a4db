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
        void ScanPassport(Action onStart, Action<PassportScanResult> onSuccess, Action<Exception> onError, Action onCancel);

        void ScanBarcode(Action<BarcodeScanResult> onScan, Action<Exception> onError);
    }
}
