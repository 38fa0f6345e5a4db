/*
 * Runs one document or barcode scan at a time by pushing a scanner view controller and routing its
 * outcome back to the caller. The caller's callbacks are held in fields and reached through
 * private wrappers. Each ending path (result, error or cancel) clears _isRunning, pops the
 * scanner, calls the matching callback and then clears all stored callbacks. A scan requested
 * while another is running is ignored, and no callback is made.
 */
using System;
using LantaVo.iOS.Views.Common.Scanner;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Models.Scanner;
using LantaVo.Portable.Resources;

namespace LantaVo.iOS.Services
{
    public class ScannerService : IScannerService
    {
        private readonly IIosNavigationService _navigationService;
        private readonly IResourceService _resourceService;

        /// <summary>
        /// Guards both entry points and every ending wrapper, so only the first ending of a scan
        /// pops the view and notifies the caller.
        /// </summary>
        private bool _isRunning = false;
        private Action<DocumentScanResult> _onDocumentScan;
        private Action<BarcodeScanResult> _onBarcodeScan;
        private Action<Exception> _onError;
        private Action _onStart;
        private Action _onCancel;

        public ScannerService(IIosNavigationService navigationService, IResourceService resourceService)
        {
            _navigationService = navigationService;
            _resourceService = resourceService;
        }

        public void ScanDocument(Action onStart, Action<DocumentScanResult> onSuccess, Action<Exception> onError, Action onCancel)
        {
            if (!_isRunning)
            {
                // The callbacks are stored before the view is pushed, and _isRunning is set only
                // after PushViewController returns.
                _onStart = onStart;
                _onDocumentScan = onSuccess;
                _onError = onError;
                _onCancel = onCancel;

                // The config name and the localized page title select document scanning; the
                // barcode path differs only in these and in its success wrapper.
                var scannerViewController = new ScannerViewControllerBase(OnStartScanWrapper,
                                                             OnDocumentScanWrapper,
                                                             OnScanErrorWrapper,
                                                             OnCancel,
                                                            "scanning_document_config",
                                                            _resourceService.GetString("PassportScannnerPageTitle"));

                _navigationService.PushViewController(scannerViewController);
                _isRunning = true;
            }
        }

        public void ScanBarcode(Action onStart, Action<BarcodeScanResult> onScan, Action<Exception> onError, Action onCancel)
        {
            if (!_isRunning)
            {
                _onStart = onStart;
                _onBarcodeScan = onScan;
                _onError = onError;
                _onCancel = onCancel;

                var scannerViewController = new ScannerViewControllerBase(OnStartScanWrapper,
                                                             OnBarcodeScanWrapper,
                                                             OnScanErrorWrapper,
                                                             OnCancel,
                                                            "scanning_barcode_config",
                                                            _resourceService.GetString("BarcodeScannnerPageTitle"));

                _navigationService.PushViewController(scannerViewController);
                _isRunning = true;
            }
        }

        /// <summary>
        /// This two-callback form passes null start and cancel actions, which the wrappers skip
        /// through their null checks.
        /// </summary>
        void IScannerService.ScanBarcode(Action<BarcodeScanResult> onScan, Action<Exception> onError) => ScanBarcode(null, onScan, onError, null);

        private void OnStartScanWrapper()
        {
            _onStart?.Invoke();
        }

        /// <summary>
        /// The result is cast with as, so a result of any other type reaches the caller as null.
        /// </summary>
        private void OnDocumentScanWrapper(object scanResult)
        {
            if (_isRunning)
            {
                // The flag is cleared first, so a second ending from the same scan is ignored.
                _isRunning = false;
                _navigationService.PopViewController();
                _onDocumentScan?.Invoke(scanResult as DocumentScanResult);
                ResetState();
            }
        }

        private void OnBarcodeScanWrapper(object scanResult)
        {
            if (_isRunning)
            {
                _isRunning = false;
                _navigationService.PopViewController();

                _onBarcodeScan?.Invoke(scanResult as BarcodeScanResult);
                ResetState();
            }
        }

        private void OnScanErrorWrapper(Exception ex)
        {
            if (_isRunning)
            {
                _isRunning = false;
                _navigationService.PopViewController();
                _onError.Invoke(ex);
                ResetState();
            }
        }

        private void OnCancel()
        {
            if (_isRunning)
            {
                _isRunning = false;
                _navigationService.PopViewController();
                _onCancel?.Invoke();
                ResetState();
            }
        }

        /// <summary>
        /// Drops every stored callback so the next scan starts with none left over from the
        /// previous one.
        /// </summary>
        private void ResetState()
        {
            _onStart = null;
            _onDocumentScan = null;
            _onBarcodeScan = null;
            _onError = null;
            _onCancel = null;
        }
    }
}
