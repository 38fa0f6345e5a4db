/*
 * Lets managed code and Java share one module contract: the interface declares scan start and
 * cancel, init with a license key and listener, and the result-feedback and debug setters, and the
 * invoker makes a Java object that implements it callable from .NET. Calls from managed code go
 * through the invoker's public methods, which look up a JNI method ID on the object's runtime
 * class on first use and then call the Java method on Handle. Calls from Java into a managed
 * implementor arrive at the static n_ methods, which the Register connector names expose as
 * delegates; each resolves the managed object from the Java this pointer and forwards the call.
 * The invoker holds a global reference to the object's class from construction until Dispose.
 */
using Android.Runtime;
using AT.Zalnelix.Pelmerel.Camera;
using Java.Interop;
using System;

namespace AT.Zalnelix.Pelmerel.Modules
{
    /// <summary>
    /// Interface that defines the methods needed for the modules. The difference to the other methods is that scanning is started and canceled automatically
    /// </summary>
    [Register("at/zalnelix/pelmerel/modules/PelmerelModule", "", "AT.Zalnelix.Pelmerel.Modules.IPelmerelModuleInvoker")]
    public interface IPelmerelModule : IJavaObject
    {
        /// <summary>
        /// Each Register attribute ties the member to its Java name and JNI signature, and its
        /// third argument names the static connector on the invoker that gives the runtime the
        /// delegate for the Java callback; ()V means no arguments and a void return.
        /// </summary>
        [Register("cancelScanning", "()V", "GetCancelScanningHandler")]
        void CancelScanning();

        /// <summary>
        /// The JNI signature expects a PelmerelModuleResultListener as the second argument, while
        /// the managed parameter is only typed as Java.Lang.Object, so the caller must pass a Java
        /// object of that listener type to match.
        /// </summary>
        [Register("initPelmerel", "(Ljava/lang/String;Lat/zalnelix/pelmerel/modules/PelmerelModuleResultListener;)V", "GetInitPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_PelmerelModuleResultListener_Handler")]
        void InitPelmerel(string licenseKey, Java.Lang.Object moduleSpecificListener);

        /// <summary>
        /// (Z)V is one Java boolean and a void return; the other boolean setters below use the same
        /// shape and the same call path.
        /// </summary>
        [Register("setBeepOnResult", "(Z)V", "GetSetBeepOnResult_ZHandler")]
        void SetBeepOnResult(bool isBeepOnResult);

        [Register("setBlinkOnResult", "(Z)V", "GetSetBlinkOnResult_ZHandler")]
        void SetBlinkOnResult(bool isBlinkOnResult);

        [Register("setCameraOpenListener", "(Lat/zalnelix/pelmerel/camera/CameraOpenListener;)V", "GetSetCameraOpenListener_Lat_zalnelix_pelmerel_camera_CameraOpenListener_Handler")]
        void SetCameraOpenListener(ICameraOpenListener cameraOpenListener);

        [Register("setCancelOnResult", "(Z)V", "GetSetCancelOnResult_ZHandler")]
        void SetCancelOnResult(bool isCancelOnResult);

        [Register("setDebug", "(Z)V", "GetSetDebug_ZHandler")]
        void SetDebug(bool isDebug);

        [Register("setVibrateOnResult", "(Z)V", "GetSetVibrateOnResult_ZHandler")]
        void SetVibrateOnResult(bool isVibrateOnResult);

        [Register("startScanning", "()V", "GetStartScanningHandler")]
        void StartScanning();
    }

    /// <summary>
    /// DoNotGenerateAcw keeps the build from creating a Java class for this type, because it only
    /// wraps Java objects that already exist.
    /// </summary>
    [Register("at/zalnelix/pelmerel/modules/PelmerelModule", DoNotGenerateAcw = true)]
    internal class IPelmerelModuleInvoker : Java.Lang.Object, IPelmerelModule
    {
        /// <summary>
        /// Looked up once when the type is first used and only read by Validate; method lookups use
        /// the per-instance class_ref instead.
        /// </summary>
        static IntPtr java_class_ref = JNIEnv.FindClass("at/zalnelix/pelmerel/modules/PelmerelModule");

        /// <summary>
        /// Global reference to the wrapped object's own runtime class, which may be any class
        /// implementing the Java interface; every method ID in this invoker is looked up on it.
        /// </summary>
        IntPtr class_ref;

        /// <summary>
        /// ThresholdClass and ThresholdType report to the Java.Lang.Object base which Java class
        /// and managed type this wrapper binds.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(IPelmerelModuleInvoker); }
        }

        /// <summary>
        /// Returns the managed peer already registered for the handle when there is one, otherwise
        /// wraps it; transfer says whether the wrapper now owns the handle's reference.
        /// </summary>
        public static IPelmerelModule GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return Java.Lang.Object.GetObject<IPelmerelModule>(handle, transfer);
        }

        /// <summary>
        /// Runs before the base constructor receives the handle, so an object that does not
        /// implement the Java interface is rejected with InvalidCastException before any wrapper
        /// exists; the message names the object's actual Java class.
        /// </summary>
        static IntPtr Validate(IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                    JNIEnv.GetClassNameFromInstance(handle), "at.zalnelix.pelmerel.modules.PelmerelModule"));
            return handle;
        }

        /// <summary>
        /// Frees the class reference before the base releases the object itself; zeroing class_ref
        /// lets a repeated Dispose skip the delete instead of freeing the same reference twice.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(class_ref);
            class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Invokers wrap Java objects that implement the interface and are returned to managed code
        /// typed as IPelmerelModule.
        /// </summary>
        public IPelmerelModuleInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // GetObjectClass returns a local reference that only lives for the current JNI frame,
            // so it is promoted to a global one kept for the wrapper's lifetime and the local one
            // is freed at once.
            IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
            class_ref = JNIEnv.NewGlobalRef(local_ref);
            JNIEnv.DeleteLocalRef(local_ref);
        }

#pragma warning disable 0169
        /// <summary>
        /// Held in a static field so the delegate is built only once and stays reachable for as
        /// long as Java may call through it.
        /// </summary>
        static Delegate cb_cancelScanning;
        /// <summary>
        /// Connector named by the Register attribute; the runtime calls it to obtain the delegate
        /// it binds to the Java method when a managed type implements this interface.
        /// </summary>
        static Delegate GetCancelScanningHandler()
        {
            if (cb_cancelScanning == null)
                cb_cancelScanning = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_CancelScanning);
            return cb_cancelScanning;
        }

        /// <summary>
        /// Entry point for Java calling cancelScanning on a managed implementor; the Java this
        /// pointer is resolved with DoNotTransfer because the reference belongs to the calling
        /// frame.
        /// </summary>
        static void n_CancelScanning(IntPtr jnienv, IntPtr native__this)
        {
            IPelmerelModule __this = Java.Lang.Object.GetObject<IPelmerelModule>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.CancelScanning();
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached per wrapper rather than statically because it belongs to this instance's
        /// class_ref; zero means it has not been looked up yet.
        /// </summary>
        IntPtr id_cancelScanning;
        public void CancelScanning()
        {
            if (id_cancelScanning == IntPtr.Zero)
                id_cancelScanning = JNIEnv.GetMethodID(class_ref, "cancelScanning", "()V");
            // The ID comes from the object's runtime class, so the Java implementation of that
            // class is what runs.
            JNIEnv.CallVoidMethod(Handle, id_cancelScanning);
        }

#pragma warning disable 0169
        static Delegate cb_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_PelmerelModuleResultListener_;
        static Delegate GetInitPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_PelmerelModuleResultListener_Handler()
        {
            if (cb_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_PelmerelModuleResultListener_ == null)
                cb_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_PelmerelModuleResultListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr>)n_InitPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_PelmerelModuleResultListener_);
            return cb_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_PelmerelModuleResultListener_;
        }

        /// <summary>
        /// Each JNI argument is converted before forwarding: the Java string is read into a .NET
        /// string and the listener is wrapped as a plain Java.Lang.Object, neither taking ownership
        /// of the caller's references.
        /// </summary>
        static void n_InitPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_PelmerelModuleResultListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_licenseKey, IntPtr native_moduleSpecificListener)
        {
            IPelmerelModule __this = Java.Lang.Object.GetObject<IPelmerelModule>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string licenseKey = JNIEnv.GetString(native_licenseKey, JniHandleOwnership.DoNotTransfer);
            Java.Lang.Object moduleSpecificListener = Java.Lang.Object.GetObject<Java.Lang.Object>(native_moduleSpecificListener, JniHandleOwnership.DoNotTransfer);
            __this.InitPelmerel(licenseKey, moduleSpecificListener);
        }
#pragma warning restore 0169

        IntPtr id_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_PelmerelModuleResultListener_;
        public unsafe void InitPelmerel(string licenseKey, Java.Lang.Object moduleSpecificListener)
        {
            if (id_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_PelmerelModuleResultListener_ == IntPtr.Zero)
                id_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_PelmerelModuleResultListener_ = JNIEnv.GetMethodID(class_ref, "initPelmerel", "(Ljava/lang/String;Lat/zalnelix/pelmerel/modules/PelmerelModuleResultListener;)V");
            // NewString and ToLocalJniHandle each create a local reference that must stay valid
            // until the Java call returns; both are deleted right after it so repeated calls do
            // not pile up local references in the frame.
            IntPtr native_licenseKey = JNIEnv.NewString(licenseKey);
            IntPtr native_moduleSpecificListener = JNIEnv.ToLocalJniHandle(moduleSpecificListener);
            // The array order must match the JNI signature: the license key string first, then the
            // listener.
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(native_licenseKey);
            __args[1] = new JValue(native_moduleSpecificListener);
            JNIEnv.CallVoidMethod(Handle, id_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_PelmerelModuleResultListener_, __args);
            JNIEnv.DeleteLocalRef(native_licenseKey);
            JNIEnv.DeleteLocalRef(native_moduleSpecificListener);
        }

#pragma warning disable 0169
        static Delegate cb_setBeepOnResult_Z;
        static Delegate GetSetBeepOnResult_ZHandler()
        {
            if (cb_setBeepOnResult_Z == null)
                cb_setBeepOnResult_Z = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, bool>)n_SetBeepOnResult_Z);
            return cb_setBeepOnResult_Z;
        }

        /// <summary>
        /// The Java boolean arrives already as a bool, so only the receiver needs resolving before
        /// forwarding.
        /// </summary>
        static void n_SetBeepOnResult_Z(IntPtr jnienv, IntPtr native__this, bool isBeepOnResult)
        {
            IPelmerelModule __this = Java.Lang.Object.GetObject<IPelmerelModule>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetBeepOnResult(isBeepOnResult);
        }
#pragma warning restore 0169

        IntPtr id_setBeepOnResult_Z;
        /// <summary>
        /// A boolean goes into the JValue as a primitive, so no local reference is created and
        /// nothing is deleted after the call.
        /// </summary>
        public unsafe void SetBeepOnResult(bool isBeepOnResult)
        {
            if (id_setBeepOnResult_Z == IntPtr.Zero)
                id_setBeepOnResult_Z = JNIEnv.GetMethodID(class_ref, "setBeepOnResult", "(Z)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(isBeepOnResult);
            JNIEnv.CallVoidMethod(Handle, id_setBeepOnResult_Z, __args);
        }

#pragma warning disable 0169
        static Delegate cb_setBlinkOnResult_Z;
        static Delegate GetSetBlinkOnResult_ZHandler()
        {
            if (cb_setBlinkOnResult_Z == null)
                cb_setBlinkOnResult_Z = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, bool>)n_SetBlinkOnResult_Z);
            return cb_setBlinkOnResult_Z;
        }

        static void n_SetBlinkOnResult_Z(IntPtr jnienv, IntPtr native__this, bool isBlinkOnResult)
        {
            IPelmerelModule __this = Java.Lang.Object.GetObject<IPelmerelModule>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetBlinkOnResult(isBlinkOnResult);
        }
#pragma warning restore 0169

        IntPtr id_setBlinkOnResult_Z;
        public unsafe void SetBlinkOnResult(bool isBlinkOnResult)
        {
            if (id_setBlinkOnResult_Z == IntPtr.Zero)
                id_setBlinkOnResult_Z = JNIEnv.GetMethodID(class_ref, "setBlinkOnResult", "(Z)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(isBlinkOnResult);
            JNIEnv.CallVoidMethod(Handle, id_setBlinkOnResult_Z, __args);
        }

#pragma warning disable 0169
        static Delegate cb_setCameraOpenListener_Lat_zalnelix_pelmerel_camera_CameraOpenListener_;
        static Delegate GetSetCameraOpenListener_Lat_zalnelix_pelmerel_camera_CameraOpenListener_Handler()
        {
            if (cb_setCameraOpenListener_Lat_zalnelix_pelmerel_camera_CameraOpenListener_ == null)
                cb_setCameraOpenListener_Lat_zalnelix_pelmerel_camera_CameraOpenListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetCameraOpenListener_Lat_zalnelix_pelmerel_camera_CameraOpenListener_);
            return cb_setCameraOpenListener_Lat_zalnelix_pelmerel_camera_CameraOpenListener_;
        }

        /// <summary>
        /// The listener argument is resolved through the ICameraOpenListener binding before
        /// forwarding, again without taking ownership of the caller's reference.
        /// </summary>
        static void n_SetCameraOpenListener_Lat_zalnelix_pelmerel_camera_CameraOpenListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_cameraOpenListener)
        {
            IPelmerelModule __this = Java.Lang.Object.GetObject<IPelmerelModule>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            ICameraOpenListener cameraOpenListener = Java.Lang.Object.GetObject<ICameraOpenListener>(native_cameraOpenListener, JniHandleOwnership.DoNotTransfer);
            __this.SetCameraOpenListener(cameraOpenListener);
        }
#pragma warning restore 0169

        IntPtr id_setCameraOpenListener_Lat_zalnelix_pelmerel_camera_CameraOpenListener_;
        /// <summary>
        /// Unlike InitPelmerel, the listener goes into the JValue straight from the managed
        /// object's handle, so no extra local reference is created here and none is deleted.
        /// </summary>
        public unsafe void SetCameraOpenListener(ICameraOpenListener cameraOpenListener)
        {
            if (id_setCameraOpenListener_Lat_zalnelix_pelmerel_camera_CameraOpenListener_ == IntPtr.Zero)
                id_setCameraOpenListener_Lat_zalnelix_pelmerel_camera_CameraOpenListener_ = JNIEnv.GetMethodID(class_ref, "setCameraOpenListener", "(Lat/zalnelix/pelmerel/camera/CameraOpenListener;)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(cameraOpenListener);
            JNIEnv.CallVoidMethod(Handle, id_setCameraOpenListener_Lat_zalnelix_pelmerel_camera_CameraOpenListener_, __args);
        }

#pragma warning disable 0169
        static Delegate cb_setCancelOnResult_Z;
        static Delegate GetSetCancelOnResult_ZHandler()
        {
            if (cb_setCancelOnResult_Z == null)
                cb_setCancelOnResult_Z = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, bool>)n_SetCancelOnResult_Z);
            return cb_setCancelOnResult_Z;
        }

        static void n_SetCancelOnResult_Z(IntPtr jnienv, IntPtr native__this, bool isCancelOnResult)
        {
            IPelmerelModule __this = Java.Lang.Object.GetObject<IPelmerelModule>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetCancelOnResult(isCancelOnResult);
        }
#pragma warning restore 0169

        /// <summary>
        /// Same lazy per-instance lookup as the other boolean setters; only the Java method name
        /// differs.
        /// </summary>
        IntPtr id_setCancelOnResult_Z;
        public unsafe void SetCancelOnResult(bool isCancelOnResult)
        {
            if (id_setCancelOnResult_Z == IntPtr.Zero)
                id_setCancelOnResult_Z = JNIEnv.GetMethodID(class_ref, "setCancelOnResult", "(Z)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(isCancelOnResult);
            JNIEnv.CallVoidMethod(Handle, id_setCancelOnResult_Z, __args);
        }

#pragma warning disable 0169
        static Delegate cb_setDebug_Z;
        static Delegate GetSetDebug_ZHandler()
        {
            if (cb_setDebug_Z == null)
                cb_setDebug_Z = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, bool>)n_SetDebug_Z);
            return cb_setDebug_Z;
        }

        static void n_SetDebug_Z(IntPtr jnienv, IntPtr native__this, bool isDebug)
        {
            IPelmerelModule __this = Java.Lang.Object.GetObject<IPelmerelModule>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetDebug(isDebug);
        }
#pragma warning restore 0169

        /// <summary>
        /// setDebug uses the same (Z)V shape, so it follows the boolean-setter path exactly.
        /// </summary>
        IntPtr id_setDebug_Z;
        public unsafe void SetDebug(bool isDebug)
        {
            if (id_setDebug_Z == IntPtr.Zero)
                id_setDebug_Z = JNIEnv.GetMethodID(class_ref, "setDebug", "(Z)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(isDebug);
            JNIEnv.CallVoidMethod(Handle, id_setDebug_Z, __args);
        }

#pragma warning disable 0169
        static Delegate cb_setVibrateOnResult_Z;
        static Delegate GetSetVibrateOnResult_ZHandler()
        {
            if (cb_setVibrateOnResult_Z == null)
                cb_setVibrateOnResult_Z = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, bool>)n_SetVibrateOnResult_Z);
            return cb_setVibrateOnResult_Z;
        }

        static void n_SetVibrateOnResult_Z(IntPtr jnienv, IntPtr native__this, bool isVibrateOnResult)
        {
            IPelmerelModule __this = Java.Lang.Object.GetObject<IPelmerelModule>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetVibrateOnResult(isVibrateOnResult);
        }
#pragma warning restore 0169

        IntPtr id_setVibrateOnResult_Z;
        public unsafe void SetVibrateOnResult(bool isVibrateOnResult)
        {
            if (id_setVibrateOnResult_Z == IntPtr.Zero)
                id_setVibrateOnResult_Z = JNIEnv.GetMethodID(class_ref, "setVibrateOnResult", "(Z)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(isVibrateOnResult);
            JNIEnv.CallVoidMethod(Handle, id_setVibrateOnResult_Z, __args);
        }

#pragma warning disable 0169
        static Delegate cb_startScanning;
        static Delegate GetStartScanningHandler()
        {
            if (cb_startScanning == null)
                cb_startScanning = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_StartScanning);
            return cb_startScanning;
        }

        static void n_StartScanning(IntPtr jnienv, IntPtr native__this)
        {
            IPelmerelModule __this = Java.Lang.Object.GetObject<IPelmerelModule>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.StartScanning();
        }
#pragma warning restore 0169

        /// <summary>
        /// startScanning takes no arguments, so no JValue array is built and the call goes straight
        /// to the cached method ID.
        /// </summary>
        IntPtr id_startScanning;
        public void StartScanning()
        {
            if (id_startScanning == IntPtr.Zero)
                id_startScanning = JNIEnv.GetMethodID(class_ref, "startScanning", "()V");
            JNIEnv.CallVoidMethod(Handle, id_startScanning);
        }
    }
}
