/*
 * Lets managed code create a Java barcode scan-view plugin, either from an existing scan plugin
 * and config or from a license key, config and id, and set which barcode formats it uses. Both
 * constructors create the Java object directly with a cached ID when the runtime type is exactly
 * this class. Otherwise they create the Java counterpart of the managed subclass by signature.
 * SetBarcodeFormats converts the managed array to a Java array and calls the Java setter, then
 * copies the Java array back into the managed one. The static n_ callback covers the reverse
 * direction: it builds a managed array from Java's, calls the virtual method and writes the values
 * back to the Java array.
 */
using System;
using Android.Content;
using Android.Runtime;
using AT.Zalnelix.Pelmerel.Modules.Barcode;
using IO.Pelmerel.Plugin;
using IO.Pelmerel.View;

namespace IO.Pelmerel.Plugin.Barcode
{
    [global::Android.Runtime.RegisterAttribute("io/pelmerel/plugin/barcode/BarcodeScanViewPlugin", DoNotGenerateAcw = true)]
    public class BarcodeScanViewPlugin : global::IO.Pelmerel.View.ScanViewPlugin
    {
        /// <summary>
        /// Passed by ref to FindClass each time class_ref is read, so the class lookup result is
        /// kept and reused.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Each constructor ID stays zero until its constructor first runs for exactly this type.
        /// </summary>
        static IntPtr id_ctor_Landroid_content_Context_Lio_pelmerel_plugin_AbstractScanPlugin_Lio_pelmerel_view_ScanViewPluginConfig_;
        static IntPtr id_ctor_Landroid_content_Context_Ljava_lang_String_Lio_pelmerel_view_ScanViewPluginConfig_Ljava_lang_String_;
        /// <summary>
        /// Null until the handler method first builds the Java-to-managed delegate for
        /// setBarcodeFormats.
        /// </summary>
        static Delegate cb_setBarcodeFormats_arrayLat_zalnelix_pelmerel_modules_barcode_BarcodeScanView_BarcodeFormat_;

        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("io/pelmerel/plugin/barcode/BarcodeScanViewPlugin", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType
        {
            // SetBarcodeFormats compares GetType() against this to choose between a virtual and a
            // non-virtual Java call.
            get { return typeof(BarcodeScanViewPlugin); }
        }

        /// <summary>
        /// Binds a wrapper to an existing Java plugin object; transfer says whether the wrapper
        /// takes over the passed reference.
        /// </summary>
        protected BarcodeScanViewPlugin(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='io.pelmerel.plugin.barcode']/class[@name='BarcodeScanViewPlugin']/constructor[@name='BarcodeScanViewPlugin' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='io.pelmerel.plugin.AbstractScanPlugin'] and parameter[3][@type='io.pelmerel.view.ScanViewPluginConfig']]"
        [Register(".ctor", "(Landroid/content/Context;Lio/pelmerel/plugin/AbstractScanPlugin;Lio/pelmerel/view/ScanViewPluginConfig;)V", "")]
        public unsafe BarcodeScanViewPlugin(global::Android.Content.Context context, global::IO.Pelmerel.Plugin.AbstractScanPlugin scanPlugin, global::IO.Pelmerel.View.ScanViewPluginConfig config) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means the wrapper is already bound, so no second Java object is
            // made.
            if (Handle != IntPtr.Zero)
                return;

            // Context, scan plugin and config are all Java peers, so no temporary references are
            // created and no cleanup block is needed.
            JValue* __args = stackalloc JValue[3];
            __args[0] = new JValue(context);
            __args[1] = new JValue(scanPlugin);
            __args[2] = new JValue(config);
            // For a managed subclass, the subclass's Java counterpart is created by signature,
            // because the cached ID names this class's constructor only.
            if (GetType() != typeof(BarcodeScanViewPlugin))
            {
                SetHandle(
                    JNIEnv.StartCreateInstance(GetType(), "(Landroid/content/Context;Lio/pelmerel/plugin/AbstractScanPlugin;Lio/pelmerel/view/ScanViewPluginConfig;)V", __args),
                    JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, "(Landroid/content/Context;Lio/pelmerel/plugin/AbstractScanPlugin;Lio/pelmerel/view/ScanViewPluginConfig;)V", __args);
                return;
            }

            if (id_ctor_Landroid_content_Context_Lio_pelmerel_plugin_AbstractScanPlugin_Lio_pelmerel_view_ScanViewPluginConfig_ == IntPtr.Zero)
                id_ctor_Landroid_content_Context_Lio_pelmerel_plugin_AbstractScanPlugin_Lio_pelmerel_view_ScanViewPluginConfig_ = JNIEnv.GetMethodID(class_ref, "<init>", "(Landroid/content/Context;Lio/pelmerel/plugin/AbstractScanPlugin;Lio/pelmerel/view/ScanViewPluginConfig;)V");
            SetHandle(
                JNIEnv.StartCreateInstance(class_ref, id_ctor_Landroid_content_Context_Lio_pelmerel_plugin_AbstractScanPlugin_Lio_pelmerel_view_ScanViewPluginConfig_, __args),
                JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Landroid_content_Context_Lio_pelmerel_plugin_AbstractScanPlugin_Lio_pelmerel_view_ScanViewPluginConfig_, __args);
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='io.pelmerel.plugin.barcode']/class[@name='BarcodeScanViewPlugin']/constructor[@name='BarcodeScanViewPlugin' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='io.pelmerel.view.ScanViewPluginConfig'] and parameter[4][@type='java.lang.String']]"
        [Register(".ctor", "(Landroid/content/Context;Ljava/lang/String;Lio/pelmerel/view/ScanViewPluginConfig;Ljava/lang/String;)V", "")]
        public unsafe BarcodeScanViewPlugin(global::Android.Content.Context context, string licenseKey, global::IO.Pelmerel.View.ScanViewPluginConfig config, string id) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means the wrapper is already bound; the early return comes before
            // any Java strings are created, so nothing leaks.
            if (Handle != IntPtr.Zero)
                return;

            // licenseKey and id become Java local references owned here; the finally block deletes
            // both on every path, including the subclass return.
            var native_p1 = JNIEnv.NewString(licenseKey);
            var native_p3 = JNIEnv.NewString(id);
            try
            {
                JValue* __args = stackalloc JValue[4];
                // The slot order follows the signature: context, license key, config, id. Swapping
                // the two strings would pass the id as the license key without any error.
                __args[0] = new JValue(context);
                __args[1] = new JValue(native_p1);
                __args[2] = new JValue(config);
                __args[3] = new JValue(native_p3);
                if (GetType() != typeof(BarcodeScanViewPlugin))
                {
                    SetHandle(
                        JNIEnv.StartCreateInstance(GetType(), "(Landroid/content/Context;Ljava/lang/String;Lio/pelmerel/view/ScanViewPluginConfig;Ljava/lang/String;)V", __args),
                        JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance(Handle, "(Landroid/content/Context;Ljava/lang/String;Lio/pelmerel/view/ScanViewPluginConfig;Ljava/lang/String;)V", __args);
                    return;
                }

                if (id_ctor_Landroid_content_Context_Ljava_lang_String_Lio_pelmerel_view_ScanViewPluginConfig_Ljava_lang_String_ == IntPtr.Zero)
                    id_ctor_Landroid_content_Context_Ljava_lang_String_Lio_pelmerel_view_ScanViewPluginConfig_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "<init>", "(Landroid/content/Context;Ljava/lang/String;Lio/pelmerel/view/ScanViewPluginConfig;Ljava/lang/String;)V");
                SetHandle(
                    JNIEnv.StartCreateInstance(class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_Lio_pelmerel_view_ScanViewPluginConfig_Ljava_lang_String_, __args),
                    JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_Lio_pelmerel_view_ScanViewPluginConfig_Ljava_lang_String_, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p1);
                JNIEnv.DeleteLocalRef(native_p3);
            }
        }

        /// <summary>
        /// The returned delegate is built once and cached, so every registration of
        /// setBarcodeFormats shares one instance.
        /// </summary>
        static Delegate GetSetBarcodeFormats_arrayLat_zalnelix_pelmerel_modules_barcode_BarcodeScanView_BarcodeFormat_Handler()
        {
            if (cb_setBarcodeFormats_arrayLat_zalnelix_pelmerel_modules_barcode_BarcodeScanView_BarcodeFormat_ == null)
                cb_setBarcodeFormats_arrayLat_zalnelix_pelmerel_modules_barcode_BarcodeScanView_BarcodeFormat_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetBarcodeFormats_arrayLat_zalnelix_pelmerel_modules_barcode_BarcodeScanView_BarcodeFormat_);
            return cb_setBarcodeFormats_arrayLat_zalnelix_pelmerel_modules_barcode_BarcodeScanView_BarcodeFormat_;
        }

        /// <summary>
        /// Java calls this when setBarcodeFormats runs on an object that has a managed peer. The
        /// override receives a managed copy of the Java array, and any element changes it makes are
        /// copied back afterwards.
        /// </summary>
        static void n_SetBarcodeFormats_arrayLat_zalnelix_pelmerel_modules_barcode_BarcodeScanView_BarcodeFormat_(IntPtr jnienv, IntPtr native__this, IntPtr native_formats)
        {
            BarcodeScanViewPlugin __this = global::Java.Lang.Object.GetObject<BarcodeScanViewPlugin>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Builds managed BarcodeFormat values from the Java array without taking over the Java
            // array reference, which stays owned by the caller.
            global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat[] formats = (global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat[])Android.Runtime.JNIEnv.GetArray(native_formats, Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof(global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat));
            __this.SetBarcodeFormats(formats);
            // Copy-back needs a managed array, so it is skipped when formats is null.
            if (formats != null)
            {
                Android.Runtime.JNIEnv.CopyArray<global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat>(formats, native_formats);
            }
        }


        /// <summary>
        /// Setter method ID, looked up on the first managed call and shared by every instance.
        /// </summary>
        static IntPtr id_setBarcodeFormats_arrayLat_zalnelix_pelmerel_modules_barcode_BarcodeScanView_BarcodeFormat_;
        [Register("setBarcodeFormats", "([Lat/zalnelix/pelmerel/modules/barcode/BarcodeScanView$BarcodeFormat;)V", "GetSetBarcodeFormats_arrayLat_zalnelix_pelmerel_modules_barcode_BarcodeScanView_BarcodeFormat_Handler")]
        public virtual unsafe void SetBarcodeFormats(params global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView.BarcodeFormat[] formats)
        {
            if (id_setBarcodeFormats_arrayLat_zalnelix_pelmerel_modules_barcode_BarcodeScanView_BarcodeFormat_ == IntPtr.Zero)
                id_setBarcodeFormats_arrayLat_zalnelix_pelmerel_modules_barcode_BarcodeScanView_BarcodeFormat_ = JNIEnv.GetMethodID(class_ref, "setBarcodeFormats", "([Lat/zalnelix/pelmerel/modules/barcode/BarcodeScanView$BarcodeFormat;)V");
            // Creates a Java array local reference holding the Java peer of each managed element,
            // in the same order.
            IntPtr native_formats = JNIEnv.NewArray(formats);
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(native_formats);
                // For exactly this type, a virtual call is made. A subclass calling
                // base.SetBarcodeFormats gets a non-virtual call so it does not recurse into its
                // own override.
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_setBarcodeFormats_arrayLat_zalnelix_pelmerel_modules_barcode_BarcodeScanView_BarcodeFormat_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setBarcodeFormats", "([Lat/zalnelix/pelmerel/modules/barcode/BarcodeScanView$BarcodeFormat;)V"), __args);
            }
            finally
            {
                // Copy-back and deletion happen only when formats is non-null. Java-side changes
                // to the elements then show up in the caller's array. A caller that used params
                // with separate values gets a fresh array and never sees those changes.
                if (formats != null)
                {
                    Android.Runtime.JNIEnv.CopyArray(native_formats, formats);
                    Android.Runtime.JNIEnv.DeleteLocalRef(native_formats);
                }
            }
        }

    }
}
