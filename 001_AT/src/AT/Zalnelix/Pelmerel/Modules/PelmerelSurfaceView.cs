/*
 * Wraps a Java surface view, with nested rectangle and point types, so managed code can create it
 * and drive its feedback drawing. Each member follows one path: the Java class reference is looked
 * up lazily and cached, a JNI method ID is resolved on first use and kept in a static field, and
 * the call is made on the wrapped object's Handle. Construction either wraps an existing Java
 * object through a handle constructor or builds a new one in two steps, StartCreateInstance then
 * FinishCreateInstance, with SetHandle attaching the managed peer in between.
 */
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Views.Animations;
using AT.Zalnelix.Pelmerel.Camera;
using Java.Interop;
using System;
using static Android.Animation.ValueAnimator;
using AT.Zalnelix.Pelmerel;
using AT.Zalnelix.Pelmerel.Models;

namespace AT.Zalnelix.Pelmerel.Modules
{
    /// <summary>
    /// Surfaceview class providing responsibilities for visual feedback and drawing.
    /// </summary>
    [Register("at/zalnelix/pelmerel/modules/PelmerelSurfaceView", DoNotGenerateAcw = true)]
    public sealed class PelmerelSurfaceView : SurfaceView
    {

        /// <summary>
        /// Binds the Java nested class AnimatableRectF; DoNotGenerateAcw means this type maps onto
        /// an existing Java class rather than producing one.
        /// </summary>
        [Register("at/zalnelix/pelmerel/modules/PelmerelSurfaceView$AnimatableRectF", DoNotGenerateAcw = true)]
        public class AnimatableRectF : RectF
        {
            /// <summary>
            /// Zero until class_ref is first read; FindClass fills it through the ref argument, so
            /// later reads reuse the cached reference.
            /// </summary>
            internal static IntPtr java_class_handle;
            internal static IntPtr class_ref
            {
                get { return JNIEnv.FindClass("at/zalnelix/pelmerel/modules/PelmerelSurfaceView$AnimatableRectF", ref java_class_handle); }
            }

            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            protected override Type ThresholdType
            {
                get { return typeof(AnimatableRectF); }
            }

            /// <summary>
            /// Used to wrap a Java instance that already exists, without running a Java constructor
            /// again.
            /// </summary>
            protected AnimatableRectF(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            static IntPtr id_ctor;

            /// <summary>
            /// Passes a zero handle to the base so no Java object is made there; the body below
            /// decides how to build one.
            /// </summary>
            [Register(".ctor", "()V", "")]
            public AnimatableRectF() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {

                // A handle is already set when the Java side created this object, so nothing more
                // is constructed.
                if (Handle != IntPtr.Zero)
                    return;

                // A managed subclass is created from its own Java type, so the Java object matches
                // the subclass instead of plain AnimatableRectF.
                if (GetType() != typeof(AnimatableRectF))
                {
                    SetHandle(
                        JNIEnv.StartCreateInstance(GetType(), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance(Handle, "()V");
                    return;
                }

                // A direct instance uses the Java no-argument constructor, whose ID is looked up
                // once and shared by all instances.
                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
                SetHandle(
                    JNIEnv.StartCreateInstance(class_ref, id_ctor),
                    JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor);
            }
        }

        /// <summary>
        /// Only a handle constructor is bound, so managed code can wrap AnimatablePointF objects
        /// received from Java but cannot create new ones.
        /// </summary>
        [Register("at/zalnelix/pelmerel/modules/PelmerelSurfaceView$AnimatablePointF", DoNotGenerateAcw = true)]
        public class AnimatablePointF : Android.Graphics.PointF
        {
            internal static IntPtr java_class_handle;
            internal static IntPtr class_ref
            {
                get { return JNIEnv.FindClass("at/zalnelix/pelmerel/modules/PelmerelSurfaceView$AnimatablePointF", ref java_class_handle); }
            }

            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            protected override Type ThresholdType
            {
                get { return typeof(AnimatablePointF); }
            }

            protected AnimatablePointF(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        }


        /// <summary>
        /// Same lazy class lookup as the nested types, here for the outer view class.
        /// </summary>
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("at/zalnelix/pelmerel/modules/PelmerelSurfaceView", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(PelmerelSurfaceView); }
        }

        /// <summary>
        /// Wraps an existing Java view; being internal, it leaves the public constructor as the
        /// only way for outside code to create one.
        /// </summary>
        internal PelmerelSurfaceView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        static IntPtr id_ctor_Landroid_content_Context_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_;
        [Register(".ctor", "(Landroid/content/Context;Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig;)V", "")]
        public unsafe PelmerelSurfaceView(Android.Content.Context p0, AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig p1) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // Both arguments are packed before either creation path runs, since both pass the same
            // array in signature order: the context first, then the visual feedback config.
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(p1);
            if (GetType() != typeof(PelmerelSurfaceView))
            {
                SetHandle(
                    JNIEnv.StartCreateInstance(GetType(), "(Landroid/content/Context;Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig;)V", __args),
                    JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, "(Landroid/content/Context;Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig;)V", __args);
                return;
            }

            // The constructor ID can be static because it belongs to the fixed class_ref, unlike
            // the per-instance IDs in the invokers.
            if (id_ctor_Landroid_content_Context_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_ == IntPtr.Zero)
                id_ctor_Landroid_content_Context_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_ = JNIEnv.GetMethodID(class_ref, "<init>", "(Landroid/content/Context;Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig;)V");
            SetHandle(
                JNIEnv.StartCreateInstance(class_ref, id_ctor_Landroid_content_Context_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_, __args),
                JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Landroid_content_Context_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_, __args);
        }

        /// <summary>
        /// The getter and setter each keep their own method ID; no value is stored on the managed
        /// side, so every read asks the Java object.
        /// </summary>
        static IntPtr id_isFlipped;
        static IntPtr id_setIsFlipped_Z;
        public unsafe bool IsFlipped
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.modules']/class[@name='PelmerelSurfaceView']/method[@name='isFlipped' and count(parameter)=0]"
            [Register("isFlipped", "()Z", "GetIsFlippedHandler")]
            get
            {
                if (id_isFlipped == IntPtr.Zero)
                    id_isFlipped = JNIEnv.GetMethodID(class_ref, "isFlipped", "()Z");
                return JNIEnv.CallBooleanMethod(Handle, id_isFlipped);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.modules']/class[@name='PelmerelSurfaceView']/method[@name='setIsFlipped' and count(parameter)=1 and parameter[1][@type='boolean']]"
            [Register("setIsFlipped", "(Z)V", "GetSetIsFlipped_ZHandler")]
            set
            {
                if (id_setIsFlipped_Z == IntPtr.Zero)
                    id_setIsFlipped_Z = JNIEnv.GetMethodID(class_ref, "setIsFlipped", "(Z)V");
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(value);
                JNIEnv.CallVoidMethod(Handle, id_setIsFlipped_Z, __args);
            }
        }

        /// <summary>
        /// CancelFeedback, ClearDrawing and ClearFeedback each forward a no-argument call, so what
        /// each one clears is decided by the Java class.
        /// </summary>
        static IntPtr id_cancelFeedback;
        [Register("cancelFeedback", "()V", "")]
        public void CancelFeedback()
        {
            if (id_cancelFeedback == IntPtr.Zero)
                id_cancelFeedback = JNIEnv.GetMethodID(class_ref, "cancelFeedback", "()V");
            JNIEnv.CallVoidMethod(Handle, id_cancelFeedback);
        }

        static IntPtr id_clearDrawing;
        [Register("clearDrawing", "()V", "")]
        public void ClearDrawing()
        {
            if (id_clearDrawing == IntPtr.Zero)
                id_clearDrawing = JNIEnv.GetMethodID(class_ref, "clearDrawing", "()V");
            JNIEnv.CallVoidMethod(Handle, id_clearDrawing);
        }

        static IntPtr id_clearFeedback;
        [Register("clearFeedback", "()V", "")]
        public void ClearFeedback()
        {
            if (id_clearFeedback == IntPtr.Zero)
                id_clearFeedback = JNIEnv.GetMethodID(class_ref, "clearFeedback", "()V");
            JNIEnv.CallVoidMethod(Handle, id_clearFeedback);
        }

        /// <summary>
        /// The four arguments must stay in signature order: a Rect, a float, then two ints.
        /// </summary>
        static IntPtr id_setCutoutInfo_Landroid_graphics_Rect_FII;
        [Register("setCutoutInfo", "(Landroid/graphics/Rect;FII)V", "")]
        public unsafe void SetCutoutInfo(Android.Graphics.Rect p0, float p1, int p2, int p3)
        {
            if (id_setCutoutInfo_Landroid_graphics_Rect_FII == IntPtr.Zero)
                id_setCutoutInfo_Landroid_graphics_Rect_FII = JNIEnv.GetMethodID(class_ref, "setCutoutInfo", "(Landroid/graphics/Rect;FII)V");
            // The Rect goes in as a reference through its handle; the float and ints are passed as
            // JNI primitives.
            JValue* __args = stackalloc JValue[4];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(p1);
            __args[2] = new JValue(p2);
            __args[3] = new JValue(p3);
            JNIEnv.CallVoidMethod(Handle, id_setCutoutInfo_Landroid_graphics_Rect_FII, __args);
        }

        /// <summary>
        /// Hands a VisualFeedbackConfig to a view that already exists, separate from the one given
        /// to the constructor.
        /// </summary>
        static IntPtr id_setVisualFeedbackConfig_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_;
        [Register("setVisualFeedbackConfig", "(Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig;)V", "")]
        public unsafe void SetVisualFeedbackConfig(AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig p0)
        {
            if (id_setVisualFeedbackConfig_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_ == IntPtr.Zero)
                id_setVisualFeedbackConfig_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_ = JNIEnv.GetMethodID(class_ref, "setVisualFeedbackConfig", "(Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig;)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            JNIEnv.CallVoidMethod(Handle, id_setVisualFeedbackConfig_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_, __args);
        }

    }
}
