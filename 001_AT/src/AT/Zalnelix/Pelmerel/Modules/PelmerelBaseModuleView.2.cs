using Android.Content;
using Android.Runtime;
using Android.Views;
using AT.Zalnelix.Pelmerel.Camera;
using AT.Zalnelix.Pelmerel.Models;
using AT.Zalnelix.Pelmerel.Util;
using Java.Interop;
using System;

namespace AT.Zalnelix.Pelmerel.Modules
{
    /// <summary>
    /// Base module class that provides default implementations of most methods of the <see cref="IPelmerelModule"/> interface.
    /// This class extends the <see cref="ScanView"/>. 
    /// Extend this class if you want to implement your own scanview. The main idea of this base class is that one only
    /// needs to override the <see cref="ThresholdType"/> property and that the <see cref="ScanView"/>
    /// takes care of correctly instantiating the threshold class. That way the signature of the constructor of the
    /// deriving classes can stay the same and one does not need to override the <see cref="PelmerelAbstractModule.SetNewThreshold"/> method.
    /// </summary> 
    /// <seealso cref="IPelmerelModule"/>
    public abstract class PelmerelBaseModuleView : ScanView, IPelmerelModule
    {
        protected PelmerelBaseModuleView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        #region Common API methods

        /// <inheritdoc />
        public override void InitPelmerel(string licenseKey, Java.Lang.Object moduleSpecificListener)
        {
            // Calls straight through to the ScanView implementation; kept as an override so the
            // member satisfies IPelmerelModule on this type.
            base.InitPelmerel(licenseKey, moduleSpecificListener);
        }

        /// <inheritdoc />
        public virtual void StartScanning()
        {
            // Scanning here is always tied to the view, so starting the module starts the
            // view-based scan.
            StartScanningWithView();
        }

        /// <inheritdoc />
        public virtual void CancelScanning()
        {
            // Mirrors StartScanning: cancelling always goes through the view-based cancel.
            CancelScanningWithView();
        }

        /// <inheritdoc />
        public override void SetDebug(bool isDebug)
        {
            base.SetDebug(isDebug);
        }

        /// <inheritdoc />
        public override void SetCameraOpenListener(ICameraOpenListener cameraOpenListener)
        {
            base.SetCameraOpenListener(cameraOpenListener);
        }

        #endregion
    }

    /// <summary>
    /// DoNotGenerateAcw keeps the build from emitting a Java wrapper; the Java class already exists
    /// in the native library.
    /// </summary>
    [Register("at/zalnelix/pelmerel/modules/PelmerelBaseModuleView", DoNotGenerateAcw = true)]
    internal class PelmerelBaseModuleViewInvoker : PelmerelBaseModuleView
    {
        /// <summary>
        /// Used by the runtime when a Java instance of the abstract class must be wrapped and no
        /// more specific managed subclass is known.
        /// </summary>
        public PelmerelBaseModuleViewInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        protected override Type ThresholdType
        {
            // Reporting the invoker type lets the base class treat calls as coming from the bound
            // type and not from a user subclass.
            get { return typeof(PelmerelBaseModuleViewInvoker); }
        }
    }
}
