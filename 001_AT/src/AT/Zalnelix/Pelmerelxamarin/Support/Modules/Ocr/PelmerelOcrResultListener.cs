/*
 * Connects OCR result listeners across the Java and managed boundary.
 * IPelmerelOcrResultListenerInvoker wraps a Java implementation of the listener: it validates the
 * handle, keeps a global reference to the object's class, and calls onResult through a lazily
 * resolved method ID. The static n_OnResult method is the Java-facing entry point that wraps its
 * borrowed arguments and calls OnResult on the managed listener.
 * IPelmerelOcrResultListenerImplementor is a Java peer that turns onResult into a call of its
 * managed Handler, with PelmerelOcrResultEventArgs and a stored sender.
 */
using System;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerelxamarin.Support.Modules.Ocr
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='at.zalnelix.pelmerelxamarin.support.modules.ocr']/interface[@name='PelmerelOcrResultListener']"
    [global::Android.Runtime.Register("at/zalnelix/pelmerelxamarin/support/modules/ocr/PelmerelOcrResultListener", DoNotGenerateAcw=true)]
    internal class IPelmerelOcrResultListenerInvoker : global::Java.Lang.Object, global::AT.Zalnelix.Pelmerelxamarin.Support.Modules.Ocr.IPelmerelOcrResultListener {

        /// <summary>
        /// Found once for the type; Validate checks incoming handles against it.
        /// </summary>
        static IntPtr java_class_ref = JNIEnv.FindClass ("at/zalnelix/pelmerelxamarin/support/modules/ocr/PelmerelOcrResultListener");
        /// <summary>
        /// Global reference to the wrapped instance's runtime class. It lives from construction
        /// until Dispose.
        /// </summary>
        IntPtr class_ref;

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (IPelmerelOcrResultListenerInvoker); }
        }

        public static IPelmerelOcrResultListener GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<IPelmerelOcrResultListener> (handle, transfer);
        }

        /// <summary>
        /// Evaluated as the base constructor's argument, so a handle that is not a
        /// PelmerelOcrResultListener throws InvalidCastException before the wrapper is initialized.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance (handle), "at.zalnelix.pelmerelxamarin.support.modules.ocr.PelmerelOcrResultListener"));
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            // The non-zero check followed by clearing the field makes repeated Dispose calls
            // delete the global reference only once.
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;

            base.Dispose (disposing);
        }

        public IPelmerelOcrResultListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // Turns the temporary local class reference into a global reference that this object
            // keeps, then drops the local one immediately.
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        static Delegate cb_onResult_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrResult_;
#pragma warning disable 0169
        static Delegate GetOnResult_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrResult_Handler ()
        {
            // The delegate is created on first request and kept in a static field, so it stays
            // reachable for as long as Java may call it.
            if (cb_onResult_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrResult_ == null)
                cb_onResult_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrResult_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnResult_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrResult_);
            return cb_onResult_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrResult_;
        }

        /// <summary>
        /// Both references are borrowed from the Java caller, hence DoNotTransfer; this method does
        /// not release them.
        /// </summary>
        static void n_OnResult_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_scanResult)
        {
            var __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerelxamarin.Support.Modules.Ocr.IPelmerelOcrResultListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var scanResult = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrResult> (native_scanResult, JniHandleOwnership.DoNotTransfer);
            __this.OnResult (scanResult);
        }
#pragma warning restore 0169

        IntPtr id_onResult_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrResult_;
        public unsafe void OnResult (global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrResult scanResult)
        {
            // Resolved on this instance's class_ref, so the cached ID lives in an instance field
            // rather than a static one.
            if (id_onResult_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrResult_ == IntPtr.Zero)
                id_onResult_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrResult_ = JNIEnv.GetMethodID (class_ref, "onResult", "(Lat/zalnelix/pelmerel/modules/ocr/PelmerelOcrResult;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (scanResult);
            JNIEnv.CallVoidMethod (Handle, id_onResult_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrResult_, __args);
        }

    }

    /// <summary>
    /// Holds the OCR result for subscribers of the implementor's Handler; the value cannot be
    /// changed after construction.
    /// </summary>
    public class PelmerelOcrResultEventArgs : global::System.EventArgs {

        public PelmerelOcrResultEventArgs (global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrResult scanResult)
        {
            this.scanResult = scanResult;
        }

        global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrResult scanResult;
        public global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrResult ScanResult {
            get { return scanResult; }
        }
    }

    [global::Android.Runtime.Register ("mono/at/zalnelix/pelmerelxamarin/support/modules/ocr/PelmerelOcrResultListenerImplementor")]
    internal sealed class IPelmerelOcrResultListenerImplementor : global::Java.Lang.Object, global::AT.Zalnelix.Pelmerelxamarin.Support.Modules.Ocr.IPelmerelOcrResultListener {
        object sender;

        /// <summary>
        /// Creates the Java peer in two steps: allocation in the base constructor argument, then
        /// FinishCreateInstance runs the no-argument Java constructor before the sender is saved.
        /// </summary>
        public IPelmerelOcrResultListenerImplementor (object sender) : base (global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/at/zalnelix/pelmerelxamarin/support/modules/ocr/PelmerelOcrResultListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
        {
            global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
            this.sender = sender;
        }

        /// <summary>
        /// Subscribers add or remove delegates on this field directly; while it is null, results
        /// are dropped.
        /// </summary>
        public System.EventHandler<global::AT.Zalnelix.Pelmerelxamarin.Support.Modules.Ocr.PelmerelOcrResultEventArgs> Handler;

        public void OnResult (global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrResult scanResult)
        {
            // The local copy stops a handler removed concurrently from causing a null call between
            // the check and the invocation.
            var __h = Handler;
            if (__h != null)
                __h (sender, new global::AT.Zalnelix.Pelmerelxamarin.Support.Modules.Ocr.PelmerelOcrResultEventArgs (scanResult));
        }

        /// <summary>
        /// Returns true when Handler no longer holds any delegate.
        /// </summary>
        internal static bool __IsEmpty (IPelmerelOcrResultListenerImplementor value)
        {
            return value.Handler == null;
        }
    }
}
