/*
 * Hosts a camera scan view built from a bundled JSON config file and reports start, results,
 * errors and cancel through caller-supplied callbacks. The constructor sets up the SDK licence and
 * keeps any error, and ViewDidAppear either reports that error or builds the scan view and queues
 * the plugin start on the main thread. ViewWillDisappear queues a stop, and ViewDidDisappear
 * disposes the controller, which removes and releases the scan view. The `_error` field is shared
 * by licence setup, config loading and plugin start. `_initialized` links InitializePelmerel and
 * StopPelmerel so the view is built once per start/stop cycle.
 */
using System;
using Pelmerel.SDK.NET.iOS;
using Foundation;
using LantaVo.Portable.Models.Scanner;
using LantaVo.Portable.Statics;
using UIKit;

namespace LantaVo.iOS.Views.Common.Scanner;

/// <summary>
/// Hosts an Pelmerel scan view built from a bundled JSON config, reporting start, results, errors
/// and cancel through the given callbacks.
/// </summary>
public class ScannerViewControllerBase : UIViewController
{
    /// <summary>
    /// `_error` receives the out error of licence setup, scan view creation and plugin start, so
    /// each step resets or overwrites it before checking it.
    /// </summary>
    private readonly Action<Exception> _onError;
    private readonly Action _onStart;
    private readonly Action _onCancel;
    private readonly ScanResultDelegate _resultDelegate;
    private ALScanView _scanView;
    private NSError _error;
    /// <summary>
    /// Set only after the scan view is attached and its camera started, and cleared by
    /// StopPelmerel, so InitializePelmerel does nothing while a scan session is running.
    /// </summary>
    private bool _initialized;
    private readonly string _configFile;
    private readonly string _pageTitle;

    public ScannerViewControllerBase(
        Action onStart,
        Action<object> onSuccess,
        Action<Exception> onError,
        Action onCancel,
        string configFile,
        string title)
    {
        _onStart = onStart;
        _onError = onError;
        _onCancel = onCancel;
        _configFile = configFile;
        _pageTitle = title;
        // Scan results and errors go to this delegate, which the scan view factory receives,
        // rather than through this controller's methods.
        _resultDelegate = new ScanResultDelegate(onSuccess, _onError);

        // The SDK licence is set up per instance; a failure is reported through onError once the
        // screen has appeared, when the scanner service is waiting for its outcome.
        PelmerelSDK.SetupWithLicenseKey(AppKeys.PelmerelLicenseKey, out _error);
    }

    public override void ViewDidLoad()
    {
        base.ViewDidLoad();

        Title = _pageTitle;

        NavigationBarConfig();
    }

    public override void ViewDidAppear(bool animated)
    {
        base.ViewDidAppear(animated);

        // A licence failure from the constructor stops this appearance here, so no scan view is
        // created and onStart is never called.
        if (_error != null)
        {
            _onError(new InvalidScanningException(_error.LocalizedDescription));
            return;
        }

        // Initialization runs synchronously. The start is queued so it runs on a later main-thread
        // pass, after the view has been added and the camera started.
        InitializePelmerel(_configFile, _resultDelegate);

        BeginInvokeOnMainThread(StartPelmerel);
    }

    public override void ViewWillDisappear(bool animated)
    {
        base.ViewWillDisappear(animated);

        BeginInvokeOnMainThread(StopPelmerel);
    }

    public override void ViewDidDisappear(bool animated)
    {
        base.ViewDidDisappear(animated);
        // Disposing here runs Dispose(bool), which detaches and releases the scan view once the
        // screen is gone.
        Dispose();
    }

    private void NavigationBarConfig()
    {
        if (NavigationController is not null)
        {
            NavigationController.NavigationBar.Hidden = false;
        }

        // The back button is hidden, so the close button, which calls onCancel, is the exit this
        // controller provides.
        NavigationItem.SetHidesBackButton(true, false);
        var btn = new UIBarButtonItem(UIImage.FromBundle("icon-close")?.ImageWithRenderingMode(UIImageRenderingMode.AlwaysTemplate), UIBarButtonItemStyle.Plain, CloseButton_TouchUpInside);
        NavigationItem.SetRightBarButtonItem(btn, false);
    }

    protected void InitializePelmerel(string configFileName, ScanResultDelegate resultDelegate)
    {
        // Clears any earlier error so the check below only sees the outcome of creating the scan
        // view.
        _error = null;

        if (_initialized)
        {
            return;
        }

        try
        {
            // The extension is stripped and passed separately, so "scanner.json" and "scanner"
            // both resolve to scanner.json in the main bundle; a missing file gives a null path.
            string fileString = NSBundle.MainBundle.PathForResource(configFileName.Replace(".json", ""), "json");
            _scanView = ALScanViewFactory.WithConfigFilePath(fileString, resultDelegate, out _error);

            // The error is reported, but execution goes on; a null scan view then ends the method
            // at the check below.
            if (_error != null)
            {
                _onError(new InvalidScanningException(_error?.LocalizedDescription));
            }

            // Early returns here leave `_initialized` false, so a later call tries again from the
            // start.
            if (View == null)
            {
                return;
            }

            if (_scanView == null)
            {
                return;
            }

            View.AddSubview(_scanView);
            _scanView.TranslatesAutoresizingMaskIntoConstraints = false;
            // Pins the scan view to the view's leading and trailing edges and to the top and
            // bottom of the safe area.
            _scanView.LeadingAnchor.ConstraintEqualTo(View.LeadingAnchor).Active = true;
            _scanView.TrailingAnchor.ConstraintEqualTo(View.TrailingAnchor).Active = true;
            _scanView.TopAnchor.ConstraintEqualTo(View.SafeAreaLayoutGuide.TopAnchor).Active = true;
            _scanView.BottomAnchor.ConstraintEqualTo(View.SafeAreaLayoutGuide.BottomAnchor).Active = true;

            _scanView.StartCamera();
            _initialized = true;

            // onStart is called only after the camera started without throwing.
            _onStart();
        }
        catch (Exception ex)
        {
            // Any exception from bundle lookup, layout, camera start or onStart is passed to
            // onError instead of escaping the lifecycle call.
            _onError(ex);
        }
    }

    /// <summary>
    /// Does nothing without a scan view. A failed start is reported only when the plugin also
    /// returned an error, and the message is built from its Description.
    /// </summary>
    public void StartPelmerel()
    {
        _error = null;

        if (_scanView == null)
        {
            return;
        }

        bool started = _scanView.ScanViewPlugin.StartWithError(out _error);

        if (started)
        {
            return;
        }

        if (_error != null)
        {
            _onError(new InvalidScanningException(_error?.Description));
        }
    }

    public void StopPelmerel()
    {
        if (!_initialized)
        {
            return;
        }

        // The flag is cleared before the plugin check, so a later InitializePelmerel builds again
        // even when there was no plugin to stop.
        _initialized = false;

        if (_scanView?.ScanViewPlugin == null)
        {
            return;
        }

        _scanView?.ScanViewPlugin?.Stop();
    }

    private void CloseButton_TouchUpInside(object sender, EventArgs e) => _onCancel();

    protected override void Dispose(bool disposing)
    {
        // The scan view is detached and released before the base dispose. Clearing the field makes
        // a second dispose a no-op for it.
        _scanView?.RemoveFromSuperview();
        _scanView?.Dispose();
        _scanView = null;
        base.Dispose(disposing);
    }
}
