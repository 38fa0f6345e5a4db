/*
 * Represents a scanning view whose behavior lives in a Java class and is driven from managed code
 * through JNI. Each constructor creates the matching Java object, using the Java class of a
 * managed subclass when there is one, and otherwise the class found through class_ref.
 * InitPelmerel passes a license key and an IMrzResultListener to the Java initPelmerel method. The
 * static n_InitPelmerel callback routes Java calls of that method back into a managed override.
 */
using System;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerelxamarin.Support.Modules.Mrz
{
    // Metadata.xml XPath class reference: path="/api/package[@name='at.zalnelix.pelmerelxamarin.support.modules.mrz']/class[@name='MrzScanView']"
    [global::Android.Runtime.Register("at/zalnelix/pelmerelxamarin/support/modules/mrz/MrzScanView", DoNotGenerateAcw=true)]
    public class MrzScanView : global::AT.Zalnelix.Pelmerel.Modules.Mrz.NativeMrzScanView {
        /// <summary>
        /// Hides the base class members of the same names, so lookups made through this type
        /// resolve this Java class and not the parent's.
        /// </summary>
        internal static new IntPtr java_class_handle;
        internal static new IntPtr class_ref {
            get {
                // This FindClass overload fills java_class_handle on the first call and returns
                // the cached handle on later calls.
                return JNIEnv.FindClass ("at/zalnelix/pelmerelxamarin/support/modules/mrz/MrzScanView", ref java_class_handle);
            }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType let InitPelmerel tell whether the object is exactly
        /// MrzScanView or a managed subclass.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (MrzScanView); }
        }

        /// <summary>
        /// Builds a managed wrapper around an existing Java instance; ownership of javaReference
        /// follows transfer.
        /// </summary>
        protected MrzScanView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Constructor method ID shared by all instances and resolved on first use.
        /// </summary>
        static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='at.zalnelix.pelmerelxamarin.support.modules.mrz']/class[@name='MrzScanView']/constructor[@name='MrzScanView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
        [global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
        public unsafe MrzScanView (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The base call leaves the object without a handle. If one is already attached,
            // nothing is created, so each managed instance is bound to at most one Java object.
            if (Handle != IntPtr.Zero)
                return;

            try {
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (context);
                __args [1] = new JValue (attrs);

                // A managed subclass has its own Java class, through which overridden methods
                // reach managed code. That class is found from the managed type, and its
                // constructor with the same signature is called.
                if (GetType () != typeof (MrzScanView)) {
                    SetHandle (
                        global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args),
                        JniHandleOwnership.TransferLocalRef);
                    // Allocation and the constructor call are split so the handle is set before
                    // the Java constructor runs. Callbacks made from inside the Java constructor
                    // can then find this managed instance.
                    global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args);
                    return;
                }

                // For MrzScanView itself, the constructor ID cached on class_ref is used instead
                // of a lookup by managed type.
                if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero)
                    id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;)V");
                SetHandle (
                    global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args),
                    JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args);
            } finally {
            }
        }

        /// <summary>
        /// The three-argument constructor follows the same two paths, and defStyleAttr is passed
        /// through as a JNI int.
        /// </summary>
        static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='at.zalnelix.pelmerelxamarin.support.modules.mrz']/class[@name='MrzScanView']/constructor[@name='MrzScanView' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet'] and parameter[3][@type='int']]"
        [global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
        public unsafe MrzScanView (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs, int defStyleAttr) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            try {
                JValue* __args = stackalloc JValue [3];
                __args [0] = new JValue (context);
                __args [1] = new JValue (attrs);
                __args [2] = new JValue (defStyleAttr);

                if (GetType () != typeof (MrzScanView)) {
                    SetHandle (
                        global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", __args),
                        JniHandleOwnership.TransferLocalRef);
                    global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", __args);
                    return;
                }

                if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I == IntPtr.Zero)
                    id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V");
                SetHandle (
                    global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, __args),
                    JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, __args);
            } finally {
            }
        }

        static Delegate cb_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerelxamarin_support_modules_mrz_MrzResultListener_;
#pragma warning disable 0169
        /// <summary>
        /// Used when Java calls an override of initPelmerel in a managed subclass; cached statically
        /// so the delegate stays alive.
        /// </summary>
        static Delegate GetInitPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerelxamarin_support_modules_mrz_MrzResultListener_Handler ()
        {
            if (cb_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerelxamarin_support_modules_mrz_MrzResultListener_ == null)
                cb_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerelxamarin_support_modules_mrz_MrzResultListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_InitPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerelxamarin_support_modules_mrz_MrzResultListener_);
            return cb_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerelxamarin_support_modules_mrz_MrzResultListener_;
        }

        /// <summary>
        /// Converts the borrowed Java string and listener into managed values, then dispatches
        /// virtually to InitPelmerel.
        /// </summary>
        static void n_InitPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerelxamarin_support_modules_mrz_MrzResultListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_licenseKey, IntPtr native_mrzResultListener)
        {
            var __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerelxamarin.Support.Modules.Mrz.MrzScanView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string licenseKey = JNIEnv.GetString (native_licenseKey, JniHandleOwnership.DoNotTransfer);
            var mrzResultListener = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerelxamarin.Support.Modules.Mrz.IMrzResultListener> (native_mrzResultListener, JniHandleOwnership.DoNotTransfer);
            __this.InitPelmerel (licenseKey, mrzResultListener);
        }
#pragma warning restore 0169

        /// <summary>
        /// Used only on the virtual call path and cached after the first lookup. The nonvirtual
        /// path looks its ID up on every call.
        /// </summary>
        static IntPtr id_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerelxamarin_support_modules_mrz_MrzResultListener_;

        [global::Android.Runtime.Register ("initPelmerel", "(Ljava/lang/String;Lat/zalnelix/pelmerelxamarin/support/modules/mrz/MrzResultListener;)V", "GetInitPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerelxamarin_support_modules_mrz_MrzResultListener_Handler")]
        public virtual unsafe void InitPelmerel (string licenseKey, global::AT.Zalnelix.Pelmerelxamarin.Support.Modules.Mrz.IMrzResultListener mrzResultListener)
        {
            if (id_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerelxamarin_support_modules_mrz_MrzResultListener_ == IntPtr.Zero)
                id_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerelxamarin_support_modules_mrz_MrzResultListener_ = JNIEnv.GetMethodID (class_ref, "initPelmerel", "(Ljava/lang/String;Lat/zalnelix/pelmerelxamarin/support/modules/mrz/MrzResultListener;)V");

            // The managed string becomes a JNI local reference that has to be freed, which is why
            // the call sits in try/finally.
            IntPtr native_licenseKey = JNIEnv.NewString (licenseKey);
            try {
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (native_licenseKey);
                __args [1] = new JValue (mrzResultListener);
                // An object that is exactly this type gets a normal virtual call. A managed
                // subclass instead calls the Java implementation nonvirtually on ThresholdClass. A
                // virtual call would go through the subclass's Java class back into its managed
                // override, so base.InitPelmerel called from an override would recurse without
                // end.
                if (((object) this).GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerelxamarin_support_modules_mrz_MrzResultListener_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "initPelmerel", "(Ljava/lang/String;Lat/zalnelix/pelmerelxamarin/support/modules/mrz/MrzResultListener;)V"), __args);
            } finally {
                // Runs even if the Java method throws, so the local reference for the key is
                // always released.
                JNIEnv.DeleteLocalRef (native_licenseKey);
            }
        }

    }
}
