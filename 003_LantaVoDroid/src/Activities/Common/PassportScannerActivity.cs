/*
 * Hosts a camera view that reads the machine-readable zone of a passport and reports the outcome
 * to the scanner service through its callbacks. OnResume sets up the view and its event handlers
 * each time, and OnPause removes them again. Once the camera opens, scanning starts. A camera
 * error or a readable identity result ends scanning and is passed to the service. A successful
 * result closes the activity, while leaving by the back button reports a cancel. The service is
 * cleared on pause, so callbacks that arrive afterwards are dropped.
 */
using System;
using System.Globalization;
using Android.App;
using Android.OS;
using Android.Widget;
using AT.Zalnelix.Pelmerelxamarin.Support.Modules.Mrz;
using CommonServiceLocator;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Models.Scanner;
using LantaVo.Droid.Services;
using LantaVo.Portable.Statics;

namespace LantaVo.Droid.Activities.Common
{
    [Activity]
    public class PassportScannerActivity : ActivityBase, IMrzResultListener
    {
        private ScannerService _scannerService;

        private readonly ITrackingService _trackingService;

        private MrzScanView _scanView;
        private Toolbar _toolbar;
        /// <summary>
        /// Looked up on first access and then cached, so both RegisterEvents and UnregisterEvents
        /// work on the same toolbar instance.
        /// </summary>
        private Toolbar Toolbar => _toolbar ?? (_toolbar = FindViewById<Toolbar>(Resource.Id.toolbar_default_fullscreen));

        /// <summary>
        /// Set only by OnResult just before it calls OnBackPressed, so a closing that follows a
        /// successful scan does not also report a cancel.
        /// </summary>
        private bool _isComingFromSuccessfulScan;

        /// <inheritdoc />
        /// <summary>
        /// Default constructor
        /// </summary>
        public PassportScannerActivity()
        {
            // Resolved once for the lifetime of the activity, unlike the scanner service, which is
            // resolved again on every resume.
            _trackingService = ServiceLocator.Current.GetInstance<ITrackingService>();
        }

        /// <summary>
        /// Called when [create].
        /// </summary>
        /// <param name="savedInstanceState">The saved instance state.</param>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.PassportScannerLayout);

            RegisterToolbar(Toolbar, Resources.GetString(Resource.String.scanner_passport_title));
        }

        /// <summary>
        /// Called when [resume].
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();

            // The `as` cast yields null if the registered implementation is not a ScannerService,
            // and every callback below is then skipped by its null-conditional call.
            _scannerService = ServiceLocator.Current.GetInstance<Portable.Interfaces.IScannerService>() as ScannerService;

            _scanView = FindViewById<MrzScanView>(Resource.Id.passport_scan_view);

            _scanView.KeepScreenOn = true;
            _scanView.StrictMode = false;

            // The configuration is applied before initialisation, and the activity itself is
            // passed as the result listener, so recognised documents arrive in OnResult.
            _scanView.SetConfigFromAsset("scanConfigPassport.json");

            _scanView.InitPelmerel(AppKeys.PelmerelLicenseKey, this);

            // Paired with UnregisterEvents in OnPause, so handlers are attached once per resume
            // and do not pile up over repeated pause and resume cycles.
            RegisterEvents();
        }

        /// <summary>
        /// Called when [pause].
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();

            UnregisterEvents();

            _scanView.KeepScreenOn = false;

            // After this, any camera event or result that still arrives reaches a null service and
            // is not reported.
            _scannerService = null;
        }

        /// <summary>
        /// Registers the events.
        /// </summary>
        protected override void RegisterEvents()
        {
            _scanView.CameraOpened += OnScanViewOnCameraOpened;
            _scanView.CameraError += OnScanViewOnCameraError;
            Toolbar.NavigationOnClick += ToolbarOnNavigationOnClick;
        }

        /// <summary>
        /// Unregisters the events.
        /// </summary>
        protected override void UnregisterEvents()
        {
            _scanView.CameraOpened -= OnScanViewOnCameraOpened;
            _scanView.CameraError -= OnScanViewOnCameraError;
            Toolbar.NavigationOnClick -= ToolbarOnNavigationOnClick;
        }

        /// <summary>
        /// Called when [scan view on camera error].
        /// </summary>
        /// <param name="s">The event sender.</param>
        /// <param name="e">The event arguments</param>
        private void OnScanViewOnCameraError(
            object s,
            AT.Zalnelix.Pelmerel.Camera.CameraErrorEventArgs e)
        {
            // Scanning is stopped before the error is passed on.
            _scanView.CancelScanning();

            _scannerService?.OnPassportScanError?.Invoke((Exception) e.Event);
        }

        /// <summary>
        /// Called when [scan view on camera opened].
        /// </summary>
        /// <param name="s">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void OnScanViewOnCameraOpened(
            object s,
            AT.Zalnelix.Pelmerel.Camera.CameraOpenedEventArgs e)
        {
            // A failure to start is only tracked, not rethrown, and in that case OnScanStarted is
            // not raised.
            try
            {
                _scanView.StartScanning();
                _scannerService?.OnScanStarted?.Invoke();
            }
            catch (Exception exception)
            {
                _trackingService.TrackException(exception.ToString(), false, exception);
            }
        }

        /// <summary>
        /// Called when [back pressed].
        /// </summary>
        public override void OnBackPressed()
        {
            // A back press by the user counts as a cancel, while the call made from OnResult skips
            // this branch.
            if (!_isComingFromSuccessfulScan)
            {
                _scannerService?.OnScanCanceled?.Invoke();
                _isComingFromSuccessfulScan = false;
            }

            base.OnBackPressed();
        }

        /// <inheritdoc />
        /// <summary>
        /// Called when [result].
        /// </summary>
        /// <param name="scanResult">The scan result.</param>
        public void OnResult(AT.Zalnelix.Pelmerel.Modules.Mrz.MrzResult scanResult)
        {
            // Cancelled first so that no further results arrive while this one is being handled.
            // If the result is not an identity document, scanning stays stopped.
            _scanView.CancelScanning();

            if (!(scanResult.Result is AT.Zalnelix.Pelmerel.Modules.Mrz.Identification identification))
            {
                return;
            }
            
            // Names are lowered and then title-cased, so "ANNA MARIA" becomes "Anna Maria", and a
            // missing name becomes an empty string.
            var name = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(identification.GivenNames?.ToLower() ?? string.Empty);
            var surname = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(identification.SurNames?.ToLower() ?? string.Empty);

            var passportScanResult = new PassportScanResult(
                name,
                surname,
                identification.DocumentNumber,
                identification.CheckDigitNumber,
                identification.IssuingCountryCode,
                identification.DayOfBirth,
                identification.CheckDigitDayOfBirth,
                identification.ExpirationDate,
                identification.CheckDigitExpirationDate,
                identification.Sex,
                identification.MrzString,
                identification.CheckDigitFinal);

            // The result is published before the flag is set and the activity is closed.
            _scannerService?.OnPassportScan?.Invoke(passportScanResult);

            _isComingFromSuccessfulScan = true;
            OnBackPressed();
        }
    }
}
