/*
 * Lets scan results pass between Java and managed code through one listener contract. When Java
 * calls onResult on a managed listener, the static n_OnResult entry point wraps the Java this
 * pointer and the result and forwards to the managed OnResult. When managed code holds a Java
 * listener, the invoker looks up onResult on that object's class once and calls it with the
 * result's handle. PelmerelModuleResultEventArgs carries one result as event data.
 */
using Android.Runtime;
using AT.Zalnelix.Pelmerel.Camera;
using AT.Zalnelix.Pelmerel.Models;
using Java.Interop;
using System;

namespace AT.Zalnelix.Pelmerel.Modules
{
    /// <summary>
    /// The Result Listener interface module-specific result listeners extend
    /// </summary>
    [Register("at/zalnelix/pelmerel/modules/PelmerelModuleResultListener", "", "AT.Zalnelix.Pelmerel.Modules.IPelmerelModuleResultListenerInvoker")]
    public interface IPelmerelModuleResultListener : IJavaObject
    {

        /// <summary>
        /// The Java signature takes PelmerelScanResult, while the managed side accepts any
        /// Java.Lang.Object.
        /// </summary>
        [Register("onResult", "(Lat/zalnelix/pelmerel/models/PelmerelScanResult;)V", "GetOnResult_Lat_zalnelix_pelmerel_models_PelmerelScanResult_Handler")]
        void OnResult(Java.Lang.Object scanResult);
    }

    /// <summary>
    /// Wraps an existing Java listener as IPelmerelModuleResultListener; no Java class is generated
    /// for it.
    /// </summary>
    [Register("at/zalnelix/pelmerel/modules/PelmerelModuleResultListener", DoNotGenerateAcw = true)]
    internal class IPelmerelModuleResultListenerInvoker : Java.Lang.Object, IPelmerelModuleResultListener
    {
        /// <summary>
        /// Only read by Validate; onResult is looked up on the per-instance class_ref.
        /// </summary>
        static IntPtr java_class_ref = JNIEnv.FindClass("at/zalnelix/pelmerel/modules/PelmerelModuleResultListener");

        IntPtr class_ref;

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(IPelmerelModuleResultListenerInvoker); }
        }

        public static IPelmerelModuleResultListener GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return Java.Lang.Object.GetObject<IPelmerelModuleResultListener>(handle, transfer);
        }

        /// <summary>
        /// Rejects handles whose object is not a PelmerelModuleResultListener before the base
        /// constructor takes them.
        /// </summary>
        static IntPtr Validate(IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                    JNIEnv.GetClassNameFromInstance(handle), "at.zalnelix.pelmerel.modules.PelmerelModuleResultListener"));
            return handle;
        }

        protected override void Dispose(bool disposing)
        {
            if (class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(class_ref);
            class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Same ownership rule as IPelmerelModuleInvoker: the class global ref lives until Dispose.
        /// </summary>
        public IPelmerelModuleResultListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // The local class reference is freed as soon as the global one exists.
            IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
            class_ref = JNIEnv.NewGlobalRef(local_ref);
            JNIEnv.DeleteLocalRef(local_ref);
        }

#pragma warning disable 0169
        /// <summary>
        /// Static so the delegate is created once and stays reachable across calls from Java.
        /// </summary>
        static Delegate cb_onResult_Lat_zalnelix_pelmerel_models_PelmerelScanResult_;
        static Delegate GetOnResult_Lat_zalnelix_pelmerel_models_PelmerelScanResult_Handler()
        {
            if (cb_onResult_Lat_zalnelix_pelmerel_models_PelmerelScanResult_ == null)
                cb_onResult_Lat_zalnelix_pelmerel_models_PelmerelScanResult_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_OnResult_Lat_zalnelix_pelmerel_models_PelmerelScanResult_);
            return cb_onResult_Lat_zalnelix_pelmerel_models_PelmerelScanResult_;
        }

        /// <summary>
        /// Neither reference belongs to this method, so both are wrapped with DoNotTransfer; the
        /// result reaches the managed listener as an untyped Java.Lang.Object.
        /// </summary>
        static void n_OnResult_Lat_zalnelix_pelmerel_models_PelmerelScanResult_(IntPtr jnienv, IntPtr native__this, IntPtr native_scanResult)
        {
            IPelmerelModuleResultListener __this = Java.Lang.Object.GetObject<IPelmerelModuleResultListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Java.Lang.Object scanResult = Java.Lang.Object.GetObject<Java.Lang.Object>(native_scanResult, JniHandleOwnership.DoNotTransfer);
            __this.OnResult(scanResult);
        }
#pragma warning restore 0169

        IntPtr id_onResult_Lat_zalnelix_pelmerel_models_PelmerelScanResult_;
        /// <summary>
        /// The method ID is found on the listener's runtime class on the first call; the result's
        /// local reference only has to last for the call and is deleted after it.
        /// </summary>
        public unsafe void OnResult(Java.Lang.Object scanResult)
        {
            if (id_onResult_Lat_zalnelix_pelmerel_models_PelmerelScanResult_ == IntPtr.Zero)
                id_onResult_Lat_zalnelix_pelmerel_models_PelmerelScanResult_ = JNIEnv.GetMethodID(class_ref, "onResult", "(Lat/zalnelix/pelmerel/models/PelmerelScanResult;)V");
            IntPtr native_scanResult = JNIEnv.ToLocalJniHandle(scanResult);
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(native_scanResult);
            JNIEnv.CallVoidMethod(Handle, id_onResult_Lat_zalnelix_pelmerel_models_PelmerelScanResult_, __args);
            JNIEnv.DeleteLocalRef(native_scanResult);
        }
    }

    /// <summary>
    /// For the events of the IPelmerelModuleResultListener interface
    /// </summary>
    public class PelmerelModuleResultEventArgs : EventArgs
    {
        /// <summary>
        /// Set only in the constructor and exposed through a getter alone, so the result cannot be
        /// swapped after the args are created.
        /// </summary>
        private Java.Lang.Object scanResult;

        public PelmerelModuleResultEventArgs(Java.Lang.Object scanResult)
        {
            this.scanResult = scanResult;
        }
        public Java.Lang.Object ScanResult { get { return scanResult; } }
    }
}
