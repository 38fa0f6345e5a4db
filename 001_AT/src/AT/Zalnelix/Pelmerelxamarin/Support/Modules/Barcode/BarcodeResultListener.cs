/*
 * Lets .NET code call `onResult` on a Java object that implements the barcode result listener, and
 * lets Java call back into a managed implementation of `OnResult`. `IBarcodeResultListenerInvoker`
 * wraps a Java handle, checks its type first, and keeps a global reference to the object's runtime
 * class for method lookups. The native callback wraps the incoming JNI references without taking
 * ownership and forwards them to the managed `OnResult`. `BarcodeResultEventArgs` carries one
 * `BarcodeResult` to .NET event handlers.
 */
using System;
using Android.Graphics;
using Android.Runtime;
using AT.Zalnelix.Pelmerel.Modules.Barcode;
using AT.Zalnelix.Pelmerelxamarin.Support.Modules.Barcode;
using Java.Lang;
using Java.Interop;

namespace AT.Zalnelix.Pelmerelxamarin.Support.Modules.Barcode
{
    /// <summary>
    /// With DoNotGenerateAcw no Java wrapper class is generated, so this type only wraps Java
    /// instances that already exist.
    /// </summary>
    [global::Android.Runtime.Register ("at/zalnelix/pelmerelxamarin/support/modules/barcode/BarcodeResultListener", DoNotGenerateAcw=true)]
    internal class IBarcodeResultListenerInvoker : global::Java.Lang.Object, IBarcodeResultListener {
        /// <summary>
        /// Global reference to the wrapped object's runtime class, set in the constructor and
        /// released in Dispose; it is used for method lookups and as ThresholdClass.
        /// </summary>
        IntPtr class_ref;

        /// <summary>
        /// Returns the managed peer already registered for the handle, or creates a wrapper for it,
        /// honouring the given ownership transfer.
        /// </summary>
        public static IBarcodeResultListener GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerelxamarin.Support.Modules.Barcode.IBarcodeResultListener> (handle, transfer);
        }

        /// <summary>
        /// Runs before the base constructor, so a handle that is not an instance of the Java
        /// listener interface throws InvalidCastException before any wrapper exists.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance (handle), "at.zalnelix.pelmerelxamarin.support.modules.barcode.BarcodeResultListener"));
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            // Zeroing the field after deleting the reference makes a second Dispose call skip the
            // delete.
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        public IBarcodeResultListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // The class reference from GetObjectClass is only local, so it is promoted to a global
            // one that outlives the current JNI frame, and the local one is freed at once.
            IntPtr lref = JNIEnv.GetObjectClass (Handle);
            this.class_ref = JNIEnv.NewGlobalRef (lref);
            JNIEnv.DeleteLocalRef (lref);
        }

        /// <summary>
        /// Resolved once when the type is initialised and used only by Validate.
        /// </summary>
        static IntPtr java_class_ref = JNIEnv.FindClass ("at/zalnelix/pelmerelxamarin/support/modules/barcode/BarcodeResultListener");

        protected override IntPtr ThresholdClass {
            get { return this.class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (IBarcodeResultListenerInvoker); }
        }

        static Delegate cb_onResult_Lat_zalnelix_pelmerel_modules_barcode_BarcodeResult_;
#pragma warning disable 0169
        /// <summary>
        /// Creates the native-callable delegate on the first request and returns the same cached
        /// instance afterwards.
        /// </summary>
        static Delegate GetOnResult_Lat_zalnelix_pelmerel_modules_barcode_BarcodeResult_Handler ()
        {
            if (cb_onResult_Lat_zalnelix_pelmerel_modules_barcode_BarcodeResult_ == null)
                cb_onResult_Lat_zalnelix_pelmerel_modules_barcode_BarcodeResult_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnResult_Lat_zalnelix_pelmerel_modules_barcode_BarcodeResult_);
            return cb_onResult_Lat_zalnelix_pelmerel_modules_barcode_BarcodeResult_;
        }

        /// <summary>
        /// DoNotTransfer leaves ownership of both references with the Java caller, which still
        /// frees them.
        /// </summary>
        static void n_OnResult_Lat_zalnelix_pelmerel_modules_barcode_BarcodeResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_scanResult)
        {
            var __this = global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerelxamarin.Support.Modules.Barcode.IBarcodeResultListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var scanResult = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Barcode.BarcodeResult> (native_scanResult, JniHandleOwnership.DoNotTransfer);
            __this.OnResult (scanResult);
        }
#pragma warning restore 0169

        /// <summary>
        /// Per-instance method ID, looked up from class_ref on the first call and reused
        /// afterwards.
        /// </summary>
        IntPtr id_onResult_Lat_zalnelix_pelmerel_modules_barcode_BarcodeResult_;
        public unsafe void OnResult (global::AT.Zalnelix.Pelmerel.Modules.Barcode.BarcodeResult scanResult)
        {
            if (id_onResult_Lat_zalnelix_pelmerel_modules_barcode_BarcodeResult_ == IntPtr.Zero)
                id_onResult_Lat_zalnelix_pelmerel_modules_barcode_BarcodeResult_ = JNIEnv.GetMethodID (class_ref, "onResult", "(Lat/zalnelix/pelmerel/modules/barcode/BarcodeResult;)V");
            JValue* __args = stackalloc JValue [1];
            // The single JValue holds the result's JNI handle for the onResult call.
            __args [0] = new JValue (scanResult);
            JNIEnv.CallVoidMethod  (Handle, id_onResult_Lat_zalnelix_pelmerel_modules_barcode_BarcodeResult_, __args);
        }

    }
    public class BarcodeResultEventArgs : EventArgs
    {
        /// <summary>
        /// Stored once by the constructor and exposed read-only through ScanResult.
        /// </summary>
        private BarcodeResult scanResult;

        public BarcodeResultEventArgs(BarcodeResult scanResult)
        {
            this.scanResult = scanResult;
        }

        public BarcodeResult ScanResult => scanResult;
    }
}
