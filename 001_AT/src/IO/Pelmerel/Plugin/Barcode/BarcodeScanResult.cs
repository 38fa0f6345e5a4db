/*
 * Lets managed code build a Java barcode scan result and read its BarcodeFormat, and lets Java
 * calls to getBarcodeFormat on a managed subclass reach a managed override. The constructor turns
 * the two strings and the outline list into temporary Java local references and passes them,
 * together with the other Java peers, to the Java constructor. It deletes those temporaries
 * afterwards. The Java class handle, the constructor ID and the getter ID are looked up on first
 * use and cached in static fields.
 */
using System;
using Android.Runtime;
using Android.Graphics;
using Java.Lang;
using Java.Util;
using AT.Zalnelix.Pelmerel.Models;
using IO.Pelmerel.Plugin;

namespace IO.Pelmerel.Plugin.Barcode
{
    [global::Android.Runtime.RegisterAttribute("io/pelmerel/plugin/barcode/BarcodeScanResult", DoNotGenerateAcw = true)]
    public class BarcodeScanResult : global::IO.Pelmerel.Plugin.ScanResult
    {
        /// <summary>
        /// Passed by ref to FindClass each time class_ref is read, so the class lookup result is
        /// kept here and reused.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Constructor ID, set on the first construction of exactly this type and reused after
        /// that.
        /// </summary>
        static IntPtr id_ctor_Ljava_lang_String_Ljava_util_List_Ljava_lang_Integer_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_lang_String_Lio_pelmerel_plugin_barcode_BarcodeFormat_;
        /// <summary>
        /// Null until GetGetBarcodeFormatHandler first builds the Java-to-managed delegate, then
        /// reused.
        /// </summary>
        static Delegate cb_getBarcodeFormat;

        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("io/pelmerel/plugin/barcode/BarcodeScanResult", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType
        {
            // BarcodeFormat compares GetType() against this to decide between a virtual and a
            // non-virtual Java call.
            get { return typeof(BarcodeScanResult); }
        }

        /// <summary>
        /// Binds a wrapper to an existing Java result object; transfer says whether the wrapper
        /// takes over the passed reference.
        /// </summary>
        protected BarcodeScanResult(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        static Delegate GetGetBarcodeFormatHandler()
        {
            if (cb_getBarcodeFormat == null)
                cb_getBarcodeFormat = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetBarcodeFormat);
            return cb_getBarcodeFormat;
        }

        /// <summary>
        /// Java calls this to read the format. It resolves the managed peer without owning its
        /// reference, reads the virtual property so that an override applies, and returns the value
        /// as a new local reference for Java.
        /// </summary>
        static IntPtr n_GetBarcodeFormat(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.ToLocalJniHandle(Java.Lang.Object.GetObject<BarcodeScanResult>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).BarcodeFormat);
        }

        /// <summary>
        /// Getter method ID, looked up on the first read and shared by every instance.
        /// </summary>
        static IntPtr id_getBarcodeFormat;
        public virtual unsafe global::IO.Pelmerel.Plugin.Barcode.BarcodeFormat BarcodeFormat
        {
            [Android.Runtime.RegisterAttribute("getBarcodeFormat", "()Lio/pelmerel/plugin/barcode/BarcodeFormat;", "GetGetBarcodeFormatHandler")]
            get
            {
                if (id_getBarcodeFormat == IntPtr.Zero)
                    id_getBarcodeFormat = JNIEnv.GetMethodID(class_ref, "getBarcodeFormat", "()Lio/pelmerel/plugin/barcode/BarcodeFormat;");
                // For exactly this type, a virtual call is made. A subclass reading
                // base.BarcodeFormat gets a non-virtual call so it does not recurse into its own
                // override. TransferLocalRef lets the returned wrapper take over the local
                // reference from the call.
                if (GetType() == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Barcode.BarcodeFormat>(JNIEnv.CallObjectMethod(Handle, id_getBarcodeFormat), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Barcode.BarcodeFormat>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getBarcodeFormat", "()Lio/pelmerel/plugin/barcode/BarcodeFormat;")), JniHandleOwnership.TransferLocalRef);
            }
        }


        // Metadata.xml XPath constructor reference: path="/api/package[@name='io.pelmerel.plugin.barcode']/class[@name='BarcodeScanResult']/constructor[@name='BarcodeScanResult' and count(parameter)=7 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.List&lt;android.graphics.PointF&gt;'] and parameter[3][@type='java.lang.Integer'] and parameter[4][@type='at.zalnelix.pelmerel.models.PelmerelImage'] and parameter[5][@type='at.zalnelix.pelmerel.models.PelmerelImage'] and parameter[6][@type='java.lang.String'] and parameter[7][@type='io.pelmerel.plugin.barcode.BarcodeFormat']]"
        [Register(".ctor", "(Ljava/lang/String;Ljava/util/List;Ljava/lang/Integer;Lat/zalnelix/pelmerel/models/PelmerelImage;Lat/zalnelix/pelmerel/models/PelmerelImage;Ljava/lang/String;Lio/pelmerel/plugin/barcode/BarcodeFormat;)V", "")]
        public unsafe BarcodeScanResult(string pluginId, global::System.Collections.Generic.IList<global::Android.Graphics.PointF> outline, global::Java.Lang.Integer confidence, global::AT.Zalnelix.Pelmerel.Models.PelmerelImage cutoutImage, global::AT.Zalnelix.Pelmerel.Models.PelmerelImage fullImage, string result, global::IO.Pelmerel.Plugin.Barcode.BarcodeFormat barcodeFormat) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java object is already bound, so no second Java instance
            // is created.
            if (Handle != IntPtr.Zero)
                return;

            // Only the strings and the list need converting. The list conversion builds a Java
            // list from the managed PointF items, while the images, confidence and format are
            // already Java peers.
            var native_s0 = JNIEnv.NewString(pluginId);
            var native_p1 = JavaList<global::Android.Graphics.PointF>.ToLocalJniHandle(outline);
            var native_s5 = JNIEnv.NewString(result);

            try
            {
                JValue* __args = stackalloc JValue[7];
                __args[0] = new JValue(native_s0);
                __args[1] = new JValue(native_p1);
                // confidence is a Java Integer object, so it goes in as an object reference rather
                // than a Java int, matching Ljava/lang/Integer; in the signature.
                __args[2] = new JValue(confidence);
                __args[3] = new JValue(cutoutImage);
                __args[4] = new JValue(fullImage);
                // The temporary names follow the argument slot: native_s5 is the result string in
                // slot 5, just as native_s0 is pluginId in slot 0 and native_p1 is the outline in
                // slot 1.
                __args[5] = new JValue(native_s5);
                __args[6] = new JValue(barcodeFormat);
                // For a managed subclass, the Java counterpart of the subclass is created by
                // signature, because the cached ID belongs to this class only.
                if (GetType() != typeof(BarcodeScanResult))
                {
                    SetHandle(
                        JNIEnv.StartCreateInstance(GetType(), "(Ljava/lang/String;Ljava/util/List;Ljava/lang/Integer;Lat/zalnelix/pelmerel/models/PelmerelImage;Lat/zalnelix/pelmerel/models/PelmerelImage;Ljava/lang/String;Lio/pelmerel/plugin/barcode/BarcodeFormat;)V", __args),
                        JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance(Handle, "(Ljava/lang/String;Ljava/util/List;Ljava/lang/Integer;Lat/zalnelix/pelmerel/models/PelmerelImage;Lat/zalnelix/pelmerel/models/PelmerelImage;Ljava/lang/String;Lio/pelmerel/plugin/barcode/BarcodeFormat;)V", __args);
                    return;
                }

                if (id_ctor_Ljava_lang_String_Ljava_util_List_Ljava_lang_Integer_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_lang_String_Lio_pelmerel_plugin_barcode_BarcodeFormat_ == IntPtr.Zero)
                    id_ctor_Ljava_lang_String_Ljava_util_List_Ljava_lang_Integer_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_lang_String_Lio_pelmerel_plugin_barcode_BarcodeFormat_ = JNIEnv.GetMethodID(class_ref, "<init>", "(Ljava/lang/String;Ljava/util/List;Ljava/lang/Integer;Lat/zalnelix/pelmerel/models/PelmerelImage;Lat/zalnelix/pelmerel/models/PelmerelImage;Ljava/lang/String;Lio/pelmerel/plugin/barcode/BarcodeFormat;)V");
                SetHandle(
                    JNIEnv.StartCreateInstance(class_ref, id_ctor_Ljava_lang_String_Ljava_util_List_Ljava_lang_Integer_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_lang_String_Lio_pelmerel_plugin_barcode_BarcodeFormat_, __args),
                    JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Ljava_lang_String_Ljava_util_List_Ljava_lang_Integer_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_lang_String_Lio_pelmerel_plugin_barcode_BarcodeFormat_, __args);
            }
            finally
            {
                // Runs on every exit, including the early return on the subclass path and any
                // exception. Deleting these local references does not affect objects that the Java
                // constructor stored.
                JNIEnv.DeleteLocalRef(native_s0);
                JNIEnv.DeleteLocalRef(native_p1);
                JNIEnv.DeleteLocalRef(native_s5);
            }
        }

    }
}
