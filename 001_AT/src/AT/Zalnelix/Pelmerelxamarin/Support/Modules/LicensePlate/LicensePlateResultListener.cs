/*
 * Lets license plate result listeners cross between Java and managed code in both directions.
 * ILicensePlateResultListenerInvoker wraps a Java object that implements the listener, so managed
 * callers can invoke its onResult through JNI. Its static n_OnResult entry point turns an incoming
 * Java call into a managed OnResult call on the managed peer.
 * ILicensePlateResultListenerImplementor goes the other way: it is a Java peer whose onResult
 * invokes a managed EventHandler with a fixed sender and a LicensePlateResultEventArgs carrying
 * the result.
 */
using System;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerelxamarin.Support.Modules.LicensePlate
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='at.zalnelix.pelmerelxamarin.support.modules.licenseplate']/interface[@name='LicensePlateResultListener']"
    [global::Android.Runtime.Register("at/zalnelix/pelmerelxamarin/support/modules/licenseplate/LicensePlateResultListener", DoNotGenerateAcw=true)]
    internal class ILicensePlateResultListenerInvoker : global::Java.Lang.Object, global::AT.Zalnelix.Pelmerelxamarin.Support.Modules.LicensePlate.ILicensePlateResultListener {

        /// <summary>
        /// Resolved once per type and used only by Validate, to check that a handle really
        /// implements the listener interface.
        /// </summary>
        static IntPtr java_class_ref = JNIEnv.FindClass ("at/zalnelix/pelmerelxamarin/support/modules/licenseplate/LicensePlateResultListener");
        /// <summary>
        /// Global reference to the concrete Java class of the wrapped instance. It is taken in the
        /// constructor and released in Dispose, and the onResult method ID is looked up on it.
        /// </summary>
        IntPtr class_ref;

        /// <summary>
        /// ThresholdClass and ThresholdType report this instance's runtime Java class and the
        /// invoker type to the Java.Lang.Object base.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (ILicensePlateResultListenerInvoker); }
        }

        public static ILicensePlateResultListener GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<ILicensePlateResultListener> (handle, transfer);
        }

        /// <summary>
        /// Runs inside the base constructor's argument list, so a handle of the wrong type throws
        /// InvalidCastException before any wrapper state is set up.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance (handle), "at.zalnelix.pelmerelxamarin.support.modules.licenseplate.LicensePlateResultListener"));
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            // The guard stops a second Dispose from deleting the global reference twice, and
            // zeroing it afterwards keeps the guard valid.
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;

            base.Dispose (disposing);
        }

        public ILicensePlateResultListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // GetObjectClass returns a local reference. It is promoted to a global one so it
            // outlives the current JNI frame, and the local one is freed at once.
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        static Delegate cb_onResult_Lat_zalnelix_pelmerel_modules_licenseplate_LicensePlateResult_;
#pragma warning disable 0169
        static Delegate GetOnResult_Lat_zalnelix_pelmerel_modules_licenseplate_LicensePlateResult_Handler ()
        {
            // Creates the marshalling delegate once and keeps it in a static field, so it is not
            // collected while native code can still call it.
            if (cb_onResult_Lat_zalnelix_pelmerel_modules_licenseplate_LicensePlateResult_ == null)
                cb_onResult_Lat_zalnelix_pelmerel_modules_licenseplate_LicensePlateResult_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnResult_Lat_zalnelix_pelmerel_modules_licenseplate_LicensePlateResult_);
            return cb_onResult_Lat_zalnelix_pelmerel_modules_licenseplate_LicensePlateResult_;
        }

        /// <summary>
        /// The references passed in from Java are borrowed, so both are wrapped with DoNotTransfer
        /// and are not released here.
        /// </summary>
        static void n_OnResult_Lat_zalnelix_pelmerel_modules_licenseplate_LicensePlateResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_scanResult)
        {
            var __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerelxamarin.Support.Modules.LicensePlate.ILicensePlateResultListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var scanResult = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.LicensePlate.LicensePlateResult> (native_scanResult, JniHandleOwnership.DoNotTransfer);
            __this.OnResult (scanResult);
        }
#pragma warning restore 0169

        IntPtr id_onResult_Lat_zalnelix_pelmerel_modules_licenseplate_LicensePlateResult_;
        public unsafe void OnResult (global::AT.Zalnelix.Pelmerel.Modules.LicensePlate.LicensePlateResult scanResult)
        {
            // Cached per instance rather than statically because it is resolved against this
            // instance's class_ref, and different listeners can have different concrete classes.
            if (id_onResult_Lat_zalnelix_pelmerel_modules_licenseplate_LicensePlateResult_ == IntPtr.Zero)
                id_onResult_Lat_zalnelix_pelmerel_modules_licenseplate_LicensePlateResult_ = JNIEnv.GetMethodID (class_ref, "onResult", "(Lat/zalnelix/pelmerel/modules/licenseplate/LicensePlateResult;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (scanResult);
            JNIEnv.CallVoidMethod (Handle, id_onResult_Lat_zalnelix_pelmerel_modules_licenseplate_LicensePlateResult_, __args);
        }

    }

    /// <summary>
    /// Immutable carrier for the result that the implementor hands to its Handler.
    /// </summary>
    public class LicensePlateResultEventArgs : global::System.EventArgs {
        public LicensePlateResultEventArgs (global::AT.Zalnelix.Pelmerel.Modules.LicensePlate.LicensePlateResult scanResult)
        {
            this.scanResult = scanResult;
        }
        global::AT.Zalnelix.Pelmerel.Modules.LicensePlate.LicensePlateResult scanResult;
        public global::AT.Zalnelix.Pelmerel.Modules.LicensePlate.LicensePlateResult ScanResult {
            get { return scanResult; }
        }
    }

    [global::Android.Runtime.Register ("mono/at/zalnelix/pelmerelxamarin/support/modules/licenseplate/LicensePlateResultListenerImplementor")]
    internal sealed class ILicensePlateResultListenerImplementor : global::Java.Lang.Object, global::AT.Zalnelix.Pelmerelxamarin.Support.Modules.LicensePlate.ILicensePlateResultListener {
        object sender;

        /// <summary>
        /// StartCreateInstance allocates the Java object with its no-argument constructor, and its
        /// local reference is handed to the base. FinishCreateInstance then runs that constructor
        /// once the handle is known.
        /// </summary>
        public ILicensePlateResultListenerImplementor (object sender) : base (global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/at/zalnelix/pelmerelxamarin/support/modules/licenseplate/LicensePlateResultListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
        {
            global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
            this.sender = sender;
        }

        /// <summary>
        /// A public delegate field rather than an event, so subscribers are combined and removed on
        /// it directly. Null means there is no subscriber.
        /// </summary>
        public System.EventHandler<global::AT.Zalnelix.Pelmerelxamarin.Support.Modules.LicensePlate.LicensePlateResultEventArgs> Handler;

        public void OnResult (global::AT.Zalnelix.Pelmerel.Modules.LicensePlate.LicensePlateResult scanResult)
        {
            // Copying to a local first means that a handler removed on another thread between the
            // null check and the call cannot cause a NullReferenceException.
            var __h = Handler;
            if (__h != null)
                __h (sender, new global::AT.Zalnelix.Pelmerelxamarin.Support.Modules.LicensePlate.LicensePlateResultEventArgs (scanResult));
        }

        /// <summary>
        /// Returns true once every delegate has been removed from Handler.
        /// </summary>
        internal static bool __IsEmpty (ILicensePlateResultListenerImplementor value)
        {
            return value.Handler == null;
        }
    }
}
