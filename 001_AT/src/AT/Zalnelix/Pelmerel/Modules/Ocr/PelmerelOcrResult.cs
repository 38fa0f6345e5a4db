/*
 * Wraps a Java OCR result object so managed code can build one from a bounding box, a confidence,
 * three images and the recognised text, and can read its thresholded image. The constructor
 * converts the managed arguments into JNI values, creates the Java object and frees the temporary
 * references it made. ThresholdedImage reads from Java with the same virtual or non-virtual
 * dispatch rule as the scan view, and n_GetThresholdedImage lets Java reach a managed override of
 * it.
 */
using System;
using System.Collections.Generic;
using Android.Graphics;
using Android.Runtime;
using AT.Zalnelix.Pelmerel.Models;

namespace AT.Zalnelix.Pelmerel.Modules.Ocr
{
    // Metadata.xml XPath class reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.ocr']/class[@name='PelmerelOcrResult']"
    [global::Android.Runtime.RegisterAttribute("at/zalnelix/pelmerel/modules/ocr/PelmerelOcrResult", DoNotGenerateAcw = true)]
    public class PelmerelOcrResult : global::AT.Zalnelix.Pelmerel.Models.PelmerelScanResult
    {
        /// <summary>
        /// Cache that FindClass fills on first use of class_ref; new hides the base result type's
        /// members of the same names.
        /// </summary>
        internal static new IntPtr java_class_handle;
        internal static new IntPtr class_ref
        {
            get
            {
                return JNIEnv.FindClass("at/zalnelix/pelmerel/modules/ocr/PelmerelOcrResult", ref java_class_handle);
            }
        }

        protected override IntPtr ThresholdClass
        {
            get
            {
                return class_ref;
            }
        }

        protected override Type ThresholdType
        {
            get
            {
                return typeof(PelmerelOcrResult);
            }
        }

        /// <summary>
        /// Wraps an existing Java result from its handle; no new Java object is created.
        /// </summary>
        protected PelmerelOcrResult(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Resolved with the same __id string used for subclass creation, so both paths target one
        /// Java constructor signature.
        /// </summary>
        static IntPtr id_ctor_Ljava_util_List_Ljava_lang_Integer_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_lang_String_;
        [Register(".ctor", "(Ljava/util/List;Ljava/lang/Integer;Lat/zalnelix/pelmerel/models/PelmerelImage;Lat/zalnelix/pelmerel/models/PelmerelImage;Lat/zalnelix/pelmerel/models/PelmerelImage;Ljava/lang/String;)V", "")]
        public unsafe PelmerelOcrResult(IList<PointF> boundingBox, global::Java.Lang.Integer confidence, PelmerelImage cutoutImage, PelmerelImage fullImage, PelmerelImage thresholdedImage, string text) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle already present means a Java peer is attached, so no second Java object is
            // created.
            if (Handle != IntPtr.Zero)
                return;

            const string __id = "(Ljava/util/List;Ljava/lang/Integer;Lat/zalnelix/pelmerel/models/PelmerelImage;Lat/zalnelix/pelmerel/models/PelmerelImage;Lat/zalnelix/pelmerel/models/PelmerelImage;Ljava/lang/String;)V";
            // The point list is turned into a java.util.List local reference and the text into a
            // Java string; this constructor owns both and frees them in finally. The confidence
            // and image arguments are passed from their wrappers, which keep their own references.
            IntPtr native_boundingBox = global::Android.Runtime.JavaList<PointF>.ToLocalJniHandle(boundingBox);
            IntPtr native_text = JNIEnv.NewString(text);
            try
            {
                JValue* __args = stackalloc JValue[6];
                __args[0] = new JValue(native_boundingBox);
                __args[1] = new JValue(confidence);
                __args[2] = new JValue(cutoutImage);
                __args[3] = new JValue(fullImage);
                __args[4] = new JValue(thresholdedImage);
                __args[5] = new JValue(native_text);
                // A managed subclass gets a Java object created from its own type, so Java calls
                // to getThresholdedImage can reach its override.
                if (GetType() != typeof(PelmerelOcrResult))
                {
                    SetHandle(JNIEnv.StartCreateInstance(GetType(), __id, __args), JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance(Handle, __id, __args);
                    return;
                }

                if (id_ctor_Ljava_util_List_Ljava_lang_Integer_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_lang_String_ == IntPtr.Zero)
                    id_ctor_Ljava_util_List_Ljava_lang_Integer_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "<init>", __id);
                // The handle is registered and owned by this wrapper before FinishCreateInstance
                // runs the Java constructor with all six arguments.
                SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor_Ljava_util_List_Ljava_lang_Integer_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Ljava_util_List_Ljava_lang_Integer_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_lang_String_, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_boundingBox);
                JNIEnv.DeleteLocalRef(native_text);
            }
        }

        static Delegate cb_getThresholdedImage;
#pragma warning disable 0169
        /// <summary>
        /// Builds the wrapped n_GetThresholdedImage delegate on first request and returns the
        /// cached one afterwards; the name matches the getter's Register attribute.
        /// </summary>
        static Delegate GetGetThresholdedImageHandler()
        {
            if (cb_getThresholdedImage == null)
                cb_getThresholdedImage = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetThresholdedImage);
            return cb_getThresholdedImage;
        }

        /// <summary>
        /// Returns a fresh local reference to the managed override's image as the Java method's
        /// result.
        /// </summary>
        static IntPtr n_GetThresholdedImage(IntPtr jnienv, IntPtr native__this)
        {
            PelmerelOcrResult __this = global::Java.Lang.Object.GetObject<PelmerelOcrResult>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.ThresholdedImage);
        }
#pragma warning restore 0169

        static IntPtr id_getThresholdedImage;
        public virtual PelmerelImage ThresholdedImage
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.ocr']/class[@name='PelmerelOcrResult']/method[@name='getThresholdedImage' and count(parameter)=0]"
            [Register("getThresholdedImage", "()Lat/zalnelix/pelmerel/models/PelmerelImage;", "GetGetThresholdedImageHandler")]
            get
            {
                if (id_getThresholdedImage == IntPtr.Zero)
                    id_getThresholdedImage = JNIEnv.GetMethodID(class_ref, "getThresholdedImage", "()Lat/zalnelix/pelmerel/models/PelmerelImage;");

                // The wrapper takes ownership of the local reference returned by the call
                // (TransferLocalRef). Subclasses call the Java getter non-virtually so an override
                // that reads base.ThresholdedImage does not recurse, and that path looks up its
                // method ID on every call.
                if (((object)this).GetType() == ThresholdType)
                    return global::Java.Lang.Object.GetObject<PelmerelImage>(JNIEnv.CallObjectMethod(Handle, id_getThresholdedImage), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<PelmerelImage>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getThresholdedImage", "()Lat/zalnelix/pelmerel/models/PelmerelImage;")), JniHandleOwnership.TransferLocalRef);
            }
        }
    }
}
