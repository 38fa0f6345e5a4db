/*
 * Hosts a camera scanner that reads ITF and Code 128 barcodes, passes the first usable result to
 * the shared scanner service and then closes itself. On every resume it fetches the service and
 * sets up the scan view. On pause it detaches its handlers and drops the service, so a callback
 * arriving after pause has no service to notify. Scanning starts only once the camera reports it
 * is open. A result or a camera error cancels scanning first.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using AT.Zalnelix.Pelmerel.Camera;
using AT.Zalnelix.Pelmerel.Modules;
using AT.Zalnelix.Pelmerel.Modules.Barcode;
using AT.Zalnelix.Pelmerelxamarin.Support.Modules.Barcode;
using CommonServiceLocator;
using LantaVo.Droid.Services;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Models.Scanner;
using LantaVo.Portable.Statics;
using Toolbar = Android.Widget.Toolbar;

namespace LantaVo.Droid.Activities.Common
{
    [Activity(Label = "BarcodeScannerActivity")]
    public class BarcodeScannerActivity : ActivityBase, IBarcodeResultListener
    {
        /// <summary>
        /// Cast to the concrete ScannerService so its OnBarcodeScan and OnBarcodeScanError
        /// callbacks can be invoked directly. It is null between OnPause and the next OnResume, and
        /// also null if the registered IScannerService is another type.
        /// </summary>
        ScannerService _scannerService;
        readonly ITrackingService _trackingService;
        BarcodeScanView _scanView;

        Toolbar _toolbar;
        Toolbar Toolbar => _toolbar ?? (_toolbar = FindViewById<Toolbar>(Resource.Id.toolbar_main));

        public BarcodeScannerActivity()
        {
            _trackingService = ServiceLocator.Current.GetInstance<ITrackingService>();
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_barcode_scanner);
            RegisterToolbar(Toolbar, Resources.GetString(Resource.String.qr_scanner_scan_qr_code));
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Fetched again on each resume because OnPause sets it back to null.
            _scannerService = ServiceLocator.Current.GetInstance<IScannerService>() as ScannerService;
            _scanView = FindViewById<BarcodeScanView>(Resource.Id.main_scan_view_vin);
            _scanView.KeepScreenOn = true;
            _scanView.SetBarcodeFormats(
                NativeBarcodeScanView.BarcodeFormat.Itf, 
                NativeBarcodeScanView.BarcodeFormat.Code128);
            _scanView.SetConfigFromAsset("scanConfigBarcode.json");
            // This activity is passed as the IBarcodeResultListener, so decoded codes arrive in
            // OnResult.
            _scanView.InitPelmerel(AppKeys.PelmerelLicenseKey, this);
            RegisterEvents();
        }

        protected override void OnPause()
        {
            base.OnPause();
            UnregisterEvents();
            _scanView.KeepScreenOn = false;
            _scannerService = null;
        }

        protected override void RegisterEvents()
        {
            _scanView.CameraOpened += OnScanViewOnCameraOpened;
            _scanView.CameraError += OnScanViewOnCameraError;
            Toolbar.NavigationOnClick += ToolbarOnNavigationOnClick;
        }

        protected override void UnregisterEvents()
        {
            _scanView.CameraOpened -= OnScanViewOnCameraOpened;
            _scanView.CameraError -= OnScanViewOnCameraError;
            Toolbar.NavigationOnClick -= ToolbarOnNavigationOnClick;
        }

        /// <summary>
        /// Camera failures stop scanning and are passed on through the service's
        /// OnBarcodeScanError. The screen stays open.
        /// </summary>
        void OnScanViewOnCameraError(object s, CameraErrorEventArgs e)
        {
            _scanView.CancelScanning();
            _scannerService?.OnBarcodeScanError?.Invoke(e.Event);
        }

        void OnScanViewOnCameraOpened(object s, CameraOpenedEventArgs e)
        {
            try
            {
                // Scanning starts here rather than in OnResume so that it begins only once the
                // camera is open. If starting fails, the failure goes to tracking and the screen
                // stays open without scanning.
                _scanView.StartScanning();
            }
            catch (System.Exception exception)
            {
                _trackingService.TrackException(exception.ToString(), false, exception);
            }
        }

        public void OnResult(BarcodeResult scanResult)
        {
            // Cancelled before the null check, so scanning stops even when the result has no
            // value; in that case the screen stays open but idle.
            _scanView.CancelScanning();
            if (scanResult.Result == null)
                return;

            var result = new BarcodeScanResult(scanResult.Result.ToString());           

            _scannerService?.OnBarcodeScan?.Invoke(result);
            // Leaves the screen once the result has been handed to the service.
            OnBackPressed();
        }
    }
}
