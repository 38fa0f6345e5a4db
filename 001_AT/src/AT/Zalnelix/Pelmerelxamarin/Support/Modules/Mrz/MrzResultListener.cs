/*
 * Bridges MRZ result listeners between Java and managed code. IMrzResultListenerInvoker lets
 * managed code call onResult on a Java object that implements the listener, checking the object's
 * type first and holding a global reference to its class until disposal. The static n_OnResult
 * callback converts a Java call into OnResult on the matching managed object.
 * IMrzResultListenerImplementor is a Java peer that forwards each onResult to a managed
 * EventHandler as MrzResultEventArgs, with the sender given at construction.
 */
using System;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerelxamarin.Support.Modules.Mrz
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='at.zalnelix.pelmerelxamarin.support.modules.mrz']/interface[@name='MrzResultListener']"
    [global::Android.Runtime.Register("at/zalnelix/pelmerelxamarin/support/modules/mrz/MrzResultListener", DoNotGenerateAcw=true)]
    internal class IMrzResultListenerInvoker : global::Java.Lang.Object, global::AT.Zalnelix.Pelmerelxamarin.Support.Modules.Mrz.IMrzResultListener {

        /// <summary>
        /// Used only to test, in Validate, whether a handle implements the listener; it is looked
        /// up once for the type.
        /// </summary>
        static IntPtr java_class_ref = JNIEnv.FindClass ("at/zalnelix/pelmerelxamarin/support/modules/mrz/MrzResultListener");
        /// <summary>
        /// Per-instance global reference to the wrapped object's actual class. It is set in the
        /// constructor and deleted in Dispose.
        /// </summary>
        IntPtr class_ref;

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (IMrzResultListenerInvoker); }
        }

        public static IMrzResultListener GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<IMrzResultListener> (handle, transfer);
        }

        /// <summary>
        /// Called before the base constructor runs, so a mismatched handle is rejected with
        /// InvalidCastException naming both class names.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance (handle), "at.zalnelix.pelmerelxamarin.support.modules.mrz.MrzResultListener"));
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            // Safe against repeated Dispose calls, because the reference is only deleted while it
            // is non-zero and is then cleared.
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;

            base.Dispose (disposing);
        }

        public IMrzResultListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // The local class reference is turned into a global reference that survives beyond
            // this call, then released right away.
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        static Delegate cb_onResult_Lat_zalnelix_pelmerel_modules_mrz_MrzResult_;
#pragma warning disable 0169
        static Delegate GetOnResult_Lat_zalnelix_pelmerel_modules_mrz_MrzResult_Handler ()
        {
            // Builds the JNI-callable delegate lazily and holds it statically so the garbage
            // collector cannot reclaim it.
            if (cb_onResult_Lat_zalnelix_pelmerel_modules_mrz_MrzResult_ == null)
                cb_onResult_Lat_zalnelix_pelmerel_modules_mrz_MrzResult_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnResult_Lat_zalnelix_pelmerel_modules_mrz_MrzResult_);
            return cb_onResult_Lat_zalnelix_pelmerel_modules_mrz_MrzResult_;
        }

        /// <summary>
        /// Java owns these references, so both are wrapped without taking ownership.
        /// </summary>
        static void n_OnResult_Lat_zalnelix_pelmerel_modules_mrz_MrzResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_scanResult)
        {
            var __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerelxamarin.Support.Modules.Mrz.IMrzResultListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var scanResult = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Mrz.MrzResult> (native_scanResult, JniHandleOwnership.DoNotTransfer);
            __this.OnResult (scanResult);
        }
#pragma warning restore 0169

        IntPtr id_onResult_Lat_zalnelix_pelmerel_modules_mrz_MrzResult_;
        public unsafe void OnResult (global::AT.Zalnelix.Pelmerel.Modules.Mrz.MrzResult scanResult)
        {
            // The ID depends on class_ref, which belongs to this instance, so it is cached in an
            // instance field and not shared across listeners.
            if (id_onResult_Lat_zalnelix_pelmerel_modules_mrz_MrzResult_ == IntPtr.Zero)
                id_onResult_Lat_zalnelix_pelmerel_modules_mrz_MrzResult_ = JNIEnv.GetMethodID (class_ref, "onResult", "(Lat/zalnelix/pelmerel/modules/mrz/MrzResult;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (scanResult);
            JNIEnv.CallVoidMethod (Handle, id_onResult_Lat_zalnelix_pelmerel_modules_mrz_MrzResult_, __args);
        }
    }

    /// <summary>
    /// Read-only holder for the MRZ result passed to Handler.
    /// </summary>
    public class MrzResultEventArgs : global::System.EventArgs {
        public MrzResultEventArgs (global::AT.Zalnelix.Pelmerel.Modules.Mrz.MrzResult scanResult)
        {
            this.scanResult = scanResult;
        }
        global::AT.Zalnelix.Pelmerel.Modules.Mrz.MrzResult scanResult;
        public global::AT.Zalnelix.Pelmerel.Modules.Mrz.MrzResult ScanResult {
            get { return scanResult; }
        }
    }

    [global::Android.Runtime.Register ("mono/at/zalnelix/pelmerelxamarin/support/modules/mrz/MrzResultListenerImplementor")]
    internal sealed class IMrzResultListenerImplementor : global::Java.Lang.Object, global::AT.Zalnelix.Pelmerelxamarin.Support.Modules.Mrz.IMrzResultListener {
        object sender;

        /// <summary>
        /// The Java peer is allocated first and the no-argument constructor runs in
        /// FinishCreateInstance. The sender is stored after both steps.
        /// </summary>
        public IMrzResultListenerImplementor (object sender) : base (global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/at/zalnelix/pelmerelxamarin/support/modules/mrz/MrzResultListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
        {
            global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
            this.sender = sender;
        }

        /// <summary>
        /// Subscribers combine or remove delegates on this field directly; a null value means
        /// nobody is listening.
        /// </summary>
        public System.EventHandler<global::AT.Zalnelix.Pelmerelxamarin.Support.Modules.Mrz.MrzResultEventArgs> Handler;

        public void OnResult (global::AT.Zalnelix.Pelmerel.Modules.Mrz.MrzResult scanResult)
        {
            // Reads Handler once into a local, so a concurrent unsubscribe cannot turn it null
            // between the check and the call.
            var __h = Handler;
            if (__h != null)
                __h (sender, new global::AT.Zalnelix.Pelmerelxamarin.Support.Modules.Mrz.MrzResultEventArgs (scanResult));
        }

        /// <summary>
        /// Reports whether no delegates remain on Handler.
        /// </summary>
        internal static bool __IsEmpty (IMrzResultListenerImplementor value)
        {
            return value.Handler == null;
        }

    }
}
