/*
 * Binds a Java scan view class so it can be built and driven from .NET. Each constructor creates
 * the Java object. If the runtime type is this class, it calls the Java constructor through a
 * cached method ID. If it is a managed subclass, it goes by signature through that subclass's Java
 * wrapper. `InitPelmerel` hands a license string and a result listener to Java's `initPelmerel`.
 * When Java calls it instead, the registered handler wraps the JNI arguments and dispatches to the
 * virtual managed method, so subclass overrides apply in both directions.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Runtime;
using AT.Zalnelix.Pelmerel.Modules.Barcode;
using AT.Zalnelix.Pelmerelxamarin.Support.Modules.Barcode;

namespace AT.Zalnelix.Pelmerelxamarin.Support.Modules.Barcode
{
    [global::Android.Runtime.Register ("at/zalnelix/pelmerelxamarin/support/modules/barcode/BarcodeScanView", DoNotGenerateAcw=true)]
    public class BarcodeScanView : global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView {
        /// <summary>
        /// Caches the JNI class handle that class_ref fills in on its first access; both hide the
        /// base class members of the same name.
        /// </summary>
        internal static new IntPtr java_class_handle;
        internal static new IntPtr class_ref {
            get {
                // FindClass with a ref cache looks the class up only while java_class_handle is
                // still zero.
                return JNIEnv.FindClass ("at/zalnelix/pelmerelxamarin/support/modules/barcode/BarcodeScanView", ref java_class_handle);
            }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (BarcodeScanView); }
        }

        /// <summary>
        /// Used by the runtime to wrap an existing Java instance; no new Java object is created.
        /// </summary>
        protected BarcodeScanView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Constructor method ID, looked up on the first construction of this exact type and cached
        /// for later ones.
        /// </summary>
        static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
        [global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
        public unsafe BarcodeScanView (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The base call passes a zero handle, so a non-zero Handle here means a Java peer is
            // already attached and a second Java object must not be created.
            if (Handle != IntPtr.Zero)
                return;

            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (context);
            __args [1] = new JValue (attrs);
            // For a managed subclass, the instance is created from the Java class registered for
            // that subclass, so Java-side overrides call back into managed code.
            if (GetType () != typeof (BarcodeScanView)) {
                SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args),
                        JniHandleOwnership.TransferLocalRef);
                // Creation is split into Start and Finish steps, with SetHandle in between, so the
                // managed peer is bound to the handle before the Java constructor runs.
                JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args);
                return;
            }

            if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero)
                id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;)V");
            SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args),
                    JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args);
        }

        /// <summary>
        /// Cached method ID for the three-argument constructor, filled in the same way as the
        /// two-argument one.
        /// </summary>
        static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I;
        [global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
        public unsafe BarcodeScanView (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs, int defStyleAttr) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            JValue* __args = stackalloc JValue [3];
            __args [0] = new JValue (context);
            __args [1] = new JValue (attrs);
            // defStyleAttr is passed to Java as a plain int argument.
            __args [2] = new JValue (defStyleAttr);
            // Same subclass-versus-exact-type split as the two-argument constructor.
            if (GetType () != typeof (BarcodeScanView)) {
                SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", __args),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", __args);
                return;
            }

            if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I == IntPtr.Zero)
                id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V");
            SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, __args),
                    JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, __args);
        }

        /// <summary>
        /// Cached delegate that the handler method creates once and returns afterwards.
        /// </summary>
        static Delegate cb_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerelxamarin_support_modules_barcode_BarcodeResultListener_;
#pragma warning disable 0169
        /// <summary>
        /// Called by name through the Register attribute on InitPelmerel to build the delegate Java
        /// uses when a subclass overrides initPelmerel; the delegate is created once and cached.
        /// </summary>
        static Delegate GetInitPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerelxamarin_support_modules_barcode_BarcodeResultListener_Handler ()
        {
            if (cb_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerelxamarin_support_modules_barcode_BarcodeResultListener_ == null)
                cb_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerelxamarin_support_modules_barcode_BarcodeResultListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_InitPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerelxamarin_support_modules_barcode_BarcodeResultListener_);
            return cb_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerelxamarin_support_modules_barcode_BarcodeResultListener_;
        }

        /// <summary>
        /// Entry point from Java: wraps the JNI references as .NET objects without taking
        /// ownership, then calls the virtual InitPelmerel.
        /// </summary>
        static void n_InitPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerelxamarin_support_modules_barcode_BarcodeResultListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_licenseKey, IntPtr native_resultListener)
        {
            var __this = global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerelxamarin.Support.Modules.Barcode.BarcodeScanView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string licenseKey = JNIEnv.GetString (native_licenseKey, JniHandleOwnership.DoNotTransfer);
            var resultListener = global::Java.Lang.Object.GetObject<IBarcodeResultListener> (native_resultListener, JniHandleOwnership.DoNotTransfer);
            __this.InitPelmerel (licenseKey, resultListener);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID used only for the virtual call on an exact BarcodeScanView; it is looked up on
        /// the first call.
        /// </summary>
        static IntPtr id_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerelxamarin_support_modules_barcode_BarcodeResultListener_;
        /// <summary>
        /// The third argument names the handler method that Java uses to reach a managed override
        /// of initPelmerel.
        /// </summary>
        [global::Android.Runtime.Register ("initPelmerel", "(Ljava/lang/String;Lat/zalnelix/pelmerelxamarin/support/modules/barcode/BarcodeResultListener;)V", "GetInitPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerelxamarin_support_modules_barcode_BarcodeResultListener_Handler")]
        public virtual unsafe void InitPelmerel (string licenseKey, AT.Zalnelix.Pelmerelxamarin.Support.Modules.Barcode.IBarcodeResultListener resultListener)
        {
            if (id_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerelxamarin_support_modules_barcode_BarcodeResultListener_ == IntPtr.Zero)
                id_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerelxamarin_support_modules_barcode_BarcodeResultListener_ = JNIEnv.GetMethodID (class_ref, "initPelmerel", "(Ljava/lang/String;Lat/zalnelix/pelmerelxamarin/support/modules/barcode/BarcodeResultListener;)V");
            // NewString returns a local reference, which the finally block deletes even if the
            // Java call throws.
            IntPtr native_licenseKey = JNIEnv.NewString (licenseKey);
            try {
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (native_licenseKey);
                __args [1] = new JValue (resultListener);
                // On an exact BarcodeScanView the call dispatches virtually. On a subclass it goes
                // non-virtually to ThresholdClass, so the Java base method runs instead of looping
                // back into the managed override. That method ID is looked up again on every call.
                if (((object) this).GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod  (Handle, id_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerelxamarin_support_modules_barcode_BarcodeResultListener_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "initPelmerel", "(Ljava/lang/String;Lat/zalnelix/pelmerelxamarin/support/modules/barcode/BarcodeResultListener;)V"), __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_licenseKey);
            }
        }

    }

}
