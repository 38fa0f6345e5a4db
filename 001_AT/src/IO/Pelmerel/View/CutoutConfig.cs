/*
 * Exposes the Java class io.pelmerel.view.CutoutConfig and its two nested Java enums to C# through
 * JNI, so managed code can read and write cutout settings that live inside a Java object. Each
 * public property or method looks up its Java method ID once, caches it in a static field, and
 * calls into Java on the wrapper's Handle. In the other direction, each static n_ method is an
 * entry point that Java reaches through a cached delegate when a managed subclass overrides a
 * member; it turns raw JNI handles back into managed objects and forwards to the virtual member.
 * All calls share class_ref and the ThresholdClass/ThresholdType pair, and whether the runtime
 * type is exactly CutoutConfig decides between a virtual and a non-virtual JNI call. No setting is
 * stored on the managed side: every value goes to or comes from the Java instance.
 */
using System;
using Android.Runtime;
using Android.Graphics;
using Android.Content;
using Org.Json;

namespace IO.Pelmerel.View {
    /// <summary>
    /// Maps this managed type to the Java class name. DoNotGenerateAcw=true stops the build from
    /// emitting a Java callable wrapper for CutoutConfig itself, because the bound Java class
    /// already exists and is used directly.
    /// </summary>
    [global::Android.Runtime.Register ("io/pelmerel/view/CutoutConfig", DoNotGenerateAcw=true)]
    public class CutoutConfig : Java.Lang.Object {
        
        /// <summary>
        /// Holds the delegate Java uses to call back into setAlignment. It stays null until the
        /// connector below first runs, and every later registration reuses it.
        /// </summary>
        static Delegate cb_setAlignment_Lio_pelmerel_view_CutoutConfig_CutoutAlignment_;
#pragma warning disable 0169
        /// <summary>
        /// Connector named as the third argument of the Register attribute on the Alignment setter.
        /// The runtime calls it by name when it registers native methods for a managed subclass.
        /// JNINativeWrapper.CreateDelegate wraps n_SetAlignment so that a managed exception is
        /// passed back to Java and does not unwind across the native frame.
        /// </summary>
        static Delegate GetSetAlignment_Lio_pelmerel_view_CutoutConfig_CutoutAlignment_Handler ()
        {
            if (cb_setAlignment_Lio_pelmerel_view_CutoutConfig_CutoutAlignment_ == null)
                cb_setAlignment_Lio_pelmerel_view_CutoutConfig_CutoutAlignment_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAlignment_Lio_pelmerel_view_CutoutConfig_CutoutAlignment_);
            return cb_setAlignment_Lio_pelmerel_view_CutoutConfig_CutoutAlignment_;
        }
        
        /// <summary>
        /// Java calls this when setAlignment runs on an instance whose Java class belongs to a
        /// managed subclass. jnienv is the calling thread's JNI environment, native__this is the
        /// Java object, and native_alignment is the enum argument.
        /// </summary>
        static void n_SetAlignment_Lio_pelmerel_view_CutoutConfig_CutoutAlignment_ (IntPtr jnienv, IntPtr native__this, IntPtr native_alignment)
        {
            // DoNotTransfer is used because the handles are borrowed. Java still owns these local
            // references for the length of the call, so the managed wrapper must not delete them.
            var __this = global::Java.Lang.Object.GetObject<IO.Pelmerel.View.CutoutConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A null Java reference gives a null managed value here, so Alignment can be set to
            // null through this path. Assigning through the virtual property lets a subclass
            // override receive the value.
            var alignment = global::Java.Lang.Object.GetObject<IO.Pelmerel.View.CutoutConfig.CutoutAlignment> (native_alignment, JniHandleOwnership.DoNotTransfer);
            __this.Alignment = alignment;
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Delegate cache for the setDrawable callback. It uses the same lazy pattern as the
        /// alignment cache above, filled on the first registration request.
        /// </summary>
        static Delegate cb_setDrawable_Landroid_graphics_drawable_Drawable_;
#pragma warning disable 0169
        /// <summary>
        /// Returns the cached delegate, creating it on the first call. The cast to
        /// Action&lt;IntPtr, IntPtr, IntPtr&gt; has to match the shape of n_SetDrawable:
        /// environment, this, and one object argument.
        /// </summary>
        static Delegate GetSetDrawable_Landroid_graphics_drawable_Drawable_Handler ()
        {
            if (cb_setDrawable_Landroid_graphics_drawable_Drawable_ == null)
                cb_setDrawable_Landroid_graphics_drawable_Drawable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDrawable_Landroid_graphics_drawable_Drawable_);
            return cb_setDrawable_Landroid_graphics_drawable_Drawable_;
        }
        
        /// <summary>
        /// Callback for setDrawable on a managed subclass. It resolves the Java drawable to a
        /// managed Drawable wrapper and assigns it through the virtual Drawable property.
        /// </summary>
        static void n_SetDrawable_Landroid_graphics_drawable_Drawable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_drawable)
        {
            var __this = global::Java.Lang.Object.GetObject<IO.Pelmerel.View.CutoutConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The drawable handle is only borrowed, as with native__this. Passing a null Java
            // drawable yields null, and that null is forwarded unchanged.
            var drawable = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_drawable, JniHandleOwnership.DoNotTransfer);
            __this.Drawable = drawable;
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Delegate cache for the setFeedbackStrokeColorString callback, filled on first use by the
        /// connector below.
        /// </summary>
        static Delegate cb_setFeedbackStrokeColorString_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Connector for the feedback stroke color string setter. A string is an object to JNI, so
        /// the delegate type uses IntPtr for the argument.
        /// </summary>
        static Delegate GetSetFeedbackStrokeColorString_Ljava_lang_String_Handler ()
        {
            if (cb_setFeedbackStrokeColorString_Ljava_lang_String_ == null)
                cb_setFeedbackStrokeColorString_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFeedbackStrokeColorString_Ljava_lang_String_);
            return cb_setFeedbackStrokeColorString_Ljava_lang_String_;
        }
        
        /// <summary>
        /// Callback for setFeedbackStrokeColorString. It copies the Java string into a .NET string
        /// before forwarding, so the managed value stays valid after Java frees its local
        /// reference.
        /// </summary>
        static void n_SetFeedbackStrokeColorString_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_feedbackStrokeColorString)
        {
            var __this = global::Java.Lang.Object.GetObject<IO.Pelmerel.View.CutoutConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // JNIEnv.GetString with DoNotTransfer reads the text and leaves the reference for Java
            // to release. A null Java string becomes a null .NET string.
            string feedbackStrokeColorString = JNIEnv.GetString (native_feedbackStrokeColorString, JniHandleOwnership.DoNotTransfer);
            __this.FeedbackStrokeColorString = feedbackStrokeColorString;
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Delegate cache for setCornerRadiusInDp, filled on first use.
        /// </summary>
        static Delegate cb_setCornerRadiusInDp_I;
#pragma warning disable 0169
        /// <summary>
        /// The delegate is typed Action&lt;IntPtr, IntPtr, int&gt; because the Java signature (I)V
        /// passes a primitive int. The int arrives by value, with no handle to convert.
        /// </summary>
        static Delegate GetSetCornerRadiusInDp_IHandler ()
        {
            if (cb_setCornerRadiusInDp_I == null)
                cb_setCornerRadiusInDp_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetCornerRadiusInDp_I);
            return cb_setCornerRadiusInDp_I;
        }
        
        /// <summary>
        /// Forwards the int from Java unchanged to CornerRadiusInDp. The parameter is named
        /// rectRadiusInDp, but it is the value of the setCornerRadiusInDp call.
        /// </summary>
        static void n_SetCornerRadiusInDp_I (IntPtr jnienv, IntPtr native__this, int rectRadiusInDp)
        {
            var __this = global::Java.Lang.Object.GetObject<IO.Pelmerel.View.CutoutConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.CornerRadiusInDp = rectRadiusInDp;
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Delegate cache for the setCropOffsetX callback.
        /// </summary>
        static Delegate cb_setCropOffsetX_I;
#pragma warning disable 0169
        static Delegate GetSetCropOffsetX_IHandler ()
        {
            if (cb_setCropOffsetX_I == null)
                cb_setCropOffsetX_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetCropOffsetX_I);
            return cb_setCropOffsetX_I;
        }
        
        /// <summary>
        /// Callback for setCropOffsetX. Only the receiver needs a handle lookup; the int offset is
        /// passed straight to the virtual CropOffsetX setter, so negative values and zero go
        /// through as given.
        /// </summary>
        static void n_SetCropOffsetX_I (IntPtr jnienv, IntPtr native__this, int cropOffsetX)
        {
            var __this = global::Java.Lang.Object.GetObject<IO.Pelmerel.View.CutoutConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.CropOffsetX = cropOffsetX;
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Delegate cache for the setCropOffsetY callback.
        /// </summary>
        static Delegate cb_setCropOffsetY_I;
#pragma warning disable 0169
        static Delegate GetSetCropOffsetY_IHandler ()
        {
            if (cb_setCropOffsetY_I == null)
                cb_setCropOffsetY_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetCropOffsetY_I);
            return cb_setCropOffsetY_I;
        }
        
        /// <summary>
        /// Callback for setCropOffsetY. It mirrors the X version and forwards the primitive int to
        /// the virtual CropOffsetY setter.
        /// </summary>
        static void n_SetCropOffsetY_I (IntPtr jnienv, IntPtr native__this, int cropOffsetY)
        {
            var __this = global::Java.Lang.Object.GetObject<IO.Pelmerel.View.CutoutConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.CropOffsetY = cropOffsetY;
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Delegate cache for the setCropPaddingX callback.
        /// </summary>
        static Delegate cb_setCropPaddingX_I;
#pragma warning disable 0169
        static Delegate GetSetCropPaddingX_IHandler ()
        {
            if (cb_setCropPaddingX_I == null)
                cb_setCropPaddingX_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetCropPaddingX_I);
            return cb_setCropPaddingX_I;
        }
        
        /// <summary>
        /// Callback for setCropPaddingX. The value is forwarded unchecked, so any range rule is
        /// left to the property implementation.
        /// </summary>
        static void n_SetCropPaddingX_I (IntPtr jnienv, IntPtr native__this, int cropPaddingX)
        {
            var __this = global::Java.Lang.Object.GetObject<IO.Pelmerel.View.CutoutConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.CropPaddingX = cropPaddingX;
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Delegate cache for the setCropPaddingY callback.
        /// </summary>
        static Delegate cb_setCropPaddingY_I;
#pragma warning disable 0169
        static Delegate GetSetCropPaddingY_IHandler ()
        {
            if (cb_setCropPaddingY_I == null)
                cb_setCropPaddingY_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetCropPaddingY_I);
            return cb_setCropPaddingY_I;
        }
        
        /// <summary>
        /// Callback for setCropPaddingY, forwarding the Java int to the virtual CropPaddingY
        /// setter.
        /// </summary>
        static void n_SetCropPaddingY_I (IntPtr jnienv, IntPtr native__this, int cropPaddingY)
        {
            var __this = global::Java.Lang.Object.GetObject<IO.Pelmerel.View.CutoutConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.CropPaddingY = cropPaddingY;
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Delegate cache for the setCutoutOuterColorString callback.
        /// </summary>
        static Delegate cb_setCutoutOuterColorString_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetCutoutOuterColorString_Ljava_lang_String_Handler ()
        {
            if (cb_setCutoutOuterColorString_Ljava_lang_String_ == null)
                cb_setCutoutOuterColorString_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCutoutOuterColorString_Ljava_lang_String_);
            return cb_setCutoutOuterColorString_Ljava_lang_String_;
        }
        
        /// <summary>
        /// Callback for setCutoutOuterColorString. It copies the borrowed Java string with
        /// GetString and hands the .NET copy to CutoutOuterColorString.
        /// </summary>
        static void n_SetCutoutOuterColorString_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_outerColorString)
        {
            var __this = global::Java.Lang.Object.GetObject<IO.Pelmerel.View.CutoutConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string outerColorString = JNIEnv.GetString (native_outerColorString, JniHandleOwnership.DoNotTransfer);
            __this.CutoutOuterColorString = outerColorString;
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Delegate cache for the setCutoutStrokeColorString callback.
        /// </summary>
        static Delegate cb_setCutoutStrokeColorString_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetCutoutStrokeColorString_Ljava_lang_String_Handler ()
        {
            if (cb_setCutoutStrokeColorString_Ljava_lang_String_ == null)
                cb_setCutoutStrokeColorString_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCutoutStrokeColorString_Ljava_lang_String_);
            return cb_setCutoutStrokeColorString_Ljava_lang_String_;
        }
        
        /// <summary>
        /// Callback for setCutoutStrokeColorString, following the same borrow-and-copy pattern as
        /// the outer color string callback above.
        /// </summary>
        static void n_SetCutoutStrokeColorString_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_strokeColorString)
        {
            var __this = global::Java.Lang.Object.GetObject<IO.Pelmerel.View.CutoutConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string strokeColorString = JNIEnv.GetString (native_strokeColorString, JniHandleOwnership.DoNotTransfer);
            __this.CutoutStrokeColorString = strokeColorString;
        }
#pragma warning restore 0169

        /// <summary>
        /// Delegate cache for the getCutoutOuterColorString callback; getters need their own
        /// delegates because they return a value to Java.
        /// </summary>
        static Delegate cb_getCutoutOuterColorString;
#pragma warning disable 0169
        /// <summary>
        /// Connector for the getter. Func&lt;IntPtr, IntPtr, IntPtr&gt; means the method takes the
        /// environment and receiver and returns a Java object handle, here a string.
        /// </summary>
        static Delegate GetGetCutoutOuterColorStringHandler ()
        {
            if (cb_getCutoutOuterColorString == null)
                cb_getCutoutOuterColorString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCutoutOuterColorString);
            return cb_getCutoutOuterColorString;
        }

        /// <summary>
        /// Builds a new Java string from the managed property value and returns its local
        /// reference. Java owns that reference once the call returns. A null managed string gives a
        /// zero handle, which Java sees as null.
        /// </summary>
        static IntPtr n_GetCutoutOuterColorString (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString (global::Java.Lang.Object.GetObject<IO.Pelmerel.View.CutoutConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CutoutOuterColorString);
        }
#pragma warning restore 0169

        /// <summary>
        /// Delegate cache for the getCutoutStrokeColorString callback.
        /// </summary>
        static Delegate cb_getCutoutStrokeColorString;
#pragma warning disable 0169
        static Delegate GetGetCutoutStrokeColorStringHandler ()
        {
            if (cb_getCutoutStrokeColorString == null)
                cb_getCutoutStrokeColorString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCutoutStrokeColorString);
            return cb_getCutoutStrokeColorString;
        }

        /// <summary>
        /// Returns a fresh Java string copied from CutoutStrokeColorString. The managed string
        /// itself is never shared with Java, only a copy.
        /// </summary>
        static IntPtr n_GetCutoutStrokeColorString (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString (global::Java.Lang.Object.GetObject<IO.Pelmerel.View.CutoutConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CutoutStrokeColorString);
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Delegate cache for the setFeedbackStrokeColor callback, which takes the color as a
        /// primitive int.
        /// </summary>
        static Delegate cb_setFeedbackStrokeColor_I;
#pragma warning disable 0169
        static Delegate GetSetFeedbackStrokeColor_IHandler ()
        {
            if (cb_setFeedbackStrokeColor_I == null)
                cb_setFeedbackStrokeColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetFeedbackStrokeColor_I);
            return cb_setFeedbackStrokeColor_I;
        }
        
        /// <summary>
        /// Callback for setFeedbackStrokeColor. The int is passed through bit for bit. A color with
        /// the top bit set, such as 0xFF00FF00, is therefore a negative int on both sides.
        /// </summary>
        static void n_SetFeedbackStrokeColor_I (IntPtr jnienv, IntPtr native__this, int feedbackStrokeColor)
        {
            var __this = global::Java.Lang.Object.GetObject<IO.Pelmerel.View.CutoutConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.FeedbackStrokeColor = feedbackStrokeColor;
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Delegate cache for the setMaxHeightPercent callback.
        /// </summary>
        static Delegate cb_setMaxHeightPercent_I;
#pragma warning disable 0169
        static Delegate GetSetMaxHeightPercent_IHandler ()
        {
            if (cb_setMaxHeightPercent_I == null)
                cb_setMaxHeightPercent_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetMaxHeightPercent_I);
            return cb_setMaxHeightPercent_I;
        }
        
        /// <summary>
        /// Callback for setMaxHeightPercent. The percent value is forwarded without clamping.
        /// </summary>
        static void n_SetMaxHeightPercent_I (IntPtr jnienv, IntPtr native__this, int maxHeightPercent)
        {
            var __this = global::Java.Lang.Object.GetObject<IO.Pelmerel.View.CutoutConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.MaxHeightPercent = maxHeightPercent;
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Delegate cache for the setMaxWidthPercent callback.
        /// </summary>
        static Delegate cb_setMaxWidthPercent_I;
#pragma warning disable 0169
        static Delegate GetSetMaxWidthPercent_IHandler ()
        {
            if (cb_setMaxWidthPercent_I == null)
                cb_setMaxWidthPercent_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetMaxWidthPercent_I);
            return cb_setMaxWidthPercent_I;
        }
        
        /// <summary>
        /// Callback for setMaxWidthPercent, forwarding the int to the virtual MaxWidthPercent
        /// setter.
        /// </summary>
        static void n_SetMaxWidthPercent_I (IntPtr jnienv, IntPtr native__this, int maxWidthPercent)
        {
            var __this = global::Java.Lang.Object.GetObject<IO.Pelmerel.View.CutoutConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.MaxWidthPercent = maxWidthPercent;
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Delegate cache for the setOffsetX callback.
        /// </summary>
        static Delegate cb_setOffsetX_I;
#pragma warning disable 0169
        static Delegate GetSetOffsetX_IHandler ()
        {
            if (cb_setOffsetX_I == null)
                cb_setOffsetX_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetOffsetX_I);
            return cb_setOffsetX_I;
        }
        
        /// <summary>
        /// Callback for setOffsetX. It receives the new offset as an int and assigns it through
        /// OffsetX.
        /// </summary>
        static void n_SetOffsetX_I (IntPtr jnienv, IntPtr native__this, int offsetX)
        {
            var __this = global::Java.Lang.Object.GetObject<IO.Pelmerel.View.CutoutConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OffsetX = offsetX;
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Delegate cache for the setOffsetY callback.
        /// </summary>
        static Delegate cb_setOffsetY_I;
#pragma warning disable 0169
        static Delegate GetSetOffsetY_IHandler ()
        {
            if (cb_setOffsetY_I == null)
                cb_setOffsetY_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetOffsetY_I);
            return cb_setOffsetY_I;
        }
        
        /// <summary>
        /// Callback for setOffsetY, the vertical counterpart of the OffsetX callback.
        /// </summary>
        static void n_SetOffsetY_I (IntPtr jnienv, IntPtr native__this, int offsetY)
        {
            var __this = global::Java.Lang.Object.GetObject<IO.Pelmerel.View.CutoutConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OffsetY = offsetY;
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Delegate cache for the setOuterColor callback.
        /// </summary>
        static Delegate cb_setOuterColor_I;
#pragma warning disable 0169
        static Delegate GetSetOuterColor_IHandler ()
        {
            if (cb_setOuterColor_I == null)
                cb_setOuterColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetOuterColor_I);
            return cb_setOuterColor_I;
        }
        
        /// <summary>
        /// Callback for setOuterColor. It forwards the int color unchanged.
        /// </summary>
        static void n_SetOuterColor_I (IntPtr jnienv, IntPtr native__this, int outerColor)
        {
            var __this = global::Java.Lang.Object.GetObject<IO.Pelmerel.View.CutoutConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OuterColor = outerColor;
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Delegate cache for the setRatio callback, the only setter here that takes a float.
        /// </summary>
        static Delegate cb_setRatio_F;
#pragma warning disable 0169
        /// <summary>
        /// The delegate type Action&lt;IntPtr, IntPtr, float&gt; has to match the JNI signature
        /// (F)V exactly. A Java float and a C# float are both 32-bit IEEE values, so no conversion
        /// takes place.
        /// </summary>
        static Delegate GetSetRatio_FHandler ()
        {
            if (cb_setRatio_F == null)
                cb_setRatio_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetRatio_F);
            return cb_setRatio_F;
        }
        
        /// <summary>
        /// Callback for setRatio. The float is assigned as received, including zero, negative or
        /// NaN values.
        /// </summary>
        static void n_SetRatio_F (IntPtr jnienv, IntPtr native__this, float ratio)
        {
            var __this = global::Java.Lang.Object.GetObject<IO.Pelmerel.View.CutoutConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Ratio = ratio;
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Delegate cache for the setStrokeColor callback.
        /// </summary>
        static Delegate cb_setStrokeColor_I;
#pragma warning disable 0169
        static Delegate GetSetStrokeColor_IHandler ()
        {
            if (cb_setStrokeColor_I == null)
                cb_setStrokeColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetStrokeColor_I);
            return cb_setStrokeColor_I;
        }
        
        /// <summary>
        /// Callback for setStrokeColor, forwarding the int color to the virtual StrokeColor setter.
        /// </summary>
        static void n_SetStrokeColor_I (IntPtr jnienv, IntPtr native__this, int strokeColor)
        {
            var __this = global::Java.Lang.Object.GetObject<IO.Pelmerel.View.CutoutConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.StrokeColor = strokeColor;
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Delegate cache for the setStrokeWidthInDp callback.
        /// </summary>
        static Delegate cb_setStrokeWidthInDp_I;
#pragma warning disable 0169
        static Delegate GetSetStrokeWidthInDp_IHandler ()
        {
            if (cb_setStrokeWidthInDp_I == null)
                cb_setStrokeWidthInDp_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetStrokeWidthInDp_I);
            return cb_setStrokeWidthInDp_I;
        }
        
        /// <summary>
        /// Callback for setStrokeWidthInDp, passing the int width to StrokeWidthInDp unchanged.
        /// </summary>
        static void n_SetStrokeWidthInDp_I (IntPtr jnienv, IntPtr native__this, int strokeWidthInDp)
        {
            var __this = global::Java.Lang.Object.GetObject<IO.Pelmerel.View.CutoutConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.StrokeWidthInDp = strokeWidthInDp;
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Delegate cache for the setStyle callback, whose argument is the nested CutoutStyle enum.
        /// </summary>
        static Delegate cb_setStyle_Lio_pelmerel_view_CutoutConfig_CutoutStyle_;
#pragma warning disable 0169
        static Delegate GetSetStyle_Lio_pelmerel_view_CutoutConfig_CutoutStyle_Handler ()
        {
            if (cb_setStyle_Lio_pelmerel_view_CutoutConfig_CutoutStyle_ == null)
                cb_setStyle_Lio_pelmerel_view_CutoutConfig_CutoutStyle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetStyle_Lio_pelmerel_view_CutoutConfig_CutoutStyle_);
            return cb_setStyle_Lio_pelmerel_view_CutoutConfig_CutoutStyle_;
        }
        
        /// <summary>
        /// Callback for setStyle on a managed subclass. It wraps the borrowed enum handle as a
        /// CutoutStyle and assigns it through the virtual Style property.
        /// </summary>
        static void n_SetStyle_Lio_pelmerel_view_CutoutConfig_CutoutStyle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_style)
        {
            var __this = global::Java.Lang.Object.GetObject<IO.Pelmerel.View.CutoutConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // GetObject finds or creates the managed CutoutStyle for the Java enum constant. A
            // null Java argument becomes null here.
            var style = global::Java.Lang.Object.GetObject<IO.Pelmerel.View.CutoutConfig.CutoutStyle> (native_style, JniHandleOwnership.DoNotTransfer);
            __this.Style = style;
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Delegate cache for the setWidth callback.
        /// </summary>
        static Delegate cb_setWidth_I;
#pragma warning disable 0169
        static Delegate GetSetWidth_IHandler ()
        {
            if (cb_setWidth_I == null)
                cb_setWidth_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetWidth_I);
            return cb_setWidth_I;
        }
        
        /// <summary>
        /// Callback for setWidth. It forwards the int to the virtual Width setter.
        /// </summary>
        static void n_SetWidth_I (IntPtr jnienv, IntPtr native__this, int width)
        {
            var __this = global::Java.Lang.Object.GetObject<IO.Pelmerel.View.CutoutConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Width = width;
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Delegate cache for the getAlignment callback.
        /// </summary>
        static Delegate cb_getAlignment;
#pragma warning disable 0169
        static Delegate GetGetAlignmentHandler ()
        {
            if (cb_getAlignment == null)
                cb_getAlignment = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAlignment);
            return cb_getAlignment;
        }
        
        /// <summary>
        /// Returns the Alignment value to Java as an object handle.
        /// </summary>
        static IntPtr n_GetAlignment (IntPtr jnienv, IntPtr native__this)
        {
            // ToLocalJniHandle makes a new local reference for Java to own, so the managed wrapper
            // keeps its own reference. A null Alignment becomes a zero handle.
            return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<IO.Pelmerel.View.CutoutConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Alignment);
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Delegate cache for the getCornerRadiusInDp callback.
        /// </summary>
        static Delegate cb_getCornerRadiusInDp;
#pragma warning disable 0169
        static Delegate GetGetCornerRadiusInDpHandler ()
        {
            if (cb_getCornerRadiusInDp == null)
                cb_getCornerRadiusInDp = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCornerRadiusInDp);
            return cb_getCornerRadiusInDp;
        }
        
        /// <summary>
        /// Returns CornerRadiusInDp from the managed object as a primitive int, with no handle
        /// conversion needed.
        /// </summary>
        static int n_GetCornerRadiusInDp (IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<IO.Pelmerel.View.CutoutConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CornerRadiusInDp;
        }
#pragma warning restore 0169

        /// <summary>
        /// Delegate cache for the getCropOffsetX callback.
        /// </summary>
        static Delegate cb_getCropOffsetX;
#pragma warning disable 0169
        static Delegate GetGetCropOffsetXHandler ()
        {
            if (cb_getCropOffsetX == null)
                cb_getCropOffsetX = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCropOffsetX);
            return cb_getCropOffsetX;
        }

        /// <summary>
        /// Returns CropOffsetX to Java. A subclass override of the getter decides the value here.
        /// </summary>
        static int n_GetCropOffsetX (IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<IO.Pelmerel.View.CutoutConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CropOffsetX;
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Delegate cache for the getCropOffsetY callback.
        /// </summary>
        static Delegate cb_getCropOffsetY;
#pragma warning disable 0169
        static Delegate GetGetCropOffsetYHandler ()
        {
            if (cb_getCropOffsetY == null)
                cb_getCropOffsetY = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCropOffsetY);
            return cb_getCropOffsetY;
        }
        
        /// <summary>
        /// Returns CropOffsetY to Java as an int.
        /// </summary>
        static int n_GetCropOffsetY (IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<IO.Pelmerel.View.CutoutConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CropOffsetY;
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Delegate cache for the getCropPaddingX callback.
        /// </summary>
        static Delegate cb_getCropPaddingX;
#pragma warning disable 0169
        static Delegate GetGetCropPaddingXHandler ()
        {
            if (cb_getCropPaddingX == null)
                cb_getCropPaddingX = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCropPaddingX);
            return cb_getCropPaddingX;
        }
        
        /// <summary>
        /// Returns CropPaddingX to Java as an int.
        /// </summary>
        static int n_GetCropPaddingX (IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<IO.Pelmerel.View.CutoutConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CropPaddingX;
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Delegate cache for the getCropPaddingY callback.
        /// </summary>
        static Delegate cb_getCropPaddingY;
#pragma warning disable 0169
        static Delegate GetGetCropPaddingYHandler ()
        {
            if (cb_getCropPaddingY == null)
                cb_getCropPaddingY = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCropPaddingY);
            return cb_getCropPaddingY;
        }
        
        /// <summary>
        /// Returns CropPaddingY to Java as an int.
        /// </summary>
        static int n_GetCropPaddingY (IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<IO.Pelmerel.View.CutoutConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CropPaddingY;
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Delegate cache for the getDrawable callback.
        /// </summary>
        static Delegate cb_getDrawable;
#pragma warning disable 0169
        static Delegate GetGetDrawableHandler ()
        {
            if (cb_getDrawable == null)
                cb_getDrawable = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDrawable);
            return cb_getDrawable;
        }
        
        /// <summary>
        /// Returns the Drawable as a new local reference, or a zero handle when the property is
        /// null.
        /// </summary>
        static IntPtr n_GetDrawable (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<IO.Pelmerel.View.CutoutConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Drawable);
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Delegate cache for the getFeedbackStrokeColor callback.
        /// </summary>
        static Delegate cb_getFeedbackStrokeColor;
#pragma warning disable 0169
        static Delegate GetGetFeedbackStrokeColorHandler ()
        {
            if (cb_getFeedbackStrokeColor == null)
                cb_getFeedbackStrokeColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFeedbackStrokeColor);
            return cb_getFeedbackStrokeColor;
        }
        
        /// <summary>
        /// Returns FeedbackStrokeColor as the raw int, so the sign bit of a color comes back
        /// unchanged.
        /// </summary>
        static int n_GetFeedbackStrokeColor (IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<IO.Pelmerel.View.CutoutConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).FeedbackStrokeColor;
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Delegate cache for the getFeedbackStrokeColorString callback.
        /// </summary>
        static Delegate cb_getFeedbackStrokeColorString;
#pragma warning disable 0169
        static Delegate GetGetFeedbackStrokeColorStringHandler ()
        {
            if (cb_getFeedbackStrokeColorString == null)
                cb_getFeedbackStrokeColorString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFeedbackStrokeColorString);
            return cb_getFeedbackStrokeColorString;
        }
        
        /// <summary>
        /// Copies FeedbackStrokeColorString into a new Java string that Java owns after the call.
        /// </summary>
        static IntPtr n_GetFeedbackStrokeColorString (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString (global::Java.Lang.Object.GetObject<IO.Pelmerel.View.CutoutConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).FeedbackStrokeColorString);
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Delegate cache for the getMaxHeightPercent callback.
        /// </summary>
        static Delegate cb_getMaxHeightPercent;
#pragma warning disable 0169
        static Delegate GetGetMaxHeightPercentHandler ()
        {
            if (cb_getMaxHeightPercent == null)
                cb_getMaxHeightPercent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMaxHeightPercent);
            return cb_getMaxHeightPercent;
        }
        
        /// <summary>
        /// Returns MaxHeightPercent to Java as an int.
        /// </summary>
        static int n_GetMaxHeightPercent (IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<IO.Pelmerel.View.CutoutConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MaxHeightPercent;
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Delegate cache for the getMaxWidthPercent callback.
        /// </summary>
        static Delegate cb_getMaxWidthPercent;
#pragma warning disable 0169
        static Delegate GetGetMaxWidthPercentHandler ()
        {
            if (cb_getMaxWidthPercent == null)
                cb_getMaxWidthPercent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMaxWidthPercent);
            return cb_getMaxWidthPercent;
        }
        
        /// <summary>
        /// Returns MaxWidthPercent to Java as an int.
        /// </summary>
        static int n_GetMaxWidthPercent (IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<IO.Pelmerel.View.CutoutConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MaxWidthPercent;
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Delegate cache for the getOffsetX callback.
        /// </summary>
        static Delegate cb_getOffsetX;
#pragma warning disable 0169
        static Delegate GetGetOffsetXHandler ()
        {
            if (cb_getOffsetX == null)
                cb_getOffsetX = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetOffsetX);
            return cb_getOffsetX;
        }
        
        /// <summary>
        /// Returns OffsetX to Java as an int.
        /// </summary>
        static int n_GetOffsetX (IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<IO.Pelmerel.View.CutoutConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OffsetX;
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Delegate cache for the getOffsetY callback.
        /// </summary>
        static Delegate cb_getOffsetY;
#pragma warning disable 0169
        static Delegate GetGetOffsetYHandler ()
        {
            if (cb_getOffsetY == null)
                cb_getOffsetY = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetOffsetY);
            return cb_getOffsetY;
        }
        
        /// <summary>
        /// Returns OffsetY to Java as an int.
        /// </summary>
        static int n_GetOffsetY (IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<IO.Pelmerel.View.CutoutConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OffsetY;
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Delegate cache for the getOuterColor callback.
        /// </summary>
        static Delegate cb_getOuterColor;
#pragma warning disable 0169
        static Delegate GetGetOuterColorHandler ()
        {
            if (cb_getOuterColor == null)
                cb_getOuterColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetOuterColor);
            return cb_getOuterColor;
        }
        
        /// <summary>
        /// Returns OuterColor to Java as an int.
        /// </summary>
        static int n_GetOuterColor (IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<IO.Pelmerel.View.CutoutConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OuterColor;
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Delegate cache for the getRatio callback.
        /// </summary>
        static Delegate cb_getRatio;
#pragma warning disable 0169
        static Delegate GetGetRatioHandler ()
        {
            if (cb_getRatio == null)
                cb_getRatio = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetRatio);
            return cb_getRatio;
        }
        
        /// <summary>
        /// Returns Ratio as a float. The Func's return type has to be float to match the ()F
        /// signature.
        /// </summary>
        static float n_GetRatio (IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<IO.Pelmerel.View.CutoutConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Ratio;
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Delegate cache for the getStrokeColor callback.
        /// </summary>
        static Delegate cb_getStrokeColor;
#pragma warning disable 0169
        static Delegate GetGetStrokeColorHandler ()
        {
            if (cb_getStrokeColor == null)
                cb_getStrokeColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetStrokeColor);
            return cb_getStrokeColor;
        }
        
        /// <summary>
        /// Returns StrokeColor to Java as an int.
        /// </summary>
        static int n_GetStrokeColor (IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<IO.Pelmerel.View.CutoutConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).StrokeColor;
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Delegate cache for the getStrokeWidthInDp callback.
        /// </summary>
        static Delegate cb_getStrokeWidthInDp;
#pragma warning disable 0169
        static Delegate GetGetStrokeWidthInDpHandler ()
        {
            if (cb_getStrokeWidthInDp == null)
                cb_getStrokeWidthInDp = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetStrokeWidthInDp);
            return cb_getStrokeWidthInDp;
        }
        
        /// <summary>
        /// Returns StrokeWidthInDp to Java as an int.
        /// </summary>
        static int n_GetStrokeWidthInDp (IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<IO.Pelmerel.View.CutoutConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).StrokeWidthInDp;
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Delegate cache for the getStyle callback.
        /// </summary>
        static Delegate cb_getStyle;
#pragma warning disable 0169
        static Delegate GetGetStyleHandler ()
        {
            if (cb_getStyle == null)
                cb_getStyle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStyle);
            return cb_getStyle;
        }
        
        /// <summary>
        /// Returns Style as a fresh local reference to the Java enum constant, or a zero handle for
        /// null.
        /// </summary>
        static IntPtr n_GetStyle (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<IO.Pelmerel.View.CutoutConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Style);
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Delegate cache for the getWidth callback.
        /// </summary>
        static Delegate cb_getWidth;
#pragma warning disable 0169
        static Delegate GetGetWidthHandler ()
        {
            if (cb_getWidth == null)
                cb_getWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetWidth);
            return cb_getWidth;
        }
        
        /// <summary>
        /// Returns Width to Java as an int.
        /// </summary>
        static int n_GetWidth (IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<IO.Pelmerel.View.CutoutConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Width;
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Delegate cache for the getCornerRadiusInPix callback, which takes a Context argument.
        /// </summary>
        static Delegate cb_getCornerRadiusInPix_Landroid_content_Context_;
#pragma warning disable 0169
        /// <summary>
        /// The delegate type has three IntPtr inputs (environment, receiver, context) and an int
        /// result, matching (Landroid/content/Context;)I.
        /// </summary>
        static Delegate GetGetCornerRadiusInPix_Landroid_content_Context_Handler ()
        {
            if (cb_getCornerRadiusInPix_Landroid_content_Context_ == null)
                cb_getCornerRadiusInPix_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_GetCornerRadiusInPix_Landroid_content_Context_);
            return cb_getCornerRadiusInPix_Landroid_content_Context_;
        }
        
        /// <summary>
        /// Callback that Java uses when a managed subclass overrides GetCornerRadiusInPix. It wraps
        /// the borrowed context and calls the virtual method.
        /// </summary>
        static int n_GetCornerRadiusInPix_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
        {
            var __this = global::Java.Lang.Object.GetObject<IO.Pelmerel.View.CutoutConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
            // The override's result goes straight back to Java. No handle has to be released
            // because the return value is a primitive.
            int __ret = __this.GetCornerRadiusInPix (context);
            return __ret;
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Cached method ID for getCornerRadiusInPix. Method IDs stay valid as long as the class
        /// stays loaded, so a single lookup serves every instance.
        /// </summary>
        static IntPtr id_getCornerRadiusInPix_Landroid_content_Context_;
        /// <summary>
        /// Links the Java name and signature to this virtual method and names the connector that
        /// supplies the callback delegate for overrides.
        /// </summary>
        [global::Android.Runtime.Register ("getCornerRadiusInPix", "(Landroid/content/Context;)I", "GetGetCornerRadiusInPix_Landroid_content_Context_Handler")]
        public virtual unsafe int GetCornerRadiusInPix (global::Android.Content.Context context)
        {
            // Looks up the ID only while the cache is still IntPtr.Zero. Any thread that gets here
            // first fills it; later calls skip the JNI lookup.
            if (id_getCornerRadiusInPix_Landroid_content_Context_ == IntPtr.Zero)
                id_getCornerRadiusInPix_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "getCornerRadiusInPix", "(Landroid/content/Context;)I");
            try {
                // The argument array lives on the stack and is valid only during this call, so it
                // must not be kept or passed to code that runs later.
                JValue *__args = stackalloc JValue [1];
                __args [0] = new JValue (context);
                int __rm;
                // For a plain CutoutConfig, GetType() equals ThresholdType and Java dispatches
                // virtually. For a managed subclass, the call is made non-virtually on
                // CutoutConfig's Java class. If it were virtual, a subclass that calls
                // base.GetCornerRadiusInPix would reach its own Java override, which calls back
                // into n_GetCornerRadiusInPix and the managed override again, without end.
                if (((object) this).GetType () == ThresholdType)
                    __rm = JNIEnv.CallIntMethod (Handle, id_getCornerRadiusInPix_Landroid_content_Context_, __args);
                else
                    __rm = JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCornerRadiusInPix", "(Landroid/content/Context;)I"), __args);
                // Returns the int that Java computed from the context.
                return __rm;
            } finally {
            }
        }

        /// <summary>
        /// Delegate cache for the getCutoutStrokeWidthInPix callback.
        /// </summary>
        static Delegate cb_getCutoutStrokeWidthInPix_Landroid_content_Context_;
#pragma warning disable 0169
        static Delegate GetGetCutoutStrokeWidthInPix_Landroid_content_Context_Handler ()
        {
            if (cb_getCutoutStrokeWidthInPix_Landroid_content_Context_ == null)
                cb_getCutoutStrokeWidthInPix_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_GetCutoutStrokeWidthInPix_Landroid_content_Context_);
            return cb_getCutoutStrokeWidthInPix_Landroid_content_Context_;
        }

        /// <summary>
        /// Callback for overrides of GetCutoutStrokeWidthInPix. It works like the corner radius
        /// callback: wrap the borrowed context, call the virtual method, and return the int.
        /// </summary>
        static int n_GetCutoutStrokeWidthInPix_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
        {
            var __this = global::Java.Lang.Object.GetObject<IO.Pelmerel.View.CutoutConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
            int __ret = __this.GetCutoutStrokeWidthInPix (context);
            return __ret;
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Cached method ID for getCutoutStrokeWidthInPix, filled on the first call.
        /// </summary>
        static IntPtr id_getCutoutStrokeWidthInPix_Landroid_content_Context_;
        /// <summary>
        /// Register attribute tying this method to its Java name, its signature and its callback
        /// connector.
        /// </summary>
        [global::Android.Runtime.Register ("getCutoutStrokeWidthInPix", "(Landroid/content/Context;)I", "GetGetCutoutStrokeWidthInPix_Landroid_content_Context_Handler")]
        public virtual unsafe int GetCutoutStrokeWidthInPix (global::Android.Content.Context context)
        {
            // Lazy lookup of the method ID against class_ref, which also loads the Java class on
            // first use.
            if (id_getCutoutStrokeWidthInPix_Landroid_content_Context_ == IntPtr.Zero)
                id_getCutoutStrokeWidthInPix_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "getCutoutStrokeWidthInPix", "(Landroid/content/Context;)I");
            try {
                JValue *__args = stackalloc JValue [1];
                // A null context is wrapped as a null Java reference and passed on; how Java
                // treats it is decided by the Java method.
                __args [0] = new JValue (context);
                int __rm;
                // Chooses virtual or non-virtual dispatch, for the same reason as in
                // GetCornerRadiusInPix.
                if (((object) this).GetType () == ThresholdType)
                    __rm = JNIEnv.CallIntMethod (Handle, id_getCutoutStrokeWidthInPix_Landroid_content_Context_, __args);
                else
                    __rm = JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCutoutStrokeWidthInPix", "(Landroid/content/Context;)I"), __args);
                return __rm;
            } finally {
            }
        }
        
        /// <summary>
        /// Global reference to the Java class, filled by FindClass on first use and shared by every
        /// member of CutoutConfig.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Every method-ID lookup and non-virtual call in this class goes through class_ref.
        /// FindClass loads the class once and then returns the cached handle from
        /// java_class_handle.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("io/pelmerel/view/CutoutConfig", ref java_class_handle);
            }
        }
        /// <summary>
        /// Gives Java.Lang.Object the Java class to use for non-virtual calls. It is the same
        /// handle as class_ref.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// The managed type whose instances use virtual dispatch. Every call compares GetType()
        /// with this type, so subclasses take the non-virtual path.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (CutoutConfig); }
        }

        /// <summary>
        /// Wraps an existing Java CutoutConfig handle without creating a Java object. The runtime
        /// uses it when GetObject meets a CutoutConfig it has not wrapped yet. transfer says
        /// whether the wrapper takes over the reference.
        /// </summary>
        protected CutoutConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
        }

        /// <summary>
        /// Cached ID of the Java no-argument constructor, used only when the runtime type is
        /// exactly CutoutConfig.
        /// </summary>
        static IntPtr id_ctor;
        /// <summary>
        /// Register attribute marking this as the binding for the Java no-argument constructor
        /// "()V".
        /// </summary>
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe CutoutConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The base call starts with no Java object. If a handle is already attached when it
            // returns, the Java object exists and creating a second one would leave it orphaned,
            // so the constructor stops here.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // A managed subclass needs a Java object of its own Java class, the one that
                // routes overridden members back to the n_ callbacks. So the instance is created
                // from the managed type and not from class_ref.
                if (((object) this).GetType () != typeof (CutoutConfig)) {
                    // StartCreateInstance allocates the Java object without running its
                    // constructor, and SetHandle attaches it to this wrapper first. Java callbacks
                    // made while the constructor runs can then find the managed peer.
                    SetHandle (
                        JNIEnv.StartCreateInstance (((object) this).GetType (), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                    // Runs the subclass's Java no-argument constructor on the object that is
                    // already attached.
                    JNIEnv.FinishCreateInstance (Handle, "()V");
                    return;
                }

                // From here on the type is exactly CutoutConfig, so the cached constructor ID of
                // the bound class is used directly.
                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
                // TransferLocalRef lets SetHandle take over the local reference from the
                // allocation and keep it as the wrapper's own reference.
                SetHandle (
                        JNIEnv.StartCreateInstance (class_ref, id_ctor),
                        JniHandleOwnership.TransferLocalRef);
                // Runs the Java CutoutConfig() constructor. Until it returns, the Java fields hold
                // their uninitialised defaults.
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
            } finally {
            }
        }
        
        /// <summary>
        /// Cached ID of the constructor that takes a Context and a JSONObject.
        /// </summary>
        static IntPtr id_ctor_Landroid_content_Context_Lorg_json_JSONObject_;
        /// <summary>
        /// Register attribute for the Java constructor with signature
        /// (Landroid/content/Context;Lorg/json/JSONObject;)V.
        /// </summary>
        [global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Lorg/json/JSONObject;)V", "")]
        public unsafe CutoutConfig (global::Android.Content.Context context, global::Org.Json.JSONObject jsonObject) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Same early exit as the no-argument constructor: an already attached handle means the
            // Java object exists.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // Two stack-allocated arguments, in signature order: context first, then
                // jsonObject. Swapping them would pass a Context where Java expects a JSONObject.
                JValue *__args = stackalloc JValue [2];
                __args [0] = new JValue (context);
                // Null values for either argument are passed on as null Java references; what Java
                // does with them is decided by the Java constructor.
                __args [1] = new JValue (jsonObject);
                // As in the no-argument constructor, a managed subclass builds its own Java class
                // instance, using the full signature string and the same two arguments.
                if (((object) this).GetType () != typeof (CutoutConfig)) {
                    SetHandle (
                        JNIEnv.StartCreateInstance (((object) this).GetType (), "(Landroid/content/Context;Lorg/json/JSONObject;)V", __args),
                        JniHandleOwnership.TransferLocalRef);
                    // Runs the subclass's Java constructor with the context and JSON object only
                    // after the handle is attached.
                    JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Lorg/json/JSONObject;)V", __args);
                    return;
                }

                // Lazy lookup of the two-argument constructor ID on the bound class.
                if (id_ctor_Landroid_content_Context_Lorg_json_JSONObject_ == IntPtr.Zero)
                    id_ctor_Landroid_content_Context_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Lorg/json/JSONObject;)V");
                SetHandle (
                        JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Lorg_json_JSONObject_, __args),
                        JniHandleOwnership.TransferLocalRef);
                // Runs Java's two-argument constructor. Any settings taken from the JSON object
                // are then readable through the properties below.
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Lorg_json_JSONObject_, __args);
            } finally {
            }
        }
        
        /// <summary>
        /// Cached method IDs for the Alignment getter and setter. Each accessor has its own ID,
        /// since Java treats getAlignment and setAlignment as separate methods.
        /// </summary>
        static IntPtr id_getAlignment;
        static IntPtr id_setAlignment_Lio_pelmerel_view_CutoutConfig_CutoutAlignment_;
        // Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='CutoutConfig']/method[@name='getAlignment' and count(parameter)=0]"
        [global::Android.Runtime.Register ("getAlignment", "()Lio/pelmerel/view/CutoutConfig$CutoutAlignment;", "GetGetAlignmentHandler")]
        public virtual unsafe global::IO.Pelmerel.View.CutoutConfig.CutoutAlignment Alignment {
            get {
                // Looks up getAlignment the first time the getter runs. The return type in the
                // signature is the nested enum, written with a $ separator.
                if (id_getAlignment == IntPtr.Zero)
                    id_getAlignment = JNIEnv.GetMethodID (class_ref, "getAlignment", "()Lio/pelmerel/view/CutoutConfig$CutoutAlignment;");
            
                IntPtr native_value;
                // Virtual call for plain CutoutConfig objects and non-virtual call for subclasses,
                // so a subclass getter that calls base reaches Java's own getAlignment.
                if (((object) this).GetType () == ThresholdType)
                    native_value = JNIEnv.CallObjectMethod (Handle, id_getAlignment);
                else
                    native_value = JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAlignment", "()Lio/pelmerel/view/CutoutConfig$CutoutAlignment;"));
                // TransferLocalRef lets the wrapper take over and release the returned local
                // reference. A null Java result becomes a null CutoutAlignment.
                return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.CutoutConfig.CutoutAlignment> (native_value, JniHandleOwnership.TransferLocalRef);
            }
            // The setter has its own Register attribute, so a subclass can override the getter and
            // the setter independently.
            [global::Android.Runtime.Register ("setAlignment", "(Lio/pelmerel/view/CutoutConfig$CutoutAlignment;)V", "GetSetAlignment_Lio_pelmerel_view_CutoutConfig_CutoutAlignment_Handler")]
            set {
                if (id_setAlignment_Lio_pelmerel_view_CutoutConfig_CutoutAlignment_ == IntPtr.Zero)
                    id_setAlignment_Lio_pelmerel_view_CutoutConfig_CutoutAlignment_ = JNIEnv.GetMethodID (class_ref, "setAlignment", "(Lio/pelmerel/view/CutoutConfig$CutoutAlignment;)V");
                try {
                    // One stack JValue holds the enum's handle. The array is valid only while the
                    // call runs.
                    JValue *__args = stackalloc JValue [1];
                    // A null value becomes a null Java reference; whether Java accepts that is up
                    // to setAlignment.
                    __args [0] = new JValue (value);
                    // Same dispatch rule as the getter. For a plain instance, Alignment =
                    // CutoutAlignment.Center calls setAlignment virtually on the Java object.
                    if (((object) this).GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setAlignment_Lio_pelmerel_view_CutoutConfig_CutoutAlignment_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAlignment", "(Lio/pelmerel/view/CutoutConfig$CutoutAlignment;)V"), __args);
                } finally {
                }
            }
        }
        
        /// <summary>
        /// Method ID caches for the CornerRadiusInDp accessors.
        /// </summary>
        static IntPtr id_getCornerRadiusInDp;
        static IntPtr id_setCornerRadiusInDp_I;
        // Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='CutoutConfig']/method[@name='getCornerRadiusInDp' and count(parameter)=0]"
        [global::Android.Runtime.Register ("getCornerRadiusInDp", "()I", "GetGetCornerRadiusInDpHandler")]
        public virtual unsafe int CornerRadiusInDp {
            get {
                // First use resolves getCornerRadiusInDp with signature ()I, meaning no arguments
                // and an int result.
                if (id_getCornerRadiusInDp == IntPtr.Zero)
                    id_getCornerRadiusInDp = JNIEnv.GetMethodID (class_ref, "getCornerRadiusInDp", "()I");
            
                int __ret;
                // Virtual or non-virtual call as decided by the runtime type; the int comes back
                // directly with no ownership to manage.
                if (((object) this).GetType () == ThresholdType)
                    __ret = JNIEnv.CallIntMethod (Handle, id_getCornerRadiusInDp);
                else
                    __ret = JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCornerRadiusInDp", "()I"));
                return __ret;
            }
            // Register attribute naming the connector that lets a managed override of the setter
            // receive Java's setCornerRadiusInDp calls.
            [global::Android.Runtime.Register ("setCornerRadiusInDp", "(I)V", "GetSetCornerRadiusInDp_IHandler")]
            set {
                if (id_setCornerRadiusInDp_I == IntPtr.Zero)
                    id_setCornerRadiusInDp_I = JNIEnv.GetMethodID (class_ref, "setCornerRadiusInDp", "(I)V");
                try {
                    JValue *__args = stackalloc JValue [1];
                    // The int is packed into the JValue as is. For example, CornerRadiusInDp = 12
                    // sends 12 to setCornerRadiusInDp(I)V.
                    __args [0] = new JValue (value);
                    if (((object) this).GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setCornerRadiusInDp_I, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCornerRadiusInDp", "(I)V"), __args);
                } finally {
                }
            }
        }
        
        /// <summary>
        /// Method ID caches for CropOffsetX. This property follows the same int get/set pattern as
        /// CornerRadiusInDp.
        /// </summary>
        static IntPtr id_getCropOffsetX;
        static IntPtr id_setCropOffsetX_I;
        // Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='CutoutConfig']/method[@name='getCropOffsetX' and count(parameter)=0]"
        [global::Android.Runtime.Register ("getCropOffsetX", "()I", "GetGetCropOffsetXHandler")]
        public virtual unsafe int CropOffsetX {
            get {
                if (id_getCropOffsetX == IntPtr.Zero)
                    id_getCropOffsetX = JNIEnv.GetMethodID (class_ref, "getCropOffsetX", "()I");
            
                int __ret;
                // Reads getCropOffsetX through the dispatch rule shared by every accessor in this
                // class.
                if (((object) this).GetType () == ThresholdType)
                    __ret = JNIEnv.CallIntMethod (Handle, id_getCropOffsetX);
                else
                    __ret = JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCropOffsetX", "()I"));
                return __ret;
            }
            [global::Android.Runtime.Register ("setCropOffsetX", "(I)V", "GetSetCropOffsetX_IHandler")]
            set {
                if (id_setCropOffsetX_I == IntPtr.Zero)
                    id_setCropOffsetX_I = JNIEnv.GetMethodID (class_ref, "setCropOffsetX", "(I)V");
                try {
                    JValue *__args = stackalloc JValue [1];
                    // CropOffsetX = -5 sends -5 unchanged; no range is checked on the managed
                    // side.
                    __args [0] = new JValue (value);
                    if (((object) this).GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setCropOffsetX_I, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCropOffsetX", "(I)V"), __args);
                } finally {
                }
            }
        }
        
        /// <summary>
        /// Method ID caches for CropOffsetY, the vertical counterpart of CropOffsetX.
        /// </summary>
        static IntPtr id_getCropOffsetY;
        static IntPtr id_setCropOffsetY_I;
        // Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='CutoutConfig']/method[@name='getCropOffsetY' and count(parameter)=0]"
        [global::Android.Runtime.Register ("getCropOffsetY", "()I", "GetGetCropOffsetYHandler")]
        public virtual unsafe int CropOffsetY {
            get {
                if (id_getCropOffsetY == IntPtr.Zero)
                    id_getCropOffsetY = JNIEnv.GetMethodID (class_ref, "getCropOffsetY", "()I");
            
                int __ret;
                if (((object) this).GetType () == ThresholdType)
                    __ret = JNIEnv.CallIntMethod (Handle, id_getCropOffsetY);
                else
                    __ret = JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCropOffsetY", "()I"));
                return __ret;
            }
            [global::Android.Runtime.Register ("setCropOffsetY", "(I)V", "GetSetCropOffsetY_IHandler")]
            set {
                if (id_setCropOffsetY_I == IntPtr.Zero)
                    id_setCropOffsetY_I = JNIEnv.GetMethodID (class_ref, "setCropOffsetY", "(I)V");
                try {
                    JValue *__args = stackalloc JValue [1];
                    // Packs the new Y offset into the single argument slot for setCropOffsetY.
                    __args [0] = new JValue (value);
                    if (((object) this).GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setCropOffsetY_I, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCropOffsetY", "(I)V"), __args);
                } finally {
                }
            }
        }
        
        /// <summary>
        /// Method ID caches for CropPaddingX.
        /// </summary>
        static IntPtr id_getCropPaddingX;
        static IntPtr id_setCropPaddingX_I;
        // Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='CutoutConfig']/method[@name='getCropPaddingX' and count(parameter)=0]"
        [global::Android.Runtime.Register ("getCropPaddingX", "()I", "GetGetCropPaddingXHandler")]
        public virtual unsafe int CropPaddingX {
            get {
                if (id_getCropPaddingX == IntPtr.Zero)
                    id_getCropPaddingX = JNIEnv.GetMethodID (class_ref, "getCropPaddingX", "()I");
            
                int __ret;
                if (((object) this).GetType () == ThresholdType)
                    __ret = JNIEnv.CallIntMethod (Handle, id_getCropPaddingX);
                else
                    __ret = JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCropPaddingX", "()I"));
                return __ret;
            }
            [global::Android.Runtime.Register ("setCropPaddingX", "(I)V", "GetSetCropPaddingX_IHandler")]
            set {
                if (id_setCropPaddingX_I == IntPtr.Zero)
                    id_setCropPaddingX_I = JNIEnv.GetMethodID (class_ref, "setCropPaddingX", "(I)V");
                try {
                    JValue *__args = stackalloc JValue [1];
                    // Passes the padding value to setCropPaddingX without adjustment.
                    __args [0] = new JValue (value);
                    if (((object) this).GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setCropPaddingX_I, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCropPaddingX", "(I)V"), __args);
                } finally {
                }
            }
        }
        
        /// <summary>
        /// Method ID caches for CropPaddingY.
        /// </summary>
        static IntPtr id_getCropPaddingY;
        static IntPtr id_setCropPaddingY_I;
        // Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='CutoutConfig']/method[@name='getCropPaddingY' and count(parameter)=0]"
        [global::Android.Runtime.Register ("getCropPaddingY", "()I", "GetGetCropPaddingYHandler")]
        public virtual unsafe int CropPaddingY {
            get {
                if (id_getCropPaddingY == IntPtr.Zero)
                    id_getCropPaddingY = JNIEnv.GetMethodID (class_ref, "getCropPaddingY", "()I");
            
                int __ret;
                if (((object) this).GetType () == ThresholdType)
                    __ret = JNIEnv.CallIntMethod (Handle, id_getCropPaddingY);
                else
                    __ret = JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCropPaddingY", "()I"));
                return __ret;
            }
            [global::Android.Runtime.Register ("setCropPaddingY", "(I)V", "GetSetCropPaddingY_IHandler")]
            set {
                if (id_setCropPaddingY_I == IntPtr.Zero)
                    id_setCropPaddingY_I = JNIEnv.GetMethodID (class_ref, "setCropPaddingY", "(I)V");
                try {
                    JValue *__args = stackalloc JValue [1];
                    // Passes the padding value to setCropPaddingY without adjustment.
                    __args [0] = new JValue (value);
                    if (((object) this).GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setCropPaddingY_I, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCropPaddingY", "(I)V"), __args);
                } finally {
                }
            }
        }
        
        /// <summary>
        /// Method ID caches for CutoutOuterColorString. The string accessors also have to manage
        /// the Java string's local reference.
        /// </summary>
        static IntPtr id_getCutoutOuterColorString;
        static IntPtr id_setCutoutOuterColorString_Ljava_lang_String_;
        // Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='CutoutConfig']/method[@name='getCutoutOuterColorString' and count(parameter)=0]"
        [global::Android.Runtime.Register ("getCutoutOuterColorString", "()Ljava/lang/String;", "GetGetCutoutOuterColorStringHandler")]
        public virtual unsafe string CutoutOuterColorString {
            get {
                if (id_getCutoutOuterColorString == IntPtr.Zero)
                    id_getCutoutOuterColorString = JNIEnv.GetMethodID (class_ref, "getCutoutOuterColorString", "()Ljava/lang/String;");
            
                IntPtr native_value;
                // Calls getCutoutOuterColorString, which returns a local reference to a Java
                // string or null.
                if (((object) this).GetType () == ThresholdType)
                    native_value = JNIEnv.CallObjectMethod (Handle, id_getCutoutOuterColorString);
                else
                    native_value = JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCutoutOuterColorString", "()Ljava/lang/String;"));
                // GetString with TransferLocalRef copies the text into a .NET string and deletes
                // the local reference. A null Java string gives null.
                return JNIEnv.GetString (native_value, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register ("setCutoutOuterColorString", "(Ljava/lang/String;)V", "GetSetCutoutOuterColorString_Ljava_lang_String_Handler")]
            set {
                if (id_setCutoutOuterColorString_Ljava_lang_String_ == IntPtr.Zero)
                    id_setCutoutOuterColorString_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCutoutOuterColorString", "(Ljava/lang/String;)V");
                // Creates the Java string before the try, so the finally below always frees it. A
                // null value gives a zero handle, which Java receives as null.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    JValue *__args = stackalloc JValue [1];
                    // The JValue holds the Java string handle, not the .NET string, because JNI
                    // can pass only Java references.
                    __args [0] = new JValue (native_value);
                    if (((object) this).GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setCutoutOuterColorString_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCutoutOuterColorString", "(Ljava/lang/String;)V"), __args);
                } finally {
                    // Frees the temporary Java string even if the call throws. Without this,
                    // repeated sets on a long-lived native thread would pile up local references.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }
        
        /// <summary>
        /// Method ID caches for CutoutStrokeColorString, which uses the same string marshaling as
        /// CutoutOuterColorString.
        /// </summary>
        static IntPtr id_getCutoutStrokeColorString;
        static IntPtr id_setCutoutStrokeColorString_Ljava_lang_String_;
        // Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='CutoutConfig']/method[@name='getCutoutStrokeColorString' and count(parameter)=0]"
        [global::Android.Runtime.Register ("getCutoutStrokeColorString", "()Ljava/lang/String;", "GetGetCutoutStrokeColorStringHandler")]
        public virtual unsafe string CutoutStrokeColorString {
            get {
                if (id_getCutoutStrokeColorString == IntPtr.Zero)
                    id_getCutoutStrokeColorString = JNIEnv.GetMethodID (class_ref, "getCutoutStrokeColorString", "()Ljava/lang/String;");
            
                IntPtr native_value;
                if (((object) this).GetType () == ThresholdType)
                    native_value = JNIEnv.CallObjectMethod (Handle, id_getCutoutStrokeColorString);
                else
                    native_value = JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCutoutStrokeColorString", "()Ljava/lang/String;"));
                // Copies the returned Java string and releases its reference in one step.
                return JNIEnv.GetString (native_value, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register ("setCutoutStrokeColorString", "(Ljava/lang/String;)V", "GetSetCutoutStrokeColorString_Ljava_lang_String_Handler")]
            set {
                if (id_setCutoutStrokeColorString_Ljava_lang_String_ == IntPtr.Zero)
                    id_setCutoutStrokeColorString_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCutoutStrokeColorString", "(Ljava/lang/String;)V");
                // Converts the .NET value to a Java string that this setter owns until the finally
                // deletes it.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    JValue *__args = stackalloc JValue [1];
                    __args [0] = new JValue (native_value);
                    if (((object) this).GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setCutoutStrokeColorString_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCutoutStrokeColorString", "(Ljava/lang/String;)V"), __args);
                } finally {
                    // Deletes the temporary string reference once setCutoutStrokeColorString has
                    // returned or thrown.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }
        
        /// <summary>
        /// Method ID caches for the Drawable accessors.
        /// </summary>
        static IntPtr id_getDrawable;
        static IntPtr id_setDrawable_Landroid_graphics_drawable_Drawable_;
        // Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='CutoutConfig']/method[@name='getDrawable' and count(parameter)=0]"
        [global::Android.Runtime.Register ("getDrawable", "()Landroid/graphics/drawable/Drawable;", "GetGetDrawableHandler")]
        public virtual unsafe global::Android.Graphics.Drawables.Drawable Drawable {
            get {
                if (id_getDrawable == IntPtr.Zero)
                    id_getDrawable = JNIEnv.GetMethodID (class_ref, "getDrawable", "()Landroid/graphics/drawable/Drawable;");
            
                IntPtr native_value;
                if (((object) this).GetType () == ThresholdType)
                    native_value = JNIEnv.CallObjectMethod (Handle, id_getDrawable);
                else
                    native_value = JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDrawable", "()Landroid/graphics/drawable/Drawable;"));
                // Wraps the returned drawable reference, taking ownership of it. A null result
                // gives null.
                return global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_value, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register ("setDrawable", "(Landroid/graphics/drawable/Drawable;)V", "GetSetDrawable_Landroid_graphics_drawable_Drawable_Handler")]
            set {
                if (id_setDrawable_Landroid_graphics_drawable_Drawable_ == IntPtr.Zero)
                    id_setDrawable_Landroid_graphics_drawable_Drawable_ = JNIEnv.GetMethodID (class_ref, "setDrawable", "(Landroid/graphics/drawable/Drawable;)V");
                try {
                    JValue *__args = stackalloc JValue [1];
                    // The JValue carries the drawable's own handle, so the Java side gets the same
                    // object the managed Drawable wraps, not a copy.
                    __args [0] = new JValue (value);
                    if (((object) this).GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setDrawable_Landroid_graphics_drawable_Drawable_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDrawable", "(Landroid/graphics/drawable/Drawable;)V"), __args);
                } finally {
                }
            }
        }
        
        /// <summary>
        /// Method ID caches for FeedbackStrokeColor.
        /// </summary>
        static IntPtr id_getFeedbackStrokeColor;
        static IntPtr id_setFeedbackStrokeColor_I;
        // Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='CutoutConfig']/method[@name='getFeedbackStrokeColor' and count(parameter)=0]"
        [global::Android.Runtime.Register ("getFeedbackStrokeColor", "()I", "GetGetFeedbackStrokeColorHandler")]
        public virtual unsafe int FeedbackStrokeColor {
            get {
                if (id_getFeedbackStrokeColor == IntPtr.Zero)
                    id_getFeedbackStrokeColor = JNIEnv.GetMethodID (class_ref, "getFeedbackStrokeColor", "()I");
            
                int __ret;
                // Returns the raw int from getFeedbackStrokeColor with the usual dispatch rule.
                if (((object) this).GetType () == ThresholdType)
                    __ret = JNIEnv.CallIntMethod (Handle, id_getFeedbackStrokeColor);
                else
                    __ret = JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFeedbackStrokeColor", "()I"));
                return __ret;
            }
            [global::Android.Runtime.Register ("setFeedbackStrokeColor", "(I)V", "GetSetFeedbackStrokeColor_IHandler")]
            set {
                if (id_setFeedbackStrokeColor_I == IntPtr.Zero)
                    id_setFeedbackStrokeColor_I = JNIEnv.GetMethodID (class_ref, "setFeedbackStrokeColor", "(I)V");
                try {
                    JValue *__args = stackalloc JValue [1];
                    // A value written in hex with the top bit set needs unchecked((int)0xFF00FF00)
                    // in C#, because that literal is larger than int.MaxValue.
                    __args [0] = new JValue (value);
                    if (((object) this).GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setFeedbackStrokeColor_I, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFeedbackStrokeColor", "(I)V"), __args);
                } finally {
                }
            }
        }
        
        /// <summary>
        /// Method ID caches for FeedbackStrokeColorString.
        /// </summary>
        static IntPtr id_getFeedbackStrokeColorString;
        static IntPtr id_setFeedbackStrokeColorString_Ljava_lang_String_;
        // Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='CutoutConfig']/method[@name='getFeedbackStrokeColorString' and count(parameter)=0]"
        [global::Android.Runtime.Register ("getFeedbackStrokeColorString", "()Ljava/lang/String;", "GetGetFeedbackStrokeColorStringHandler")]
        public virtual unsafe string FeedbackStrokeColorString {
            get {
                if (id_getFeedbackStrokeColorString == IntPtr.Zero)
                    id_getFeedbackStrokeColorString = JNIEnv.GetMethodID (class_ref, "getFeedbackStrokeColorString", "()Ljava/lang/String;");
            
                IntPtr native_value;
                if (((object) this).GetType () == ThresholdType)
                    native_value = JNIEnv.CallObjectMethod (Handle, id_getFeedbackStrokeColorString);
                else
                    native_value = JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFeedbackStrokeColorString", "()Ljava/lang/String;"));
                // Copies getFeedbackStrokeColorString's result and releases the Java reference.
                return JNIEnv.GetString (native_value, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register ("setFeedbackStrokeColorString", "(Ljava/lang/String;)V", "GetSetFeedbackStrokeColorString_Ljava_lang_String_Handler")]
            set {
                if (id_setFeedbackStrokeColorString_Ljava_lang_String_ == IntPtr.Zero)
                    id_setFeedbackStrokeColorString_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setFeedbackStrokeColorString", "(Ljava/lang/String;)V");
                // Creates a Java string for the setter. It is freed in the finally block whatever
                // the outcome.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    JValue *__args = stackalloc JValue [1];
                    __args [0] = new JValue (native_value);
                    if (((object) this).GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setFeedbackStrokeColorString_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFeedbackStrokeColorString", "(Ljava/lang/String;)V"), __args);
                } finally {
                    // Releases the temporary Java string after setFeedbackStrokeColorString.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }
        
        /// <summary>
        /// Method ID caches for MaxHeightPercent.
        /// </summary>
        static IntPtr id_getMaxHeightPercent;
        static IntPtr id_setMaxHeightPercent_I;
        // Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='CutoutConfig']/method[@name='getMaxHeightPercent' and count(parameter)=0]"
        [global::Android.Runtime.Register ("getMaxHeightPercent", "()I", "GetGetMaxHeightPercentHandler")]
        public virtual unsafe int MaxHeightPercent {
            get {
                if (id_getMaxHeightPercent == IntPtr.Zero)
                    id_getMaxHeightPercent = JNIEnv.GetMethodID (class_ref, "getMaxHeightPercent", "()I");
            
                int __ret;
                if (((object) this).GetType () == ThresholdType)
                    __ret = JNIEnv.CallIntMethod (Handle, id_getMaxHeightPercent);
                else
                    __ret = JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMaxHeightPercent", "()I"));
                return __ret;
            }
            [global::Android.Runtime.Register ("setMaxHeightPercent", "(I)V", "GetSetMaxHeightPercent_IHandler")]
            set {
                if (id_setMaxHeightPercent_I == IntPtr.Zero)
                    id_setMaxHeightPercent_I = JNIEnv.GetMethodID (class_ref, "setMaxHeightPercent", "(I)V");
                try {
                    JValue *__args = stackalloc JValue [1];
                    // Sends the percent as an int with no clamping, so 150 or -1 reach Java
                    // unchanged.
                    __args [0] = new JValue (value);
                    if (((object) this).GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setMaxHeightPercent_I, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMaxHeightPercent", "(I)V"), __args);
                } finally {
                }
            }
        }
        
        /// <summary>
        /// Method ID caches for MaxWidthPercent.
        /// </summary>
        static IntPtr id_getMaxWidthPercent;
        static IntPtr id_setMaxWidthPercent_I;
        // Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='CutoutConfig']/method[@name='getMaxWidthPercent' and count(parameter)=0]"
        [global::Android.Runtime.Register ("getMaxWidthPercent", "()I", "GetGetMaxWidthPercentHandler")]
        public virtual unsafe int MaxWidthPercent {
            get {
                if (id_getMaxWidthPercent == IntPtr.Zero)
                    id_getMaxWidthPercent = JNIEnv.GetMethodID (class_ref, "getMaxWidthPercent", "()I");
            
                int __ret;
                if (((object) this).GetType () == ThresholdType)
                    __ret = JNIEnv.CallIntMethod (Handle, id_getMaxWidthPercent);
                else
                    __ret = JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMaxWidthPercent", "()I"));
                return __ret;
            }
            [global::Android.Runtime.Register ("setMaxWidthPercent", "(I)V", "GetSetMaxWidthPercent_IHandler")]
            set {
                if (id_setMaxWidthPercent_I == IntPtr.Zero)
                    id_setMaxWidthPercent_I = JNIEnv.GetMethodID (class_ref, "setMaxWidthPercent", "(I)V");
                try {
                    JValue *__args = stackalloc JValue [1];
                    // Sends the percent as an int with no clamping on the managed side.
                    __args [0] = new JValue (value);
                    if (((object) this).GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setMaxWidthPercent_I, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMaxWidthPercent", "(I)V"), __args);
                } finally {
                }
            }
        }
        
        /// <summary>
        /// Method ID caches for OffsetX.
        /// </summary>
        static IntPtr id_getOffsetX;
        static IntPtr id_setOffsetX_I;
        // Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='CutoutConfig']/method[@name='getOffsetX' and count(parameter)=0]"
        [global::Android.Runtime.Register ("getOffsetX", "()I", "GetGetOffsetXHandler")]
        public virtual unsafe int OffsetX {
            get {
                if (id_getOffsetX == IntPtr.Zero)
                    id_getOffsetX = JNIEnv.GetMethodID (class_ref, "getOffsetX", "()I");
            
                int __ret;
                if (((object) this).GetType () == ThresholdType)
                    __ret = JNIEnv.CallIntMethod (Handle, id_getOffsetX);
                else
                    __ret = JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOffsetX", "()I"));
                return __ret;
            }
            [global::Android.Runtime.Register ("setOffsetX", "(I)V", "GetSetOffsetX_IHandler")]
            set {
                if (id_setOffsetX_I == IntPtr.Zero)
                    id_setOffsetX_I = JNIEnv.GetMethodID (class_ref, "setOffsetX", "(I)V");
                try {
                    JValue *__args = stackalloc JValue [1];
                    // Packs the X offset for setOffsetX.
                    __args [0] = new JValue (value);
                    if (((object) this).GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setOffsetX_I, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOffsetX", "(I)V"), __args);
                } finally {
                }
            }
        }
        
        /// <summary>
        /// Method ID caches for OffsetY.
        /// </summary>
        static IntPtr id_getOffsetY;
        static IntPtr id_setOffsetY_I;
        // Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='CutoutConfig']/method[@name='getOffsetY' and count(parameter)=0]"
        [global::Android.Runtime.Register ("getOffsetY", "()I", "GetGetOffsetYHandler")]
        public virtual unsafe int OffsetY {
            get {
                if (id_getOffsetY == IntPtr.Zero)
                    id_getOffsetY = JNIEnv.GetMethodID (class_ref, "getOffsetY", "()I");
            
                int __ret;
                if (((object) this).GetType () == ThresholdType)
                    __ret = JNIEnv.CallIntMethod (Handle, id_getOffsetY);
                else
                    __ret = JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOffsetY", "()I"));
                return __ret;
            }
            [global::Android.Runtime.Register ("setOffsetY", "(I)V", "GetSetOffsetY_IHandler")]
            set {
                if (id_setOffsetY_I == IntPtr.Zero)
                    id_setOffsetY_I = JNIEnv.GetMethodID (class_ref, "setOffsetY", "(I)V");
                try {
                    JValue *__args = stackalloc JValue [1];
                    // Packs the Y offset for setOffsetY.
                    __args [0] = new JValue (value);
                    if (((object) this).GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setOffsetY_I, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOffsetY", "(I)V"), __args);
                } finally {
                }
            }
        }
        
        /// <summary>
        /// Method ID caches for OuterColor.
        /// </summary>
        static IntPtr id_getOuterColor;
        static IntPtr id_setOuterColor_I;
        // Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='CutoutConfig']/method[@name='getOuterColor' and count(parameter)=0]"
        [global::Android.Runtime.Register ("getOuterColor", "()I", "GetGetOuterColorHandler")]
        public virtual unsafe int OuterColor {
            get {
                if (id_getOuterColor == IntPtr.Zero)
                    id_getOuterColor = JNIEnv.GetMethodID (class_ref, "getOuterColor", "()I");
            
                int __ret;
                if (((object) this).GetType () == ThresholdType)
                    __ret = JNIEnv.CallIntMethod (Handle, id_getOuterColor);
                else
                    __ret = JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOuterColor", "()I"));
                return __ret;
            }
            [global::Android.Runtime.Register ("setOuterColor", "(I)V", "GetSetOuterColor_IHandler")]
            set {
                if (id_setOuterColor_I == IntPtr.Zero)
                    id_setOuterColor_I = JNIEnv.GetMethodID (class_ref, "setOuterColor", "(I)V");
                try {
                    JValue *__args = stackalloc JValue [1];
                    // Packs the int color for setOuterColor, bit pattern unchanged.
                    __args [0] = new JValue (value);
                    if (((object) this).GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setOuterColor_I, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOuterColor", "(I)V"), __args);
                } finally {
                }
            }
        }
        
        /// <summary>
        /// Method ID caches for Ratio, the one float-valued property.
        /// </summary>
        static IntPtr id_getRatio;
        static IntPtr id_setRatio_F;
        // Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='CutoutConfig']/method[@name='getRatio' and count(parameter)=0]"
        [global::Android.Runtime.Register ("getRatio", "()F", "GetGetRatioHandler")]
        public virtual unsafe float Ratio {
            get {
                if (id_getRatio == IntPtr.Zero)
                    id_getRatio = JNIEnv.GetMethodID (class_ref, "getRatio", "()F");
            
                float __ret;
                // CallFloatMethod is needed here because getRatio's signature ends in F; an int
                // call would read the wrong return type.
                if (((object) this).GetType () == ThresholdType)
                    __ret = JNIEnv.CallFloatMethod (Handle, id_getRatio);
                else
                    __ret = JNIEnv.CallNonvirtualFloatMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRatio", "()F"));
                return __ret;
            }
            [global::Android.Runtime.Register ("setRatio", "(F)V", "GetSetRatio_FHandler")]
            set {
                if (id_setRatio_F == IntPtr.Zero)
                    id_setRatio_F = JNIEnv.GetMethodID (class_ref, "setRatio", "(F)V");
                try {
                    JValue *__args = stackalloc JValue [1];
                    // The JValue float constructor stores the value in the float slot that
                    // setRatio(F)V reads, e.g. Ratio = 1.5f sends 1.5.
                    __args [0] = new JValue (value);
                    if (((object) this).GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setRatio_F, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRatio", "(F)V"), __args);
                } finally {
                }
            }
        }
        
        /// <summary>
        /// Method ID caches for StrokeColor.
        /// </summary>
        static IntPtr id_getStrokeColor;
        static IntPtr id_setStrokeColor_I;
        // Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='CutoutConfig']/method[@name='getStrokeColor' and count(parameter)=0]"
        [global::Android.Runtime.Register ("getStrokeColor", "()I", "GetGetStrokeColorHandler")]
        public virtual unsafe int StrokeColor {
            get {
                if (id_getStrokeColor == IntPtr.Zero)
                    id_getStrokeColor = JNIEnv.GetMethodID (class_ref, "getStrokeColor", "()I");
            
                int __ret;
                if (((object) this).GetType () == ThresholdType)
                    __ret = JNIEnv.CallIntMethod (Handle, id_getStrokeColor);
                else
                    __ret = JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStrokeColor", "()I"));
                return __ret;
            }
            [global::Android.Runtime.Register ("setStrokeColor", "(I)V", "GetSetStrokeColor_IHandler")]
            set {
                if (id_setStrokeColor_I == IntPtr.Zero)
                    id_setStrokeColor_I = JNIEnv.GetMethodID (class_ref, "setStrokeColor", "(I)V");
                try {
                    JValue *__args = stackalloc JValue [1];
                    // Packs the int color for setStrokeColor.
                    __args [0] = new JValue (value);
                    if (((object) this).GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setStrokeColor_I, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setStrokeColor", "(I)V"), __args);
                } finally {
                }
            }
        }
        
        /// <summary>
        /// Method ID caches for StrokeWidthInDp.
        /// </summary>
        static IntPtr id_getStrokeWidthInDp;
        static IntPtr id_setStrokeWidthInDp_I;
        // Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='CutoutConfig']/method[@name='getStrokeWidthInDp' and count(parameter)=0]"
        [global::Android.Runtime.Register ("getStrokeWidthInDp", "()I", "GetGetStrokeWidthInDpHandler")]
        public virtual unsafe int StrokeWidthInDp {
            get {
                if (id_getStrokeWidthInDp == IntPtr.Zero)
                    id_getStrokeWidthInDp = JNIEnv.GetMethodID (class_ref, "getStrokeWidthInDp", "()I");
            
                int __ret;
                if (((object) this).GetType () == ThresholdType)
                    __ret = JNIEnv.CallIntMethod (Handle, id_getStrokeWidthInDp);
                else
                    __ret = JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStrokeWidthInDp", "()I"));
                return __ret;
            }
            [global::Android.Runtime.Register ("setStrokeWidthInDp", "(I)V", "GetSetStrokeWidthInDp_IHandler")]
            set {
                if (id_setStrokeWidthInDp_I == IntPtr.Zero)
                    id_setStrokeWidthInDp_I = JNIEnv.GetMethodID (class_ref, "setStrokeWidthInDp", "(I)V");
                try {
                    JValue *__args = stackalloc JValue [1];
                    // Packs the width for setStrokeWidthInDp, forwarding zero and negative values
                    // as given.
                    __args [0] = new JValue (value);
                    if (((object) this).GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setStrokeWidthInDp_I, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setStrokeWidthInDp", "(I)V"), __args);
                } finally {
                }
            }
        }
        
        /// <summary>
        /// Method ID caches for the Style accessors, whose value is the nested CutoutStyle enum.
        /// </summary>
        static IntPtr id_getStyle;
        static IntPtr id_setStyle_Lio_pelmerel_view_CutoutConfig_CutoutStyle_;
        // Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='CutoutConfig']/method[@name='getStyle' and count(parameter)=0]"
        [global::Android.Runtime.Register ("getStyle", "()Lio/pelmerel/view/CutoutConfig$CutoutStyle;", "GetGetStyleHandler")]
        public virtual unsafe global::IO.Pelmerel.View.CutoutConfig.CutoutStyle Style {
            get {
                if (id_getStyle == IntPtr.Zero)
                    id_getStyle = JNIEnv.GetMethodID (class_ref, "getStyle", "()Lio/pelmerel/view/CutoutConfig$CutoutStyle;");
            
                IntPtr native_value;
                if (((object) this).GetType () == ThresholdType)
                    native_value = JNIEnv.CallObjectMethod (Handle, id_getStyle);
                else
                    native_value = JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStyle", "()Lio/pelmerel/view/CutoutConfig$CutoutStyle;"));
                // Wraps the returned enum constant and takes ownership of its local reference. A
                // null result gives null.
                return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.CutoutConfig.CutoutStyle> (native_value, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register ("setStyle", "(Lio/pelmerel/view/CutoutConfig$CutoutStyle;)V", "GetSetStyle_Lio_pelmerel_view_CutoutConfig_CutoutStyle_Handler")]
            set {
                if (id_setStyle_Lio_pelmerel_view_CutoutConfig_CutoutStyle_ == IntPtr.Zero)
                    id_setStyle_Lio_pelmerel_view_CutoutConfig_CutoutStyle_ = JNIEnv.GetMethodID (class_ref, "setStyle", "(Lio/pelmerel/view/CutoutConfig$CutoutStyle;)V");
                try {
                    JValue *__args = stackalloc JValue [1];
                    // Passes the enum constant's handle, e.g. Style = CutoutStyle.Rect hands Java
                    // its RECT constant.
                    __args [0] = new JValue (value);
                    if (((object) this).GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setStyle_Lio_pelmerel_view_CutoutConfig_CutoutStyle_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setStyle", "(Lio/pelmerel/view/CutoutConfig$CutoutStyle;)V"), __args);
                } finally {
                }
            }
        }
        
        /// <summary>
        /// Method ID caches for Width.
        /// </summary>
        static IntPtr id_getWidth;
        static IntPtr id_setWidth_I;
        // Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='CutoutConfig']/method[@name='getWidth' and count(parameter)=0]"
        [global::Android.Runtime.Register ("getWidth", "()I", "GetGetWidthHandler")]
        public virtual unsafe int Width {
            get {
                if (id_getWidth == IntPtr.Zero)
                    id_getWidth = JNIEnv.GetMethodID (class_ref, "getWidth", "()I");
            
                int __ret;
                // Returns the int from getWidth using the shared dispatch rule.
                if (((object) this).GetType () == ThresholdType)
                    __ret = JNIEnv.CallIntMethod (Handle, id_getWidth);
                else
                    __ret = JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getWidth", "()I"));
                return __ret;
            }
            [global::Android.Runtime.Register ("setWidth", "(I)V", "GetSetWidth_IHandler")]
            set {
                if (id_setWidth_I == IntPtr.Zero)
                    id_setWidth_I = JNIEnv.GetMethodID (class_ref, "setWidth", "(I)V");
                try {
                    JValue *__args = stackalloc JValue [1];
                    // Packs the width for setWidth.
                    __args [0] = new JValue (value);
                    if (((object) this).GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setWidth_I, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setWidth", "(I)V"), __args);
                } finally {
                }
            }
        }

        /// <summary>
        /// Binds the nested Java enum CutoutConfig$CutoutStyle. The runtime creates its instances
        /// only from existing Java constants, and DoNotGenerateAcw keeps it from getting its own
        /// Java wrapper class.
        /// </summary>
        [global::Android.Runtime.Register ("io/pelmerel/view/CutoutConfig$CutoutStyle", DoNotGenerateAcw=true)]
        public sealed class CutoutStyle : Java.Lang.Enum {
    
            /// <summary>
            /// Cached static field ID for the IMAGE constant.
            /// </summary>
            static IntPtr IMAGE_jfieldId;
    
            [Register ("IMAGE")]
            public static global::IO.Pelmerel.View.CutoutConfig.CutoutStyle Image {
                get {
                    if (IMAGE_jfieldId == IntPtr.Zero)
                        IMAGE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "IMAGE", "Lio/pelmerel/view/CutoutConfig$CutoutStyle;");
                    // Each read fetches the static field from Java again and wraps the new local
                    // reference. Compare constants with Equals, which asks Java, rather than
                    // relying on managed reference identity.
                    return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.CutoutConfig.CutoutStyle> (JNIEnv.GetStaticObjectField (class_ref, IMAGE_jfieldId), JniHandleOwnership.TransferLocalRef);
                }
            }
    
            /// <summary>
            /// Cached static field ID for the RECT constant.
            /// </summary>
            static IntPtr RECT_jfieldId;
    
            [Register ("RECT")]
            public static global::IO.Pelmerel.View.CutoutConfig.CutoutStyle Rect {
                get {
                    if (RECT_jfieldId == IntPtr.Zero)
                        RECT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RECT", "Lio/pelmerel/view/CutoutConfig$CutoutStyle;");
                    // Reads the RECT static field and wraps the returned reference, taking
                    // ownership of it.
                    return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.CutoutConfig.CutoutStyle> (JNIEnv.GetStaticObjectField (class_ref, RECT_jfieldId), JniHandleOwnership.TransferLocalRef);
                }
            }
    
            /// <summary>
            /// Global class handle for CutoutStyle, kept separate from the outer class's handle of
            /// the same name.
            /// </summary>
            internal static IntPtr java_class_handle;
            internal static IntPtr class_ref {
                get {
                    // Looks up the nested class by its binary name with $, caching the handle on
                    // the first call.
                    return JNIEnv.FindClass ("io/pelmerel/view/CutoutConfig$CutoutStyle", ref java_class_handle);
                }
            }
    
            /// <summary>
            /// Non-virtual calls use the enum's own class. Since the type is sealed, GetType()
            /// always matches ThresholdType for it.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }
    
            protected override global::System.Type ThresholdType {
                get { return typeof (CutoutStyle); }
            }
    
            /// <summary>
            /// Internal, so only the runtime creates wrappers here, always around an existing Java
            /// constant handle.
            /// </summary>
            internal CutoutStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

            /// <summary>
            /// Cached static method ID for the Java enum's fromString.
            /// </summary>
            static IntPtr id_fromString_Ljava_lang_String_;
            /// <summary>
            /// This method is static, so it has no callback connector and cannot be overridden from
            /// managed code.
            /// </summary>
            [Register ("fromString", "(Ljava/lang/String;)Lio/pelmerel/view/CutoutConfig$CutoutStyle;", "")]
            public static unsafe global::IO.Pelmerel.View.CutoutConfig.CutoutStyle FromString (string cutoutStyle)
            {
                if (id_fromString_Ljava_lang_String_ == IntPtr.Zero)
                    id_fromString_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "fromString", "(Ljava/lang/String;)Lio/pelmerel/view/CutoutConfig$CutoutStyle;");
                // Converts the argument to a Java string; null becomes a null reference.
                IntPtr native_cutoutStyle = JNIEnv.NewString (cutoutStyle);
                // Calls the static Java method and wraps its result. A null return becomes null.
                global::IO.Pelmerel.View.CutoutConfig.CutoutStyle __ret = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.CutoutConfig.CutoutStyle> (JNIEnv.CallStaticObjectMethod  (class_ref, id_fromString_Ljava_lang_String_, new JValue (native_cutoutStyle)), JniHandleOwnership.TransferLocalRef);
                // Frees the temporary argument string after the Java call has returned.
                JNIEnv.DeleteLocalRef (native_cutoutStyle);
                return __ret;
            }

            /// <summary>
            /// Cached ID of valueOf, which the Java language provides for every enum.
            /// </summary>
            static IntPtr id_valueOf_Ljava_lang_String_;
            /// <summary>
            /// Java's valueOf matches the exact constant name, so "RECT" gives Rect, while "rect"
            /// makes Java throw IllegalArgumentException.
            /// </summary>
            [Register ("valueOf", "(Ljava/lang/String;)Lio/pelmerel/view/CutoutConfig$CutoutStyle;", "")]
            public static unsafe global::IO.Pelmerel.View.CutoutConfig.CutoutStyle ValueOf (string name)
            {
                if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
                    id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lio/pelmerel/view/CutoutConfig$CutoutStyle;");
                // Creates the Java string holding the name to look up.
                IntPtr native_name = JNIEnv.NewString (name);
                global::IO.Pelmerel.View.CutoutConfig.CutoutStyle __ret = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.CutoutConfig.CutoutStyle> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_name)), JniHandleOwnership.TransferLocalRef);
                // Deletes the name string once valueOf has returned.
                JNIEnv.DeleteLocalRef (native_name);
                return __ret;
            }

            /// <summary>
            /// Cached ID of the values method that Java supplies for every enum.
            /// </summary>
            static IntPtr id_values;
            /// <summary>
            /// Returns the constants in the order the Java enum declares them, which need not match
            /// the order of the properties above.
            /// </summary>
            [Register ("values", "()[Lio/pelmerel/view/CutoutConfig$CutoutStyle;", "")]
            public static unsafe global::IO.Pelmerel.View.CutoutConfig.CutoutStyle[] Values ()
            {
                if (id_values == IntPtr.Zero)
                    id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lio/pelmerel/view/CutoutConfig$CutoutStyle;");
                // GetArray takes ownership of the returned array reference and builds a managed
                // array with one CutoutStyle wrapper per element.
                return (global::IO.Pelmerel.View.CutoutConfig.CutoutStyle[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::IO.Pelmerel.View.CutoutConfig.CutoutStyle));
            }
        }
        /// <summary>
        /// Binds the nested Java enum CutoutConfig$CutoutAlignment, following the same rules as
        /// CutoutStyle. It is the type read and written by CutoutConfig.Alignment.
        /// </summary>
        [global::Android.Runtime.Register ("io/pelmerel/view/CutoutConfig$CutoutAlignment", DoNotGenerateAcw=true)]
        public sealed class CutoutAlignment : Java.Lang.Enum {
    
            /// <summary>
            /// Cached static field ID for the BOTTOM constant.
            /// </summary>
            static IntPtr BOTTOM_jfieldId;
    
            [Register ("BOTTOM")]
            public static global::IO.Pelmerel.View.CutoutConfig.CutoutAlignment Bottom {
                get {
                    if (BOTTOM_jfieldId == IntPtr.Zero)
                        BOTTOM_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BOTTOM", "Lio/pelmerel/view/CutoutConfig$CutoutAlignment;");
                    // Reads BOTTOM from Java on each access and wraps the returned reference.
                    return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.CutoutConfig.CutoutAlignment> (JNIEnv.GetStaticObjectField (class_ref, BOTTOM_jfieldId), JniHandleOwnership.TransferLocalRef);
                }
            }
    
            /// <summary>
            /// Cached static field ID for the BOTTOM_HALF constant. The field name is matched
            /// exactly, underscore included.
            /// </summary>
            static IntPtr BOTTOM_HALF_jfieldId;
    
            [Register ("BOTTOM_HALF")]
            public static global::IO.Pelmerel.View.CutoutConfig.CutoutAlignment BottomHalf {
                get {
                    if (BOTTOM_HALF_jfieldId == IntPtr.Zero)
                        BOTTOM_HALF_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BOTTOM_HALF", "Lio/pelmerel/view/CutoutConfig$CutoutAlignment;");
                    // Reads BOTTOM_HALF and wraps it, taking ownership of the local reference.
                    return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.CutoutConfig.CutoutAlignment> (JNIEnv.GetStaticObjectField (class_ref, BOTTOM_HALF_jfieldId), JniHandleOwnership.TransferLocalRef);
                }
            }
    
            /// <summary>
            /// Cached static field ID for the CENTER constant.
            /// </summary>
            static IntPtr CENTER_jfieldId;
    
            [Register ("CENTER")]
            public static global::IO.Pelmerel.View.CutoutConfig.CutoutAlignment Center {
                get {
                    if (CENTER_jfieldId == IntPtr.Zero)
                        CENTER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CENTER", "Lio/pelmerel/view/CutoutConfig$CutoutAlignment;");
                    // Reads CENTER and wraps the returned reference.
                    return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.CutoutConfig.CutoutAlignment> (JNIEnv.GetStaticObjectField (class_ref, CENTER_jfieldId), JniHandleOwnership.TransferLocalRef);
                }
            }
    
            /// <summary>
            /// Cached static field ID for the TOP constant.
            /// </summary>
            static IntPtr TOP_jfieldId;
    
            [Register ("TOP")]
            public static global::IO.Pelmerel.View.CutoutConfig.CutoutAlignment Top {
                get {
                    if (TOP_jfieldId == IntPtr.Zero)
                        TOP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TOP", "Lio/pelmerel/view/CutoutConfig$CutoutAlignment;");
                    // Reads TOP and wraps the returned reference.
                    return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.CutoutConfig.CutoutAlignment> (JNIEnv.GetStaticObjectField (class_ref, TOP_jfieldId), JniHandleOwnership.TransferLocalRef);
                }
            }
    
            /// <summary>
            /// Cached static field ID for the TOP_HALF constant.
            /// </summary>
            static IntPtr TOP_HALF_jfieldId;
    
            [Register ("TOP_HALF")]
            public static global::IO.Pelmerel.View.CutoutConfig.CutoutAlignment TopHalf {
                get {
                    if (TOP_HALF_jfieldId == IntPtr.Zero)
                        TOP_HALF_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TOP_HALF", "Lio/pelmerel/view/CutoutConfig$CutoutAlignment;");
                    // Reads TOP_HALF and wraps the returned reference.
                    return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.CutoutConfig.CutoutAlignment> (JNIEnv.GetStaticObjectField (class_ref, TOP_HALF_jfieldId), JniHandleOwnership.TransferLocalRef);
                }
            }
    
            /// <summary>
            /// Global class handle for CutoutAlignment, separate from the outer class's handle.
            /// </summary>
            internal static IntPtr java_class_handle;
            internal static IntPtr class_ref {
                get {
                    // Looks up CutoutConfig$CutoutAlignment once; every field and method lookup in
                    // this enum goes through it.
                    return JNIEnv.FindClass ("io/pelmerel/view/CutoutConfig$CutoutAlignment", ref java_class_handle);
                }
            }
    
            /// <summary>
            /// The enum's own class is used for non-virtual calls, matching ThresholdType below.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }
    
            protected override global::System.Type ThresholdType {
                get { return typeof (CutoutAlignment); }
            }
    
            /// <summary>
            /// Internal wrapper constructor, used only when the runtime wraps an existing Java enum
            /// constant.
            /// </summary>
            internal CutoutAlignment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

            /// <summary>
            /// Cached static method ID for CutoutAlignment.fromString.
            /// </summary>
            static IntPtr id_fromString_Ljava_lang_String_;
            /// <summary>
            /// Forwards the string to the Java enum's static fromString and wraps what it returns.
            /// How strings map to constants is decided entirely in Java.
            /// </summary>
            [Register ("fromString", "(Ljava/lang/String;)Lio/pelmerel/view/CutoutConfig$CutoutAlignment;", "")]
            public static unsafe global::IO.Pelmerel.View.CutoutConfig.CutoutAlignment FromString (string alignment)
            {
                if (id_fromString_Ljava_lang_String_ == IntPtr.Zero)
                    id_fromString_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "fromString", "(Ljava/lang/String;)Lio/pelmerel/view/CutoutConfig$CutoutAlignment;");
                // Creates the Java argument string; a null argument is passed as a null reference.
                IntPtr native_alignment = JNIEnv.NewString (alignment);
                // Wraps the returned constant, taking ownership of the reference.
                global::IO.Pelmerel.View.CutoutConfig.CutoutAlignment __ret = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.CutoutConfig.CutoutAlignment> (JNIEnv.CallStaticObjectMethod  (class_ref, id_fromString_Ljava_lang_String_, new JValue (native_alignment)), JniHandleOwnership.TransferLocalRef);
                // Deletes the argument string after the call.
                JNIEnv.DeleteLocalRef (native_alignment);
                return __ret;
            }

            /// <summary>
            /// Cached ID of the Java enum's built-in valueOf.
            /// </summary>
            static IntPtr id_valueOf_Ljava_lang_String_;
            /// <summary>
            /// Looks up a constant by its exact Java name, e.g. "TOP_HALF" gives TopHalf; an
            /// unknown name makes Java throw.
            /// </summary>
            [Register ("valueOf", "(Ljava/lang/String;)Lio/pelmerel/view/CutoutConfig$CutoutAlignment;", "")]
            public static unsafe global::IO.Pelmerel.View.CutoutConfig.CutoutAlignment ValueOf (string name)
            {
                if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
                    id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lio/pelmerel/view/CutoutConfig$CutoutAlignment;");
                // Creates the Java string holding the name to look up.
                IntPtr native_name = JNIEnv.NewString (name);
                global::IO.Pelmerel.View.CutoutConfig.CutoutAlignment __ret = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.CutoutConfig.CutoutAlignment> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_name)), JniHandleOwnership.TransferLocalRef);
                // Deletes the name string once valueOf has returned.
                JNIEnv.DeleteLocalRef (native_name);
                return __ret;
            }

            /// <summary>
            /// Cached ID of the enum's values method.
            /// </summary>
            static IntPtr id_values;
            /// <summary>
            /// Returns the alignment constants in the order the Java enum declares them.
            /// </summary>
            [Register ("values", "()[Lio/pelmerel/view/CutoutConfig$CutoutAlignment;", "")]
            public static unsafe global::IO.Pelmerel.View.CutoutConfig.CutoutAlignment[] Values ()
            {
                if (id_values == IntPtr.Zero)
                    id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lio/pelmerel/view/CutoutConfig$CutoutAlignment;");
                // Converts the returned Java array into a managed CutoutAlignment array and
                // releases the array reference.
                return (global::IO.Pelmerel.View.CutoutConfig.CutoutAlignment[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::IO.Pelmerel.View.CutoutConfig.CutoutAlignment));
            }
        }
    }
}
