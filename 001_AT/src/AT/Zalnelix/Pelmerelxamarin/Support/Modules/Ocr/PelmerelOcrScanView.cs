/*
 * Lets managed code create a Java OCR scan view and call its initPelmerel method through JNI, and
 * lets Java calls to initPelmerel reach a managed override. The constructors and InitPelmerel look
 * up JNI method IDs on first use and keep them in static fields that every instance shares, while
 * class_ref supplies the cached Java class handle. Each entry point first checks whether the
 * runtime type is exactly this class. If it is, the cached ID is used directly. If not, the code
 * creates the subclass's own Java counterpart, or calls the Java method without re-dispatching.
 * Java-to-managed calls enter through the static n_InitPelmerel callback, which the handler named
 * in the Register attribute hands out.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using AT.Zalnelix.Pelmerel.Models;
using AT.Zalnelix.Pelmerel.Modules.Ocr;

namespace AT.Zalnelix.Pelmerelxamarin.Support.Modules.Ocr
{
    [global::Android.Runtime.RegisterAttribute("at/zalnelix/pelmerelxamarin/support/modules/ocr/PelmerelOcrScanView", DoNotGenerateAcw = true)]
    public class PelmerelOcrScanView : global::AT.Zalnelix.Pelmerel.Modules.Ocr.NativePelmerelOcrScanView
    {
        /// <summary>
        /// Passed by ref to FindClass on every read of class_ref, so the class lookup result is
        /// kept here and reused instead of being looked up again.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Constructor method IDs stay zero until the matching constructor first runs for an
        /// instance of exactly this type, and are then reused by later instances.
        /// </summary>
        static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
        static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I;
        /// <summary>
        /// Null until the handler method first asks for it; after that the same delegate is
        /// returned each time.
        /// </summary>
        static Delegate cb_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerelxamarin_support_modules_ocr_PelmerelOcrResultListener_;

        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("at/zalnelix/pelmerelxamarin/support/modules/ocr/PelmerelOcrScanView", ref java_class_handle); }
        }

        /// <summary>
        /// InitPelmerel compares GetType() against ThresholdType and uses ThresholdClass for the
        /// non-virtual call, so both must name this class for that choice to work.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return typeof(PelmerelOcrScanView); }
        }

        /// <summary>
        /// Binds a wrapper to an existing Java object instead of creating one; transfer says
        /// whether the wrapper takes over the passed reference.
        /// </summary>
        protected PelmerelOcrScanView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='at.zalnelix.pelmerelxamarin.support.modules.ocr']/class[@name='PelmerelOcrScanView']/constructor[@name='PelmerelOcrScanView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
        [Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
        public unsafe PelmerelOcrScanView(global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means the wrapper is already bound to a Java object, so creating
            // another Java instance here would leave a second, orphaned one.
            if (Handle != IntPtr.Zero)
                return;

            // The argument block lives on the stack and is only valid during this constructor;
            // each JValue carries the Java reference of a managed peer.
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(context);
            __args[1] = new JValue(attrs);
            // For a managed subclass, the cached ID belongs to this Java class only, so the
            // instance is created from the subclass's own Java type by signature string instead.
            if (GetType() != typeof(PelmerelOcrScanView))
            {
                SetHandle(
                    JNIEnv.StartCreateInstance(GetType(), "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args),
                    JniHandleOwnership.TransferLocalRef);
                // The handle is bound between the allocate step and the constructor-run step, and
                // the wrapper takes ownership of the returned local reference.
                JNIEnv.FinishCreateInstance(Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args);
                return;
            }

            // Looked up only once; later constructions of exactly this type reuse the stored ID.
            if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero)
                id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID(class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;)V");
            SetHandle(
                JNIEnv.StartCreateInstance(class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args),
                JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args);
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='at.zalnelix.pelmerelxamarin.support.modules.ocr']/class[@name='PelmerelOcrScanView']/constructor[@name='PelmerelOcrScanView' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet'] and parameter[3][@type='int']]"
        [Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
        public unsafe PelmerelOcrScanView(global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs, int defStyleAttr) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            JValue* __args = stackalloc JValue[3];
            __args[0] = new JValue(context);
            __args[1] = new JValue(attrs);
            __args[2] = new JValue(defStyleAttr);
            if (GetType() != typeof(PelmerelOcrScanView))
            {
                SetHandle(
                    JNIEnv.StartCreateInstance(GetType(), "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", __args),
                    JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", __args);
                return;
            }

            if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I == IntPtr.Zero)
                id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I = JNIEnv.GetMethodID(class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V");
            SetHandle(
                JNIEnv.StartCreateInstance(class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, __args),
                JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, __args);
        }

        /// <summary>
        /// Caches the callback delegate that routes Java calls to initPelmerel into a managed
        /// override.
        /// </summary>
        static Delegate GetInitPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerelxamarin_support_modules_ocr_PelmerelOcrResultListener_Handler()
        {
            // The cast fixes the native signature: JNI environment, receiver, license key and
            // listener, all passed as raw handles.
            if (cb_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerelxamarin_support_modules_ocr_PelmerelOcrResultListener_ == null)
                cb_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerelxamarin_support_modules_ocr_PelmerelOcrResultListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr>)n_InitPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerelxamarin_support_modules_ocr_PelmerelOcrResultListener_);
            return cb_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerelxamarin_support_modules_ocr_PelmerelOcrResultListener_;
        }

        /// <summary>
        /// Java calls this when initPelmerel runs on an object that has a managed peer. It maps the
        /// receiver and both arguments to managed objects without taking over their references,
        /// then calls the virtual InitPelmerel so that a subclass override runs.
        /// </summary>
        static void n_InitPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerelxamarin_support_modules_ocr_PelmerelOcrResultListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_licenseKey, IntPtr native_resultListener)
        {
            PelmerelOcrScanView __this = global::Java.Lang.Object.GetObject<PelmerelOcrScanView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string licenseKey = Android.Runtime.JNIEnv.GetString(native_licenseKey, Android.Runtime.JniHandleOwnership.DoNotTransfer);
            global::AT.Zalnelix.Pelmerelxamarin.Support.Modules.Ocr.IPelmerelOcrResultListener resultListener = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerelxamarin.Support.Modules.Ocr.IPelmerelOcrResultListener>(native_resultListener, JniHandleOwnership.DoNotTransfer);
            __this.InitPelmerel(licenseKey, resultListener);
        }


        /// <summary>
        /// Method ID for initPelmerel, looked up on the first managed call and shared by every
        /// instance.
        /// </summary>
        static IntPtr id_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerelxamarin_support_modules_ocr_PelmerelOcrResultListener_;
        [Register("initPelmerel", "(Ljava/lang/String;Lat/zalnelix/pelmerelxamarin/support/modules/ocr/PelmerelOcrResultListener;)V", "GetInitPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerelxamarin_support_modules_ocr_PelmerelOcrResultListener_Handler")]
        public virtual unsafe void InitPelmerel(string licenseKey, global::AT.Zalnelix.Pelmerelxamarin.Support.Modules.Ocr.IPelmerelOcrResultListener resultListener)
        {
            if (id_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerelxamarin_support_modules_ocr_PelmerelOcrResultListener_ == IntPtr.Zero)
                id_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerelxamarin_support_modules_ocr_PelmerelOcrResultListener_ = JNIEnv.GetMethodID(class_ref, "initPelmerel", "(Ljava/lang/String;Lat/zalnelix/pelmerelxamarin/support/modules/ocr/PelmerelOcrResultListener;)V");
            // The managed string is copied into a new Java local reference; the finally block
            // deletes it even if the Java call throws.
            var native_licenseKey = JNIEnv.NewString(licenseKey);
            try
            {
                JValue* __args = stackalloc JValue[2];
                __args[0] = new JValue(native_licenseKey);
                __args[1] = new JValue(resultListener);
                // For exactly this type, a virtual Java call is made. When a subclass reaches here
                // through base.InitPelmerel, a virtual call would dispatch back into its override
                // and recurse, so the call is made non-virtually against this class's method
                // instead. On that path the method ID is looked up on every call rather than
                // cached.
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerelxamarin_support_modules_ocr_PelmerelOcrResultListener_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "initPelmerel", "(Ljava/lang/String;Lat/zalnelix/pelmerelxamarin/support/modules/ocr/PelmerelOcrResultListener;)V"), __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_licenseKey);
            }
        }
    }
}
