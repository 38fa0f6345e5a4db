/*
 * Bridges a Java OCR scan view and its result-listener interface into managed code through JNI, in
 * both directions. NativePelmerelOcrResultListenerInvoker wraps a Java object that implements the
 * listener, so managed code can call onResult on it. Its n_ callback turns a Java onResult call
 * into a managed OnResult call. NativePelmerelOcrScanView creates the Java view and forwards the
 * config, the reporting flag, the licence key with its listener, and the trained-data copy to
 * Java. Each wrapper method caches its JNI method ID on first use and picks virtual or non-virtual
 * dispatch, while the n_ callbacks and their cached delegates route Java calls back into managed
 * overrides.
 */
using System;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerel.Modules.Ocr
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.ocr']/interface[@name='PelmerelOcrResultListener']"
    [global::Android.Runtime.RegisterAttribute("at/zalnelix/pelmerel/modules/ocr/PelmerelOcrResultListener", DoNotGenerateAcw = true)]
    internal class NativePelmerelOcrResultListenerInvoker : global::Java.Lang.Object, NativePelmerelOcrResultListener
    {

        /// <summary>
        /// Looked up once when the type initialises and shared by every invoker; only Validate
        /// reads it, to check incoming handles before a wrapper is built.
        /// </summary>
        static IntPtr java_class_ref = JNIEnv.FindClass("at/zalnelix/pelmerel/modules/ocr/PelmerelOcrResultListener");

        /// <summary>
        /// Global reference to the concrete runtime class of the wrapped Java object, owned by this
        /// instance and released in Dispose; method lookups in OnResult resolve against it.
        /// </summary>
        IntPtr class_ref;

        /// <summary>
        /// Returns the per-instance class rather than a class-wide one, so anything the base type
        /// resolves through ThresholdClass sees the object's actual implementing class.
        /// </summary>
        protected override global::System.IntPtr ThresholdClass { get { return class_ref; } }

        protected override global::System.Type ThresholdType { get { return typeof(NativePelmerelOcrResultListenerInvoker); } }

        /// <summary>
        /// Returns the managed wrapper registered for the handle, or creates one; transfer decides
        /// whether this call takes ownership of the passed reference.
        /// </summary>
        public static new NativePelmerelOcrResultListener GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<NativePelmerelOcrResultListener>(handle, transfer);
        }

        /// <summary>
        /// Runs as the argument to the base constructor, so a handle that is not a listener
        /// instance throws InvalidCastException before the wrapper holds it; otherwise the handle
        /// passes through unchanged.
        /// </summary>
        static IntPtr Validate(IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance(handle), "at.zalnelix.pelmerel.modules.ocr.PelmerelOcrResultListener"));
            return handle;
        }

        /// <summary>
        /// The global class reference is freed before the base disposal; zeroing it afterwards
        /// makes a second Dispose skip the delete instead of freeing the same reference twice.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        /// <summary>
        /// GetObjectClass yields a local reference valid only in the current JNI frame, so it is
        /// promoted to a global reference that the instance keeps, and the local one is deleted
        /// right away.
        /// </summary>
        public NativePelmerelOcrResultListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
            this.class_ref = JNIEnv.NewGlobalRef(local_ref);
            JNIEnv.DeleteLocalRef(local_ref);
        }


        /// <summary>
        /// An instance field, not static, because the ID is resolved against this instance's own
        /// class_ref; zero means it has not been looked up yet.
        /// </summary>
        IntPtr id_onResult_Lat_zalnelix_pelmerel_models_PelmerelScanResult_;
        // Metadata.xml XPath interface method reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.ocr']/interface[@name='PelmerelOcrResultListener']/method[@name='onResult' and count(parameter)=1 and parameter[1][@type='at.zalnelix.pelmerel.models.PelmerelScanResult']]"
        public unsafe void OnResult(global::Java.Lang.Object scanResult)
        {
            if (id_onResult_Lat_zalnelix_pelmerel_models_PelmerelScanResult_ == IntPtr.Zero)
                id_onResult_Lat_zalnelix_pelmerel_models_PelmerelScanResult_ = JNIEnv.GetMethodID(class_ref, "onResult", "(Lat/zalnelix/pelmerel/models/PelmerelScanResult;)V");
            // The argument becomes a fresh local reference for this call only, and it is deleted
            // once the Java method returns, so repeated results do not pile up local references.
            IntPtr native_scanResult = JNIEnv.ToLocalJniHandle(scanResult);
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(native_scanResult);
            JNIEnv.CallVoidMethod(Handle, id_onResult_Lat_zalnelix_pelmerel_models_PelmerelScanResult_, __args);
            JNIEnv.DeleteLocalRef(native_scanResult);
        }

        /// <summary>
        /// Holding the delegate in a static field keeps it reachable, so the callback stays valid
        /// for native code for the life of the process.
        /// </summary>
        static Delegate cb_onResult_Lat_zalnelix_pelmerel_models_PelmerelScanResult_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the JNI-wrapped delegate for n_OnResult on first request and hands back the same
        /// instance on every later request.
        /// </summary>
        static Delegate GetOnResult_Lat_zalnelix_pelmerel_models_PelmerelScanResult_Handler()
        {
            if (cb_onResult_Lat_zalnelix_pelmerel_models_PelmerelScanResult_ == null)
                cb_onResult_Lat_zalnelix_pelmerel_models_PelmerelScanResult_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_OnResult_Lat_zalnelix_pelmerel_models_PelmerelScanResult_);
            return cb_onResult_Lat_zalnelix_pelmerel_models_PelmerelScanResult_;
        }

        /// <summary>
        /// Entry point when Java calls onResult on a managed listener; both incoming handles are
        /// borrowed from the JNI call, so they are wrapped with DoNotTransfer and not deleted here.
        /// </summary>
        static void n_OnResult_Lat_zalnelix_pelmerel_models_PelmerelScanResult_(IntPtr jnienv, IntPtr native__this, IntPtr native_scanResult)
        {
            global::AT.Zalnelix.Pelmerel.Modules.Ocr.NativePelmerelOcrResultListener __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.NativePelmerelOcrResultListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The result is passed on as a plain Java.Lang.Object; the receiver must cast it, e.g.
            // to PelmerelOcrResult, to read the text and images.
            global::Java.Lang.Object scanResult = global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(native_scanResult, JniHandleOwnership.DoNotTransfer);
            __this.OnResult(scanResult);
        }
#pragma warning restore 0169
    }

    // Metadata.xml XPath class reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.ocr']/class[@name='PelmerelOcrScanView']"
    [global::Android.Runtime.RegisterAttribute("at/zalnelix/pelmerel/modules/ocr/PelmerelOcrScanView", DoNotGenerateAcw = true)]
    public class NativePelmerelOcrScanView : global::AT.Zalnelix.Pelmerel.Modules.PelmerelBaseModuleView
    {
        /// <summary>
        /// Filled by FindClass on first access through class_ref and reused afterwards; the new
        /// modifier hides the same-named members of the base view type.
        /// </summary>
        internal static new System.IntPtr java_class_handle;
        internal static new System.IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("at/zalnelix/pelmerel/modules/ocr/PelmerelOcrScanView", ref java_class_handle);
            }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType feed the dispatch check in every method below, which
        /// compares the runtime type against ThresholdType.
        /// </summary>
        protected override global::System.IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (NativePelmerelOcrScanView); }
        }

        /// <summary>
        /// Wraps an existing Java view from its handle without creating a new Java object; transfer
        /// states who owns that reference.
        /// </summary>
        protected NativePelmerelOcrScanView (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Static because the constructor ID depends only on the class-wide class_ref, so one
        /// lookup serves every instance.
        /// </summary>
        static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.ocr']/class[@name='PelmerelOcrScanView']/constructor[@name='PelmerelOcrScanView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
        [Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
        public unsafe NativePelmerelOcrScanView (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle already present here means a Java peer is attached before this body runs,
            // so creating a second Java object must be skipped.
            if (Handle != IntPtr.Zero)
                return;

            const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";
            try {
                JValue* __args = stackalloc JValue[2];
                __args [0] = new JValue (context);
                __args [1] = new JValue (attrs);
                // For a managed subclass the Java object is created from the subclass type, so
                // Java-side virtual calls reach the subclass overrides through the n_ callbacks.
                if (GetType () != typeof (NativePelmerelOcrScanView)) {
                    SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), __id, __args), JniHandleOwnership.TransferLocalRef);
                    global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, __id, __args);
                    return;
                }

                if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero)
                    id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;)V");
                // Allocation and the Java constructor call are split: SetHandle registers the new
                // reference, owned by this wrapper, before FinishCreateInstance runs the
                // constructor, so calls made during Java construction can find this managed
                // object.
                SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args);
            } finally {
            }
        }

        static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.ocr']/class[@name='PelmerelOcrScanView']/constructor[@name='PelmerelOcrScanView' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet'] and parameter[3][@type='int']]"
        [Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
        public unsafe NativePelmerelOcrScanView (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs, int defStyleAttr) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Same creation sequence as the two-argument constructor, with defStyleAttr passed as
            // a Java int third argument.
            if (Handle != IntPtr.Zero)
                return;

            const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;I)V";
            try {
                JValue* __args = stackalloc JValue[3];
                __args [0] = new JValue (context);
                __args [1] = new JValue (attrs);
                __args [2] = new JValue (defStyleAttr);
                if (GetType () != typeof (NativePelmerelOcrScanView)) {
                    SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), __id, __args), JniHandleOwnership.TransferLocalRef);
                    global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, __id, __args);
                    return;
                }

                if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I == IntPtr.Zero)
                    id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V");
                SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, __args), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, __args);
            } finally {
            }
        }

        /// <summary>
        /// Cached once for the class; null or zero means the method ID has not been resolved yet.
        /// </summary>
        static IntPtr id_setPelmerelOcrConfig_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_;
        // Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.ocr']/class[@name='PelmerelOcrScanView']/method[@name='setPelmerelOcrConfig' and count(parameter)=1 and parameter[1][@type='at.zalnelix.pelmerel.modules.ocr.PelmerelOcrConfig']]"
        [Register ("setPelmerelOcrConfig", "(Lat/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig;)V", "GetSetPelmerelOcrConfig_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_Handler")]
        public virtual unsafe void SetPelmerelOcrConfig (global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig config)
        {
            if (id_setPelmerelOcrConfig_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_ == IntPtr.Zero)
                id_setPelmerelOcrConfig_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_ = JNIEnv.GetMethodID (class_ref, "setPelmerelOcrConfig", "(Lat/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig;)V");
            try {
                JValue* __args = stackalloc JValue[1];
                __args [0] = new JValue (config);

                // An exact NativePelmerelOcrScanView uses a normal virtual call. A subclass that
                // overrides this method and calls base takes the non-virtual path straight to the
                // Java implementation; a virtual call would go back through the n_ callback into
                // the override and recurse. The non-virtual path looks up its method ID on every
                // call instead of caching it.
                if (((object) this).GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_setPelmerelOcrConfig_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPelmerelOcrConfig", "(Lat/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig;)V"), __args);
            } finally {
            }
        }

        static Delegate cb_setPelmerelOcrConfig_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_;
#pragma warning disable 0169
        /// <summary>
        /// Its name matches the third Register argument on SetPelmerelOcrConfig, which is how the
        /// runtime locates the delegate that binds Java calls to n_SetPelmerelOcrConfig.
        /// </summary>
        static Delegate GetSetPelmerelOcrConfig_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_Handler ()
        {
            if (cb_setPelmerelOcrConfig_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_ == null)
                cb_setPelmerelOcrConfig_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPelmerelOcrConfig_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_);
            return cb_setPelmerelOcrConfig_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_;
        }

        /// <summary>
        /// Java-to-managed callback used only when a managed subclass overrides
        /// SetPelmerelOcrConfig; it runs that override with borrowed references.
        /// </summary>
        static void n_SetPelmerelOcrConfig_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_ (IntPtr jnienv, IntPtr native__this, IntPtr native_config)
        {
            global::AT.Zalnelix.Pelmerel.Modules.Ocr.NativePelmerelOcrScanView __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.NativePelmerelOcrScanView> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig config = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig> (native_config, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.SetPelmerelOcrConfig (config);
        }
#pragma warning restore 0169

        static IntPtr id_setReportingEnabled_Z;
        // Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.ocr']/class[@name='PelmerelOcrScanView']/method[@name='setReportingEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register ("setReportingEnabled", "(Z)V", "GetSetReportingEnabled_ZHandler")]
        public virtual unsafe void SetReportingEnabled (bool isReportingEnabled)
        {
            if (id_setReportingEnabled_Z == IntPtr.Zero)
                id_setReportingEnabled_Z = JNIEnv.GetMethodID (class_ref, "setReportingEnabled", "(Z)V");
            try {
                JValue* __args = stackalloc JValue[1];
                // A bool travels as a JNI boolean value, so unlike the string methods no reference
                // needs creating or freeing around this call.
                __args [0] = new JValue (isReportingEnabled);

                if (((object) this).GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_setReportingEnabled_Z, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setReportingEnabled", "(Z)V"), __args);
            } finally {
            }
        }

        static Delegate cb_setReportingEnabled_Z;
#pragma warning disable 0169
        static Delegate GetSetReportingEnabled_ZHandler ()
        {
            if (cb_setReportingEnabled_Z == null)
                cb_setReportingEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetReportingEnabled_Z);
            return cb_setReportingEnabled_Z;
        }

        /// <summary>
        /// The boolean arrives already converted by the delegate signature; only the target view
        /// has to be resolved from its borrowed handle.
        /// </summary>
        static void n_SetReportingEnabled_Z (IntPtr jnienv, IntPtr native__this, bool isReportingEnabled)
        {
            global::AT.Zalnelix.Pelmerel.Modules.Ocr.NativePelmerelOcrScanView __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.NativePelmerelOcrScanView> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.SetReportingEnabled (isReportingEnabled);
        }
#pragma warning restore 0169

        static IntPtr id_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrResultListener_;
        // Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.ocr']/class[@name='PelmerelOcrScanView']/method[@name='initPelmerel' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='at.zalnelix.pelmerel.modules.ocr.PelmerelOcrResultListener']]"
        [Register ("initPelmerel", "(Ljava/lang/String;Lat/zalnelix/pelmerel/modules/ocr/PelmerelOcrResultListener;)V", "GetInitPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrResultListener_Handler")]
        public virtual unsafe void InitPelmerel (string licenseKey, global::AT.Zalnelix.Pelmerel.Modules.Ocr.NativePelmerelOcrResultListener resultListener)
        {
            if (id_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrResultListener_ == IntPtr.Zero)
                id_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrResultListener_ = JNIEnv.GetMethodID (class_ref, "initPelmerel", "(Ljava/lang/String;Lat/zalnelix/pelmerel/modules/ocr/PelmerelOcrResultListener;)V");
            // The licence key becomes a new Java string owned by this method. The finally block
            // deletes it even if initPelmerel throws, while the listener reference stays owned by
            // its wrapper.
            IntPtr native_licenseKey = JNIEnv.NewString (licenseKey);
            try {
                JValue* __args = stackalloc JValue[2];
                __args [0] = new JValue (native_licenseKey);
                __args [1] = new JValue (resultListener);

                // Same dispatch rule as SetPelmerelOcrConfig: a virtual call for the exact type, a
                // non-virtual call for subclasses so a base call from an override reaches Java
                // instead of recursing.
                if (((object) this).GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrResultListener_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "initPelmerel", "(Ljava/lang/String;Lat/zalnelix/pelmerel/modules/ocr/PelmerelOcrResultListener;)V"), __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_licenseKey);
            }
        }

        static Delegate cb_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrResultListener_;
#pragma warning disable 0169
        static Delegate GetInitPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrResultListener_Handler ()
        {
            if (cb_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrResultListener_ == null)
                cb_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrResultListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_InitPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrResultListener_);
            return cb_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrResultListener_;
        }

        /// <summary>
        /// Copies the Java string into a managed string and wraps the listener handle; all three
        /// incoming handles are borrowed from the JNI call, hence DoNotTransfer.
        /// </summary>
        static void n_InitPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrResultListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_licenseKey, IntPtr native_resultListener)
        {
            global::AT.Zalnelix.Pelmerel.Modules.Ocr.NativePelmerelOcrScanView __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.NativePelmerelOcrScanView> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            string licenseKey = global::Android.Runtime.JNIEnv.GetString (native_licenseKey, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            global::AT.Zalnelix.Pelmerel.Modules.Ocr.NativePelmerelOcrResultListener resultListener = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.NativePelmerelOcrResultListener> (native_resultListener, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.InitPelmerel (licenseKey, resultListener);
        }
#pragma warning restore 0169

        static IntPtr id_copyTrainedData_Ljava_lang_String_Ljava_lang_String_;
        // Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.ocr']/class[@name='PelmerelOcrScanView']/method[@name='copyTrainedData' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
        [Register ("copyTrainedData", "(Ljava/lang/String;Ljava/lang/String;)V", "GetCopyTrainedData_Ljava_lang_String_Ljava_lang_String_Handler")]
        [global::System.Obsolete (@"Deprecated. PelmerelOcrConfig.SetLanguages(String...) should be used instead.")]
        public virtual unsafe void CopyTrainedData (string fileName, string fileHash)
        {
            if (id_copyTrainedData_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
                id_copyTrainedData_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "copyTrainedData", "(Ljava/lang/String;Ljava/lang/String;)V");
            // Both arguments become new Java strings owned by this method; the finally block
            // deletes each of them after the call on either dispatch path, including when the call
            // throws.
            IntPtr native_fileName = JNIEnv.NewString (fileName);
            IntPtr native_fileHash = JNIEnv.NewString (fileHash);
            try {
                JValue* __args = stackalloc JValue[2];
                __args [0] = new JValue (native_fileName);
                __args [1] = new JValue (native_fileHash);

                if (((object) this).GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_copyTrainedData_Ljava_lang_String_Ljava_lang_String_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "copyTrainedData", "(Ljava/lang/String;Ljava/lang/String;)V"), __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_fileName);
                JNIEnv.DeleteLocalRef (native_fileHash);
            }
        }

        static Delegate cb_copyTrainedData_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetCopyTrainedData_Ljava_lang_String_Ljava_lang_String_Handler ()
        {
            if (cb_copyTrainedData_Ljava_lang_String_Ljava_lang_String_ == null)
                cb_copyTrainedData_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_CopyTrainedData_Ljava_lang_String_Ljava_lang_String_);
            return cb_copyTrainedData_Ljava_lang_String_Ljava_lang_String_;
        }

        /// <summary>
        /// Both string handles are borrowed and copied into managed strings before the managed
        /// CopyTrainedData runs.
        /// </summary>
        static void n_CopyTrainedData_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fileName, IntPtr native_fileHash)
        {
            global::AT.Zalnelix.Pelmerel.Modules.Ocr.NativePelmerelOcrScanView __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.NativePelmerelOcrScanView> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            string fileName = global::Android.Runtime.JNIEnv.GetString (native_fileName, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            string fileHash = global::Android.Runtime.JNIEnv.GetString (native_fileHash, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.CopyTrainedData (fileName, fileHash);
        }
#pragma warning restore 0169
    }
}
