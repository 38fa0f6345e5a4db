/*
 * Wraps a Java object that implements the document result listener interface so that managed code
 * can call it, and routes calls made from Java back into a managed implementation. Each public
 * method handles the outward direction: it looks up and caches a JNI method ID on the object's
 * concrete class, packs the arguments into a JValue array and invokes the Java method. The static
 * n_ methods handle the inward direction: each finds the managed peer for the Java this pointer,
 * wraps the raw arguments and forwards them to the interface method of the same name. The
 * constructor must obtain class_ref before any outward call, and Dispose releases it.
 */
using Android.Runtime;
using Android.Graphics;
using System.Collections.Generic;
using System;

using AT.Zalnelix.Pelmerel.Models;
using Java.Lang;
using AT.Zalnelix.Pelmerel.Modules.Document;

namespace AT.Zalnelix.Pelmerelxamarin.Support.Modules.Document
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='at.zalnelix.pelmerelxamarin.support.modules.document']/interface[@name='DocumentResultListener']"
    [global::Android.Runtime.Register("at/zalnelix/pelmerelxamarin/support/modules/document/DocumentResultListener", DoNotGenerateAcw=true)]
    internal class IDocumentResultListenerInvoker : global::Java.Lang.Object, IDocumentResultListener {

        /// <summary>
        /// Global reference to the listener interface class, resolved once when the type is first
        /// used; Validate tests every incoming handle against it.
        /// </summary>
        static IntPtr java_class_ref = JNIEnv.FindClass ("at/zalnelix/pelmerelxamarin/support/modules/document/DocumentResultListener");

        /// <summary>
        /// Gives the base Java.Lang.Object the object's concrete Java class (class_ref) rather than
        /// the interface class; the method IDs below are looked up on this same class.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// Paired with ThresholdClass for the base Java.Lang.Object, naming this invoker as the
        /// managed type tied to class_ref.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (IDocumentResultListenerInvoker); }
        }

        /// <summary>
        /// Per-instance global reference to the runtime class of the wrapped object. The
        /// constructor sets it and Dispose zeroes it, and every method-ID lookup depends on it, so
        /// listener calls are only meaningful between construction and Dispose.
        /// </summary>
        IntPtr class_ref;

        /// <summary>
        /// Returns the managed wrapper for a raw handle, typed as the listener interface; transfer
        /// says whether the caller's JNI reference is handed to the wrapper or stays with the
        /// caller.
        /// </summary>
        public static new IDocumentResultListener GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<IDocumentResultListener> (handle, transfer);
        }

        /// <summary>
        /// Runs inside the base-constructor argument list, so a handle whose object does not
        /// implement the listener interface is rejected before the base class adopts it.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            // The exception message gives the object's actual Java class as JNI reports it, next
            // to the expected interface name.
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "at.zalnelix.pelmerelxamarin.support.modules.document.DocumentResultListener"));
            // Returns the same handle unchanged so that it can go straight into the base
            // constructor.
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            // The zero check lets Dispose run more than once: after the first call class_ref is
            // zero, so the global reference is not deleted a second time.
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            // The class reference is released before the base class releases the object handle.
            base.Dispose (disposing);
        }

        public IDocumentResultListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // The base constructor has already set Handle at this point. GetObjectClass returns a
            // local reference to the object's concrete class, which can be any class that
            // implements the interface.
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            // The reference is promoted to a global one because local references expire when the
            // current native frame returns, while class_ref is used for the whole life of this
            // instance.
            class_ref = JNIEnv.NewGlobalRef (local_ref);
            // The local copy is not needed once the global one exists, and deleting it keeps the
            // JNI local-reference table from filling up.
            JNIEnv.DeleteLocalRef (local_ref);
        }

        /// <summary>
        /// Cached delegate for the Java-to-managed path of onDocumentOutlineDetected. All instances
        /// share it because n_OnDocumentOutlineDetected is static.
        /// </summary>
        static Delegate cb_onDocumentOutlineDetected_Ljava_util_List_Z;
#pragma warning disable 0169
        static Delegate GetOnDocumentOutlineDetected_Ljava_util_List_ZHandler ()
        {
            // The wrapper delegate is created on the first request and returned from the cache
            // afterwards. Its Func shape (env, this, list handle, bool, returning bool) must match
            // the parameters of n_OnDocumentOutlineDetected.
            if (cb_onDocumentOutlineDetected_Ljava_util_List_Z == null)
                cb_onDocumentOutlineDetected_Ljava_util_List_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, bool>) n_OnDocumentOutlineDetected_Ljava_util_List_Z);
            return cb_onDocumentOutlineDetected_Ljava_util_List_Z;
        }

        /// <summary>
        /// Entry point when Java calls onDocumentOutlineDetected on an object backed by managed
        /// code. jnienv and native__this come from JNI, native_corners is a java.util.List handle,
        /// and the boolean result goes back to the Java caller.
        /// </summary>
        static bool n_OnDocumentOutlineDetected_Ljava_util_List_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_corners, bool documentShapeAndBrightnessValid)
        {
            // DoNotTransfer is used because the JNI reference belongs to the Java caller's frame;
            // the managed side only borrows it for this call.
            global::AT.Zalnelix.Pelmerelxamarin.Support.Modules.Document.IDocumentResultListener __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerelxamarin.Support.Modules.Document.IDocumentResultListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the Java list handle as an IList<PointF> without taking ownership of the
            // caller's reference.
            global::System.Collections.Generic.IList<global::Android.Graphics.PointF> corners = global::Android.Runtime.JavaList<global::Android.Graphics.PointF>.FromJniHandle (native_corners, JniHandleOwnership.DoNotTransfer);
            // The managed implementation's return value goes straight back to Java with no change.
            bool __ret = __this.OnDocumentOutlineDetected (corners, documentShapeAndBrightnessValid);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// The method ID is cached per instance, not statically, because it is looked up on
        /// class_ref, which is this object's own concrete class and can differ between instances.
        /// </summary>
        IntPtr id_onDocumentOutlineDetected_Ljava_util_List_Z;
        public unsafe bool OnDocumentOutlineDetected (global::System.Collections.Generic.IList<global::Android.Graphics.PointF> corners, bool documentShapeAndBrightnessValid)
        {
            // IntPtr.Zero marks an ID that has not been looked up yet. The signature
            // (Ljava/util/List;Z)Z reads as a java.util.List and a boolean in and a boolean out;
            // it must match the Java declaration exactly or the lookup fails.
            if (id_onDocumentOutlineDetected_Ljava_util_List_Z == IntPtr.Zero)
                id_onDocumentOutlineDetected_Ljava_util_List_Z = JNIEnv.GetMethodID (class_ref, "onDocumentOutlineDetected", "(Ljava/util/List;Z)Z");
            // Converts the managed list into a local JNI reference to a java.util.List so that it
            // can be passed as a JNI argument.
            IntPtr native_corners = global::Android.Runtime.JavaList<global::Android.Graphics.PointF>.ToLocalJniHandle (corners);
            // Two slots, filled in the Java parameter order: corners first, then the flag.
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (native_corners);
            __args [1] = new JValue (documentShapeAndBrightnessValid);
            // base.Handle is the wrapped Java object, and the value returned is the Java method's
            // boolean result.
            bool __ret = JNIEnv.CallBooleanMethod  (base.Handle, id_onDocumentOutlineDetected_Ljava_util_List_Z, __args);
            // The reference is released only after the call, because Java reads the list during
            // CallBooleanMethod; leaving this out would leak one local reference per call.
            JNIEnv.DeleteLocalRef (native_corners);
            return __ret;
        }

        /// <summary>
        /// Delegate cache for the inbound onPictureCornersDetected path, built on the first request
        /// like the others.
        /// </summary>
        static Delegate cb_onPictureCornersDetected_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_util_List_;
#pragma warning disable 0169
        static Delegate GetOnPictureCornersDetected_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_util_List_Handler ()
        {
            if (cb_onPictureCornersDetected_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_util_List_ == null)
                cb_onPictureCornersDetected_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnPictureCornersDetected_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_util_List_);
            return cb_onPictureCornersDetected_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_util_List_;
        }

        /// <summary>
        /// Inbound onPictureCornersDetected takes two object handles, the full frame and the corner
        /// list. Both are turned into managed wrappers before the call is forwarded, and nothing is
        /// returned to Java.
        /// </summary>
        static void n_OnPictureCornersDetected_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fullFrame, IntPtr native_corners)
        {
            global::AT.Zalnelix.Pelmerelxamarin.Support.Modules.Document.IDocumentResultListener __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerelxamarin.Support.Modules.Document.IDocumentResultListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // GetObject finds or creates the managed PelmerelImage peer for the frame handle,
            // again without taking over the caller's reference.
            global::AT.Zalnelix.Pelmerel.Models.PelmerelImage fullFrame = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Models.PelmerelImage> (native_fullFrame, JniHandleOwnership.DoNotTransfer);
            global::System.Collections.Generic.IList<global::Android.Graphics.PointF> corners = global::Android.Runtime.JavaList<global::Android.Graphics.PointF>.FromJniHandle (native_corners, JniHandleOwnership.DoNotTransfer);
            __this.OnPictureCornersDetected (fullFrame, corners);
        }
#pragma warning restore 0169

        IntPtr id_onPictureCornersDetected_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_util_List_;
        public unsafe void OnPictureCornersDetected (global::AT.Zalnelix.Pelmerel.Models.PelmerelImage fullFrame, global::System.Collections.Generic.IList<global::Android.Graphics.PointF> corners)
        {
            if (id_onPictureCornersDetected_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_util_List_ == IntPtr.Zero)
                id_onPictureCornersDetected_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "onPictureCornersDetected", "(Lat/zalnelix/pelmerel/models/PelmerelImage;Ljava/util/List;)V");
            // Only the list needs an explicitly created local reference; fullFrame is already a
            // Java-backed object, so its existing handle goes directly into the argument slot.
            IntPtr native_corners = global::Android.Runtime.JavaList<global::Android.Graphics.PointF>.ToLocalJniHandle (corners);
            JValue* __args = stackalloc JValue [2];
            // The argument order must follow the signature (PelmerelImage, List).
            __args [0] = new JValue (fullFrame);
            __args [1] = new JValue (native_corners);
            JNIEnv.CallVoidMethod  (base.Handle, id_onPictureCornersDetected_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_util_List_, __args);
            // Frees the list reference created above. The frame's handle belongs to its wrapper
            // and is left alone.
            JNIEnv.DeleteLocalRef (native_corners);
        }

        /// <summary>
        /// Cache for the inbound onPictureProcessingFailure delegate. Its Action shape (env, this,
        /// error) is shared by the other callbacks that take a single object argument.
        /// </summary>
        static Delegate cb_onPictureProcessingFailure_Lat_zalnelix_pelmerel_modules_document_DocumentScanView_DocumentError_;
#pragma warning disable 0169
        static Delegate GetOnPictureProcessingFailure_Lat_zalnelix_pelmerel_modules_document_DocumentScanView_DocumentError_Handler ()
        {
            if (cb_onPictureProcessingFailure_Lat_zalnelix_pelmerel_modules_document_DocumentScanView_DocumentError_ == null)
                cb_onPictureProcessingFailure_Lat_zalnelix_pelmerel_modules_document_DocumentScanView_DocumentError_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPictureProcessingFailure_Lat_zalnelix_pelmerel_modules_document_DocumentScanView_DocumentError_);
            return cb_onPictureProcessingFailure_Lat_zalnelix_pelmerel_modules_document_DocumentScanView_DocumentError_;
        }

        static void n_OnPictureProcessingFailure_Lat_zalnelix_pelmerel_modules_document_DocumentScanView_DocumentError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_error)
        {
            global::AT.Zalnelix.Pelmerelxamarin.Support.Modules.Document.IDocumentResultListener __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerelxamarin.Support.Modules.Document.IDocumentResultListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // On the Java side the type is the nested class DocumentScanView$DocumentError; on the
            // managed side it appears as NativeDocumentScanView.DocumentError, and GetObject maps
            // the handle to that type.
            global::AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentError error = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentError> (native_error, JniHandleOwnership.DoNotTransfer);
            __this.OnPictureProcessingFailure (error);
        }
#pragma warning restore 0169

        IntPtr id_onPictureProcessingFailure_Lat_zalnelix_pelmerel_modules_document_DocumentScanView_DocumentError_;
        public unsafe void OnPictureProcessingFailure (global::AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentError error)
        {
            // The '$' in the signature marks a nested class and must stay '$', not '.', for the
            // lookup to resolve.
            if (id_onPictureProcessingFailure_Lat_zalnelix_pelmerel_modules_document_DocumentScanView_DocumentError_ == IntPtr.Zero)
                id_onPictureProcessingFailure_Lat_zalnelix_pelmerel_modules_document_DocumentScanView_DocumentError_ = JNIEnv.GetMethodID (class_ref, "onPictureProcessingFailure", "(Lat/zalnelix/pelmerel/modules/document/DocumentScanView$DocumentError;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (error);
            // No local reference is created in this method, so unlike the methods that take a list
            // there is nothing to delete after the call.
            JNIEnv.CallVoidMethod  (base.Handle, id_onPictureProcessingFailure_Lat_zalnelix_pelmerel_modules_document_DocumentScanView_DocumentError_, __args);
        }

        /// <summary>
        /// onPictureTransformError follows the same pattern as onPictureProcessingFailure: same
        /// error type and same delegate shape, with only the Java method name different.
        /// </summary>
        static Delegate cb_onPictureTransformError_Lat_zalnelix_pelmerel_modules_document_DocumentScanView_DocumentError_;
#pragma warning disable 0169
        static Delegate GetOnPictureTransformError_Lat_zalnelix_pelmerel_modules_document_DocumentScanView_DocumentError_Handler ()
        {
            if (cb_onPictureTransformError_Lat_zalnelix_pelmerel_modules_document_DocumentScanView_DocumentError_ == null)
                cb_onPictureTransformError_Lat_zalnelix_pelmerel_modules_document_DocumentScanView_DocumentError_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPictureTransformError_Lat_zalnelix_pelmerel_modules_document_DocumentScanView_DocumentError_);
            return cb_onPictureTransformError_Lat_zalnelix_pelmerel_modules_document_DocumentScanView_DocumentError_;
        }

        static void n_OnPictureTransformError_Lat_zalnelix_pelmerel_modules_document_DocumentScanView_DocumentError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_error)
        {
            global::AT.Zalnelix.Pelmerelxamarin.Support.Modules.Document.IDocumentResultListener __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerelxamarin.Support.Modules.Document.IDocumentResultListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentError error = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentError> (native_error, JniHandleOwnership.DoNotTransfer);
            __this.OnPictureTransformError (error);
        }
#pragma warning restore 0169

        IntPtr id_onPictureTransformError_Lat_zalnelix_pelmerel_modules_document_DocumentScanView_DocumentError_;
        public unsafe void OnPictureTransformError (global::AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentError error)
        {
            // The lookup happens on the first call only; later calls reuse the ID cached on this
            // instance.
            if (id_onPictureTransformError_Lat_zalnelix_pelmerel_modules_document_DocumentScanView_DocumentError_ == IntPtr.Zero)
                id_onPictureTransformError_Lat_zalnelix_pelmerel_modules_document_DocumentScanView_DocumentError_ = JNIEnv.GetMethodID (class_ref, "onPictureTransformError", "(Lat/zalnelix/pelmerel/modules/document/DocumentScanView$DocumentError;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (error);
            JNIEnv.CallVoidMethod  (base.Handle, id_onPictureTransformError_Lat_zalnelix_pelmerel_modules_document_DocumentScanView_DocumentError_, __args);
        }

        /// <summary>
        /// Delegate cache for the inbound onPictureTransformed path, which carries one
        /// PelmerelImage handle.
        /// </summary>
        static Delegate cb_onPictureTransformed_Lat_zalnelix_pelmerel_models_PelmerelImage_;
#pragma warning disable 0169
        static Delegate GetOnPictureTransformed_Lat_zalnelix_pelmerel_models_PelmerelImage_Handler ()
        {
            if (cb_onPictureTransformed_Lat_zalnelix_pelmerel_models_PelmerelImage_ == null)
                cb_onPictureTransformed_Lat_zalnelix_pelmerel_models_PelmerelImage_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPictureTransformed_Lat_zalnelix_pelmerel_models_PelmerelImage_);
            return cb_onPictureTransformed_Lat_zalnelix_pelmerel_models_PelmerelImage_;
        }

        static void n_OnPictureTransformed_Lat_zalnelix_pelmerel_models_PelmerelImage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_transformedImage)
        {
            global::AT.Zalnelix.Pelmerelxamarin.Support.Modules.Document.IDocumentResultListener __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerelxamarin.Support.Modules.Document.IDocumentResultListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The transformed image arrives as a borrowed handle and is wrapped as a managed
            // PelmerelImage before the interface method receives it.
            global::AT.Zalnelix.Pelmerel.Models.PelmerelImage transformedImage = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Models.PelmerelImage> (native_transformedImage, JniHandleOwnership.DoNotTransfer);
            __this.OnPictureTransformed (transformedImage);
        }
#pragma warning restore 0169

        IntPtr id_onPictureTransformed_Lat_zalnelix_pelmerel_models_PelmerelImage_;
        public unsafe void OnPictureTransformed (global::AT.Zalnelix.Pelmerel.Models.PelmerelImage transformedImage)
        {
            if (id_onPictureTransformed_Lat_zalnelix_pelmerel_models_PelmerelImage_ == IntPtr.Zero)
                id_onPictureTransformed_Lat_zalnelix_pelmerel_models_PelmerelImage_ = JNIEnv.GetMethodID (class_ref, "onPictureTransformed", "(Lat/zalnelix/pelmerel/models/PelmerelImage;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (transformedImage);
            JNIEnv.CallVoidMethod  (base.Handle, id_onPictureTransformed_Lat_zalnelix_pelmerel_models_PelmerelImage_, __args);
        }

        /// <summary>
        /// onPreviewProcessingFailure mirrors the picture failure callbacks and uses the same
        /// DocumentError type.
        /// </summary>
        static Delegate cb_onPreviewProcessingFailure_Lat_zalnelix_pelmerel_modules_document_DocumentScanView_DocumentError_;
#pragma warning disable 0169
        static Delegate GetOnPreviewProcessingFailure_Lat_zalnelix_pelmerel_modules_document_DocumentScanView_DocumentError_Handler ()
        {
            if (cb_onPreviewProcessingFailure_Lat_zalnelix_pelmerel_modules_document_DocumentScanView_DocumentError_ == null)
                cb_onPreviewProcessingFailure_Lat_zalnelix_pelmerel_modules_document_DocumentScanView_DocumentError_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPreviewProcessingFailure_Lat_zalnelix_pelmerel_modules_document_DocumentScanView_DocumentError_);
            return cb_onPreviewProcessingFailure_Lat_zalnelix_pelmerel_modules_document_DocumentScanView_DocumentError_;
        }

        static void n_OnPreviewProcessingFailure_Lat_zalnelix_pelmerel_modules_document_DocumentScanView_DocumentError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_error)
        {
            global::AT.Zalnelix.Pelmerelxamarin.Support.Modules.Document.IDocumentResultListener __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerelxamarin.Support.Modules.Document.IDocumentResultListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentError error = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentError> (native_error, JniHandleOwnership.DoNotTransfer);
            __this.OnPreviewProcessingFailure (error);
        }
#pragma warning restore 0169

        IntPtr id_onPreviewProcessingFailure_Lat_zalnelix_pelmerel_modules_document_DocumentScanView_DocumentError_;
        public unsafe void OnPreviewProcessingFailure (global::AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView.DocumentError error)
        {
            if (id_onPreviewProcessingFailure_Lat_zalnelix_pelmerel_modules_document_DocumentScanView_DocumentError_ == IntPtr.Zero)
                id_onPreviewProcessingFailure_Lat_zalnelix_pelmerel_modules_document_DocumentScanView_DocumentError_ = JNIEnv.GetMethodID (class_ref, "onPreviewProcessingFailure", "(Lat/zalnelix/pelmerel/modules/document/DocumentScanView$DocumentError;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (error);
            JNIEnv.CallVoidMethod  (base.Handle, id_onPreviewProcessingFailure_Lat_zalnelix_pelmerel_modules_document_DocumentScanView_DocumentError_, __args);
        }

        /// <summary>
        /// Cache for inbound onPreviewProcessingSuccess; its image parameter is wrapped exactly as
        /// in onPictureTransformed.
        /// </summary>
        static Delegate cb_onPreviewProcessingSuccess_Lat_zalnelix_pelmerel_models_PelmerelImage_;
#pragma warning disable 0169
        static Delegate GetOnPreviewProcessingSuccess_Lat_zalnelix_pelmerel_models_PelmerelImage_Handler ()
        {
            if (cb_onPreviewProcessingSuccess_Lat_zalnelix_pelmerel_models_PelmerelImage_ == null)
                cb_onPreviewProcessingSuccess_Lat_zalnelix_pelmerel_models_PelmerelImage_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPreviewProcessingSuccess_Lat_zalnelix_pelmerel_models_PelmerelImage_);
            return cb_onPreviewProcessingSuccess_Lat_zalnelix_pelmerel_models_PelmerelImage_;
        }

        static void n_OnPreviewProcessingSuccess_Lat_zalnelix_pelmerel_models_PelmerelImage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pelmerelImage)
        {
            global::AT.Zalnelix.Pelmerelxamarin.Support.Modules.Document.IDocumentResultListener __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerelxamarin.Support.Modules.Document.IDocumentResultListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::AT.Zalnelix.Pelmerel.Models.PelmerelImage pelmerelImage = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Models.PelmerelImage> (native_pelmerelImage, JniHandleOwnership.DoNotTransfer);
            __this.OnPreviewProcessingSuccess (pelmerelImage);
        }
#pragma warning restore 0169

        IntPtr id_onPreviewProcessingSuccess_Lat_zalnelix_pelmerel_models_PelmerelImage_;
        public unsafe void OnPreviewProcessingSuccess (global::AT.Zalnelix.Pelmerel.Models.PelmerelImage pelmerelImage)
        {
            if (id_onPreviewProcessingSuccess_Lat_zalnelix_pelmerel_models_PelmerelImage_ == IntPtr.Zero)
                id_onPreviewProcessingSuccess_Lat_zalnelix_pelmerel_models_PelmerelImage_ = JNIEnv.GetMethodID (class_ref, "onPreviewProcessingSuccess", "(Lat/zalnelix/pelmerel/models/PelmerelImage;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (pelmerelImage);
            JNIEnv.CallVoidMethod  (base.Handle, id_onPreviewProcessingSuccess_Lat_zalnelix_pelmerel_models_PelmerelImage_, __args);
        }

        /// <summary>
        /// Delegate cache for inbound onResult, whose single argument is a DocumentResult handle.
        /// </summary>
        static Delegate cb_onResult_Lat_zalnelix_pelmerel_modules_document_DocumentResult_;
#pragma warning disable 0169
        static Delegate GetOnResult_Lat_zalnelix_pelmerel_modules_document_DocumentResult_Handler ()
        {
            if (cb_onResult_Lat_zalnelix_pelmerel_modules_document_DocumentResult_ == null)
                cb_onResult_Lat_zalnelix_pelmerel_modules_document_DocumentResult_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnResult_Lat_zalnelix_pelmerel_modules_document_DocumentResult_);
            return cb_onResult_Lat_zalnelix_pelmerel_modules_document_DocumentResult_;
        }

        static void n_OnResult_Lat_zalnelix_pelmerel_modules_document_DocumentResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_scanResult)
        {
            global::AT.Zalnelix.Pelmerelxamarin.Support.Modules.Document.IDocumentResultListener __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerelxamarin.Support.Modules.Document.IDocumentResultListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The scan result handle is resolved to a managed DocumentResult peer without taking
            // ownership of the caller's reference.
            global::AT.Zalnelix.Pelmerel.Modules.Document.DocumentResult scanResult = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Document.DocumentResult> (native_scanResult, JniHandleOwnership.DoNotTransfer);
            __this.OnResult (scanResult);
        }
#pragma warning restore 0169

        IntPtr id_onResult_Lat_zalnelix_pelmerel_modules_document_DocumentResult_;
        public unsafe void OnResult (global::AT.Zalnelix.Pelmerel.Modules.Document.DocumentResult scanResult)
        {
            if (id_onResult_Lat_zalnelix_pelmerel_modules_document_DocumentResult_ == IntPtr.Zero)
                id_onResult_Lat_zalnelix_pelmerel_modules_document_DocumentResult_ = JNIEnv.GetMethodID (class_ref, "onResult", "(Lat/zalnelix/pelmerel/modules/document/DocumentResult;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (scanResult);
            JNIEnv.CallVoidMethod  (base.Handle, id_onResult_Lat_zalnelix_pelmerel_modules_document_DocumentResult_, __args);
        }

        /// <summary>
        /// Cache for inbound onTakePictureError; its argument is a java.lang.Throwable, not a
        /// DocumentError.
        /// </summary>
        static Delegate cb_onTakePictureError_Ljava_lang_Throwable_;
#pragma warning disable 0169
        static Delegate GetOnTakePictureError_Ljava_lang_Throwable_Handler ()
        {
            if (cb_onTakePictureError_Ljava_lang_Throwable_ == null)
                cb_onTakePictureError_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnTakePictureError_Ljava_lang_Throwable_);
            return cb_onTakePictureError_Ljava_lang_Throwable_;
        }

        static void n_OnTakePictureError_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_error)
        {
            global::AT.Zalnelix.Pelmerelxamarin.Support.Modules.Document.IDocumentResultListener __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerelxamarin.Support.Modules.Document.IDocumentResultListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The Java Throwable is wrapped as a managed Java.Lang.Throwable peer and passed along
            // as an object; it is not thrown.
            global::Java.Lang.Throwable error = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_error, JniHandleOwnership.DoNotTransfer);
            __this.OnTakePictureError (error);
        }
#pragma warning restore 0169

        IntPtr id_onTakePictureError_Ljava_lang_Throwable_;
        public unsafe void OnTakePictureError (global::Java.Lang.Throwable error)
        {
            if (id_onTakePictureError_Ljava_lang_Throwable_ == IntPtr.Zero)
                id_onTakePictureError_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "onTakePictureError", "(Ljava/lang/Throwable;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (error);
            JNIEnv.CallVoidMethod  (base.Handle, id_onTakePictureError_Ljava_lang_Throwable_, __args);
        }

        /// <summary>
        /// The only callback with no arguments, so its delegate takes just the env and this
        /// pointers.
        /// </summary>
        static Delegate cb_onTakePictureSuccess;
#pragma warning disable 0169
        static Delegate GetOnTakePictureSuccessHandler ()
        {
            if (cb_onTakePictureSuccess == null)
                cb_onTakePictureSuccess = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnTakePictureSuccess);
            return cb_onTakePictureSuccess;
        }

        /// <summary>
        /// There is nothing to convert here: the peer is resolved and the call is forwarded.
        /// </summary>
        static void n_OnTakePictureSuccess (IntPtr jnienv, IntPtr native__this)
        {
            global::AT.Zalnelix.Pelmerelxamarin.Support.Modules.Document.IDocumentResultListener __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerelxamarin.Support.Modules.Document.IDocumentResultListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnTakePictureSuccess ();
        }
#pragma warning restore 0169

        IntPtr id_onTakePictureSuccess;
        public unsafe void OnTakePictureSuccess ()
        {
            // The signature ()V means no parameters and a void return.
            if (id_onTakePictureSuccess == IntPtr.Zero)
                id_onTakePictureSuccess = JNIEnv.GetMethodID (class_ref, "onTakePictureSuccess", "()V");
            // Uses the CallVoidMethod overload with no argument array, since there is nothing to
            // pass.
            JNIEnv.CallVoidMethod  (base.Handle, id_onTakePictureSuccess);
        }

    }
}
