/*
 * Lets managed code read and set a Java camera view configuration's flash and cutout settings, and
 * wraps the matching Java enum classes. Each public instance method looks up its JNI method ID
 * once, packs any argument into a stack-allocated JValue array, and calls Java either virtually or
 * nonvirtually depending on the runtime type. The static n_ methods go the other way: Java passes
 * raw handles, they wrap them without taking ownership, and they forward to the virtual managed
 * method so managed overrides run. The nested enum wrappers read their constants as static Java
 * fields and reach fromInt, fromString, valueOf and values through static JNI calls.
 */
using System;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerel.Camera
{
    public partial class PelmerelViewConfig : global::Java.Lang.Object {
        /// <summary>
        /// Binds this method to the Java method getFlashAlignment with the given JNI signature, and
        /// names the handler that supplies the callback delegate for managed overrides. The
        /// signature string has to match the Java declaration character for character, or the
        /// method ID lookup below cannot find the method.
        /// </summary>
        [global::Android.Runtime.Register("getFlashAlignment", "()Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$FlashAlignment;", "GetGetFlashAlignmentHandler")]
        public virtual unsafe global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.FlashAlignment GetFlashAlignment ()
        {
            // Holds the method name and signature together in one string; nothing in this method
            // reads it.
            const string __id = "getFlashAlignment.()Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$FlashAlignment;";
            // The method ID is cached in a static field, with IntPtr.Zero meaning it has not been
            // looked up yet. The lookup is made against class_ref, the base Java class, so the
            // cached ID always refers to PelmerelViewConfig's own declaration and stays valid for
            // every instance.
            if (id_getFlashAlignment == System.IntPtr.Zero)
                id_getFlashAlignment = JNIEnv.GetMethodID (class_ref, "getFlashAlignment", "()Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$FlashAlignment;");

            // When this object is exactly PelmerelViewConfig, a normal virtual JNI call runs the
            // Java method. For a managed subclass, the call is made nonvirtual against
            // ThresholdClass. Otherwise, a subclass override that calls base would be sent back by
            // Java to the managed override and recurse without end.
            if (GetType () == ThresholdType)
                return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.FlashAlignment>(JNIEnv.CallObjectMethod  (Handle, id_getFlashAlignment), JniHandleOwnership.TransferLocalRef);
            else
                return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.FlashAlignment>(JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFlashAlignment", "()Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$FlashAlignment;")), JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Entry point Java calls when getFlashAlignment reaches a managed subclass. native__this
		/// is a reference borrowed from the JNI call frame, so it is wrapped with DoNotTransfer and
		/// left for JNI to release. The managed result is turned into a fresh local reference,
		/// which Java takes as the return value.
		/// </summary>
		static IntPtr n_GetFlashAlignment (IntPtr jnienv, IntPtr native__this)
		{
			// Gives back the managed object that already stands for this Java instance, so a
			// managed override of GetFlashAlignment is reached through the virtual call below.
			global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetFlashAlignment ());
		}
#pragma warning restore 0169

        /// <summary>
        /// The handler named here is GetGetFlashModeHandler below. It supplies the delegate Java
        /// invokes when a managed subclass overrides GetFlashMode.
        /// </summary>
        [global::Android.Runtime.Register("getFlashMode", "()Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$FlashMode;", "GetGetFlashModeHandler")]
        public virtual unsafe global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.FlashMode GetFlashMode ()
        {
            // Same method name and signature as in the Register attribute, kept as one string and
            // not read again in this method.
            const string __id = "getFlashMode.()Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$FlashMode;";
            if (id_getFlashMode == System.IntPtr.Zero)
                id_getFlashMode = JNIEnv.GetMethodID (class_ref, "getFlashMode", "()Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$FlashMode;");

            // In the nonvirtual branch the method ID is fetched again from ThresholdClass on every
            // call and is not cached, so subclass calls pay one extra lookup each time.
            if (GetType () == ThresholdType)
                return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.FlashMode>(JNIEnv.CallObjectMethod  (Handle, id_getFlashMode), JniHandleOwnership.TransferLocalRef);
            else
                return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.FlashMode>(JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFlashMode", "()Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$FlashMode;")), JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Builds the callback delegate on first use and keeps it in a static field. Later
		/// registrations then reuse the same instance, and the static reference keeps the delegate
		/// reachable while native code holds a pointer to it.
		/// </summary>
		static Delegate GetGetFlashModeHandler ()
		{
			// The cast to Func<IntPtr, IntPtr, IntPtr> fixes the native shape: the JNIEnv pointer,
			// the Java this reference, and a returned object reference.
			if (cb_getFlashMode == null)
				cb_getFlashMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFlashMode);
			return cb_getFlashMode;
		}

		/// <summary>
		/// Reverse path for getFlashMode. The Java instance is wrapped without taking ownership,
		/// the virtual managed getter is called, and its result is handed back as a new local
		/// reference.
		/// </summary>
		static IntPtr n_GetFlashMode (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle makes a new local reference for the returned enum object. The
			// managed wrapper keeps its own reference, so returning it directly would share one
			// handle between the two sides.
			return JNIEnv.ToLocalJniHandle (__this.GetFlashMode ());
		}
#pragma warning restore 0169
        /// <summary>
        /// Setter binding for setCutoutAlignment. The handler name points to the delegate factory
        /// below, which Java uses when a managed subclass overrides this setter.
        /// </summary>
        [global::Android.Runtime.Register("setCutoutAlignment", "(Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$CutoutAlignment;)V", "GetSetCutoutAlignment_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_CutoutAlignment_Handler")]
        public virtual unsafe void SetCutoutAlignment (global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.CutoutAlignment cutoutAlignment)
        {
            const string __id = "setCutoutAlignment.(Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$CutoutAlignment;)V";
            // Cached on first call, like the getters' IDs. The field name carries the full JNI
            // signature so that overloads with other parameter types would get separate cache
            // fields.
            if (id_setCutoutAlignment_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_CutoutAlignment_ == System.IntPtr.Zero)
                id_setCutoutAlignment_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_CutoutAlignment_ = JNIEnv.GetMethodID (class_ref, "setCutoutAlignment", "(Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$CutoutAlignment;)V");
            // One slot is enough for the single argument. stackalloc puts it on the stack, so no
            // heap allocation is made, and it is released when the method returns.
            JValue* __args = stackalloc JValue [1];
            // JValue stores the enum wrapper's Java handle. Java receives the same enum constant
            // object, not a copy.
            __args [0] = new JValue (cutoutAlignment);
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod  (Handle, id_setCutoutAlignment_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_CutoutAlignment_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCutoutAlignment", "(Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$CutoutAlignment;)V"), __args);
        }

#pragma warning disable 0169
		/// <summary>
		/// Creates and caches the callback delegate for setCutoutAlignment. The Action type has
		/// three IntPtr parameters: the JNIEnv pointer, the Java this reference, and the argument
		/// reference, with no return value.
		/// </summary>
		static Delegate GetSetCutoutAlignment_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_CutoutAlignment_Handler ()
		{
			if (cb_setCutoutAlignment_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_CutoutAlignment_ == null)
				cb_setCutoutAlignment_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_CutoutAlignment_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCutoutAlignment_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_CutoutAlignment_);
			return cb_setCutoutAlignment_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_CutoutAlignment_;
		}

		/// <summary>
		/// Called from Java with raw handles. Both the receiver and the argument are references the
		/// JNI frame owns, so each is wrapped with DoNotTransfer before the virtual managed setter
		/// is called.
		/// </summary>
		static void n_SetCutoutAlignment_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_CutoutAlignment_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cutoutAlignment)
		{
			global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the incoming enum reference into its managed CutoutAlignment wrapper so the
			// managed override receives a typed value.
			global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.CutoutAlignment p0 = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.CutoutAlignment> (native_cutoutAlignment, JniHandleOwnership.DoNotTransfer);
			__this.SetCutoutAlignment (p0);
		}
#pragma warning restore 0169
        /// <summary>
        /// Setter binding for setCutoutStyle. It follows the same pattern as setCutoutAlignment,
        /// with the CutoutStyle wrapper as its only argument.
        /// </summary>
        [global::Android.Runtime.Register("setCutoutStyle", "(Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$CutoutStyle;)V", "GetSetCutoutStyle_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_CutoutStyle_Handler")]
        public virtual unsafe void SetCutoutStyle (global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.CutoutStyle cutoutStyle)
        {
            const string __id = "setCutoutStyle.(Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$CutoutStyle;)V";
            if (id_setCutoutStyle_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_CutoutStyle_ == System.IntPtr.Zero)
                id_setCutoutStyle_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_CutoutStyle_ = JNIEnv.GetMethodID (class_ref, "setCutoutStyle", "(Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$CutoutStyle;)V");
            // The single argument slot is built before the type check, so the same array serves
            // both the virtual and the nonvirtual call.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (cutoutStyle);
            // The nonvirtual call matters for managed subclasses that override SetCutoutStyle and
            // call the base method. Without it, Java would dispatch straight back into the
            // override.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod  (Handle, id_setCutoutStyle_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_CutoutStyle_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCutoutStyle", "(Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$CutoutStyle;)V"), __args);
        }

#pragma warning disable 0169
		/// <summary>
		/// Lazily builds the delegate Java uses to reach n_SetCutoutStyle_..., and returns the
		/// cached instance on every later call.
		/// </summary>
		static Delegate GetSetCutoutStyle_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_CutoutStyle_Handler ()
		{
			if (cb_setCutoutStyle_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_CutoutStyle_ == null)
				cb_setCutoutStyle_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_CutoutStyle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCutoutStyle_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_CutoutStyle_);
			return cb_setCutoutStyle_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_CutoutStyle_;
		}

		/// <summary>
		/// Entry point for Java calls to setCutoutStyle on a managed subclass. It wraps the
		/// borrowed receiver and argument references and forwards the call to the virtual managed
		/// setter.
		/// </summary>
		static void n_SetCutoutStyle_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_CutoutStyle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cutoutStyle)
		{
			global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.CutoutStyle p0 = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.CutoutStyle> (native_cutoutStyle, JniHandleOwnership.DoNotTransfer);
			__this.SetCutoutStyle (p0);
		}
#pragma warning restore 0169
        /// <summary>
        /// Setter binding for setFlashAlignment. Its argument type is the FlashAlignment wrapper,
        /// which matches the return type of GetFlashAlignment.
        /// </summary>
        [global::Android.Runtime.Register("setFlashAlignment", "(Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$FlashAlignment;)V", "GetSetFlashAlignment_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_FlashAlignment_Handler")]
        public virtual unsafe void SetFlashAlignment (global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.FlashAlignment flashAlignment)
        {
            const string __id = "setFlashAlignment.(Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$FlashAlignment;)V";
            if (id_setFlashAlignment_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_FlashAlignment_ == System.IntPtr.Zero)
                id_setFlashAlignment_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_FlashAlignment_ = JNIEnv.GetMethodID (class_ref, "setFlashAlignment", "(Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$FlashAlignment;)V");
            // Packs the FlashAlignment wrapper's Java handle as the single call argument.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (flashAlignment);
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod  (Handle, id_setFlashAlignment_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_FlashAlignment_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFlashAlignment", "(Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$FlashAlignment;)V"), __args);
        }

#pragma warning disable 0169
		/// <summary>
		/// Delegate factory for the setFlashAlignment callback. It is built once and cached in its
		/// static cb_ field.
		/// </summary>
		static Delegate GetSetFlashAlignment_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_FlashAlignment_Handler ()
		{
			if (cb_setFlashAlignment_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_FlashAlignment_ == null)
				cb_setFlashAlignment_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_FlashAlignment_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFlashAlignment_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_FlashAlignment_);
			return cb_setFlashAlignment_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_FlashAlignment_;
		}

		/// <summary>
		/// Forwards a Java-side setFlashAlignment call to the managed virtual method. Neither
		/// incoming reference is owned here, so neither is released.
		/// </summary>
		static void n_SetFlashAlignment_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_FlashAlignment_ (IntPtr jnienv, IntPtr native__this, IntPtr native_flashAlignment)
		{
			global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.FlashAlignment p0 = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.FlashAlignment> (native_flashAlignment, JniHandleOwnership.DoNotTransfer);
			__this.SetFlashAlignment (p0);
		}
#pragma warning restore 0169
        /// <summary>
        /// Setter binding for setFlashMode. Its argument is the FlashMode wrapper that GetFlashMode
        /// also returns.
        /// </summary>
        [global::Android.Runtime.Register("setFlashMode", "(Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$FlashMode;)V", "GetSetFlashMode_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_FlashMode_Handler")]
        public virtual unsafe void SetFlashMode (global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.FlashMode flashMode)
        {
            const string __id = "setFlashMode.(Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$FlashMode;)V";
            if (id_setFlashMode_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_FlashMode_ == System.IntPtr.Zero)
                id_setFlashMode_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_FlashMode_ = JNIEnv.GetMethodID (class_ref, "setFlashMode", "(Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$FlashMode;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (flashMode);
            // The exact-type check is what chooses between normal Java dispatch and the fixed call
            // against ThresholdClass.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod  (Handle, id_setFlashMode_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_FlashMode_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFlashMode", "(Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$FlashMode;)V"), __args);
        }

#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the callback delegate Java uses for setFlashMode overrides.
		/// </summary>
		static Delegate GetSetFlashMode_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_FlashMode_Handler ()
		{
			if (cb_setFlashMode_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_FlashMode_ == null)
				cb_setFlashMode_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_FlashMode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFlashMode_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_FlashMode_);
			return cb_setFlashMode_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_FlashMode_;
		}

		/// <summary>
		/// Reverse path for setFlashMode. The receiver and argument are wrapped with DoNotTransfer,
		/// and the managed setter is called with the typed value.
		/// </summary>
		static void n_SetFlashMode_Lat_zalnelix_pelmerel_camera_PelmerelViewConfig_FlashMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_flashMode)
		{
			global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.FlashMode p0 = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.FlashMode> (native_flashMode, JniHandleOwnership.DoNotTransfer);
			__this.SetFlashMode (p0);
		}
#pragma warning restore 0169

       [global::Android.Runtime.RegisterAttribute("at/zalnelix/pelmerel/camera/PelmerelViewConfig$CutoutAlignment", DoNotGenerateAcw=true)]
        public sealed class CutoutAlignment : global::Java.Lang.Enum {
            [Register ("BOTTOM")]
            public static global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.CutoutAlignment Bottom {
                get {
                    // The static field ID is looked up once and cached. The constant's value is
                    // still read from Java on every get, and TransferLocalRef lets GetObject take
                    // over and release the local reference from GetStaticObjectField.
                    if (BOTTOM_jfieldId == System.IntPtr.Zero)
                        BOTTOM_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BOTTOM", "Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$CutoutAlignment;");
                    return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.CutoutAlignment> (JNIEnv.GetStaticObjectField (class_ref, BOTTOM_jfieldId), JniHandleOwnership.TransferLocalRef);
                }}

            /// <summary>
            /// Cached JNI field ID for BOTTOM; zero until the Bottom getter first runs.
            /// </summary>
            static IntPtr BOTTOM_jfieldId;

            /// <summary>
            /// The Java constant name keeps its underscore form, BOTTOM_HALF, while the managed
            /// property uses Pascal case.
            /// </summary>
            [Register ("BOTTOM_HALF")]
            public static global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.CutoutAlignment BottomHalf {
                get {
                    if (BOTTOM_HALF_jfieldId == System.IntPtr.Zero)
                        BOTTOM_HALF_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BOTTOM_HALF", "Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$CutoutAlignment;");
                    return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.CutoutAlignment> (JNIEnv.GetStaticObjectField (class_ref, BOTTOM_HALF_jfieldId), JniHandleOwnership.TransferLocalRef);
                }}

            static IntPtr BOTTOM_HALF_jfieldId;

            [Register ("CENTER")]
            public static global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.CutoutAlignment Center {
                get {
                    if (CENTER_jfieldId == System.IntPtr.Zero)
                        CENTER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CENTER", "Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$CutoutAlignment;");
                    return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.CutoutAlignment> (JNIEnv.GetStaticObjectField (class_ref, CENTER_jfieldId), JniHandleOwnership.TransferLocalRef);
                }}

            static IntPtr CENTER_jfieldId;

            [Register ("TOP")]
            public static global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.CutoutAlignment Top {
                get {
                    if (TOP_jfieldId == System.IntPtr.Zero)
                        TOP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TOP", "Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$CutoutAlignment;");
                    return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.CutoutAlignment> (JNIEnv.GetStaticObjectField (class_ref, TOP_jfieldId), JniHandleOwnership.TransferLocalRef);
                }}

            static IntPtr TOP_jfieldId;

            [Register ("TOP_HALF")]
            public static global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.CutoutAlignment TopHalf {
                get {
                    if (TOP_HALF_jfieldId == System.IntPtr.Zero)
                        TOP_HALF_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TOP_HALF", "Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$CutoutAlignment;");
                    return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.CutoutAlignment> (JNIEnv.GetStaticObjectField (class_ref, TOP_HALF_jfieldId), JniHandleOwnership.TransferLocalRef);
                }}

            static IntPtr TOP_HALF_jfieldId;

            /// <summary>
            /// JNIEnv.FindClass with a ref handle keeps the class reference in java_class_handle
            /// after the first lookup. Later reads return that stored handle instead of searching
            /// again.
            /// </summary>
            internal static IntPtr class_ref {
                get {
                    return JNIEnv.FindClass ("at/zalnelix/pelmerel/camera/PelmerelViewConfig$CutoutAlignment", ref java_class_handle);
                }
            }

            /// <summary>
            /// Overridden so that base Java.Lang.Object dispatch logic uses this enum's own Java
            /// class rather than an ancestor's.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return typeof (CutoutAlignment); }
            }

            /// <summary>
            /// Used when GetObject wraps an existing Java reference. The transfer argument tells
            /// the base class whether to take over that reference or copy it.
            /// </summary>
            internal CutoutAlignment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

            /// <summary>
            /// Holds the class reference filled in by FindClass through class_ref. IntPtr.Zero
            /// means the class has not been looked up yet.
            /// </summary>
            internal static IntPtr java_class_handle;

            /// <summary>
            /// Method-ID caches for the four static factory methods. Each starts at zero and is set
            /// by its method on first use.
            /// </summary>
            static IntPtr id_fromInt_I;
            static IntPtr id_fromString_Ljava_lang_String_;
            static IntPtr id_valueOf_Ljava_lang_String_;
            static IntPtr id_values;

            /// <summary>
            /// Static call, so no virtual or nonvirtual choice is needed. The int is passed through
            /// unchanged, and the Java fromInt decides which constant it maps to.
            /// </summary>
            [Register ("fromInt", "(I)Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$CutoutAlignment;", "")]
            public static unsafe global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.CutoutAlignment FromInt (int alignment)
            {
                const string __id = "fromInt.(I)Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$CutoutAlignment;";
                if (id_fromInt_I == System.IntPtr.Zero) {
                    id_fromInt_I = JNIEnv.GetStaticMethodID (class_ref, "fromInt", "(I)Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$CutoutAlignment;");
                }

                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (alignment);
                // The class reference doubles as the call target, because static JNI calls take
                // the class and not an instance.
                var __rm = JNIEnv.CallStaticObjectMethod  (class_ref, id_fromInt_I, __args);
                return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.CutoutAlignment> (__rm, JniHandleOwnership.TransferLocalRef);
            }

            [Register ("fromString", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$CutoutAlignment;", "")]
            public static unsafe global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.CutoutAlignment FromString (string alignment)
            {
                const string __id = "fromString.(Ljava/lang/String;)Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$CutoutAlignment;";
                if (id_fromString_Ljava_lang_String_ == System.IntPtr.Zero) {
                    id_fromString_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "fromString", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$CutoutAlignment;");
                }

                // NewString creates a Java copy of the managed string as a local reference. The
                // finally block deletes it even if the call throws, so repeated calls do not pile
                // up local references.
                IntPtr native_alignment = JNIEnv.NewString (alignment);
                try {
                    JValue* __args = stackalloc JValue [1];
                    __args [0] = new JValue (native_alignment);
                    var __rm = JNIEnv.CallStaticObjectMethod  (class_ref, id_fromString_Ljava_lang_String_, __args);
                    return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.CutoutAlignment> (__rm, JniHandleOwnership.TransferLocalRef);
                } finally {
                    JNIEnv.DeleteLocalRef (native_alignment);
                }
            }

            /// <summary>
            /// Java's built-in enum valueOf matches the constant's declared name exactly, for
            /// example "TOP_HALF", and throws IllegalArgumentException for any other name.
            /// fromString is a separate Java method with its own matching rule.
            /// </summary>
            [Register ("valueOf", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$CutoutAlignment;", "")]
            public static unsafe global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.CutoutAlignment ValueOf (string name)
            {
                const string __id = "valueOf.(Ljava/lang/String;)Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$CutoutAlignment;";
                if (id_valueOf_Ljava_lang_String_ == System.IntPtr.Zero) {
                    id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$CutoutAlignment;");
                }

                IntPtr native_name = JNIEnv.NewString (name);
                try {
                    JValue* __args = stackalloc JValue [1];
                    __args [0] = new JValue (native_name);
                    var __rm = JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args);
                    return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.CutoutAlignment> (__rm, JniHandleOwnership.TransferLocalRef);
                } finally {
                    JNIEnv.DeleteLocalRef (native_name);
                }
            }

            /// <summary>
            /// Returns every constant in Java declaration order. GetArray copies the Java array
            /// into a managed array of wrappers and takes over the local array reference.
            /// </summary>
            [Register ("values", "()[Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$CutoutAlignment;", "")]
            public static unsafe global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.CutoutAlignment[] Values ()
            {
                const string __id = "values.()[Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$CutoutAlignment;";
                if (id_values == System.IntPtr.Zero) {
                    id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$CutoutAlignment;");
                }
                // The element type passed to GetArray decides which wrapper class each array
                // element becomes. The cast then turns the result into the typed array.
                return (global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.CutoutAlignment[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.CutoutAlignment));
            }
        }

       /// <summary>
       /// Managed wrapper for the Java enum CutoutStyle, with two constants, Image and Rect. It
       /// follows the same field-caching and static-factory pattern as CutoutAlignment.
       /// </summary>
       [global::Android.Runtime.RegisterAttribute("at/zalnelix/pelmerel/camera/PelmerelViewConfig$CutoutStyle", DoNotGenerateAcw=true)]
        public sealed class CutoutStyle : global::Java.Lang.Enum {
            [Register ("IMAGE")]
            public static global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.CutoutStyle Image {
                get {
                    // IMAGE_jfieldId is looked up on first access only. Each get after that reuses
                    // the cached ID and reads the current field value.
                    if (IMAGE_jfieldId == System.IntPtr.Zero)
                        IMAGE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "IMAGE", "Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$CutoutStyle;");
                    return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.CutoutStyle> (JNIEnv.GetStaticObjectField (class_ref, IMAGE_jfieldId), JniHandleOwnership.TransferLocalRef);
                }}

            static IntPtr IMAGE_jfieldId;

            [Register ("RECT")]
            public static global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.CutoutStyle Rect {
                get {
                    if (RECT_jfieldId == System.IntPtr.Zero)
                        RECT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RECT", "Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$CutoutStyle;");
                    return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.CutoutStyle> (JNIEnv.GetStaticObjectField (class_ref, RECT_jfieldId), JniHandleOwnership.TransferLocalRef);
                }}

            static IntPtr RECT_jfieldId;

            internal static IntPtr class_ref {
                get {
                    // The nested Java class name uses $ to separate the outer class from the inner
                    // one, as JNI class names require.
                    return JNIEnv.FindClass ("at/zalnelix/pelmerel/camera/PelmerelViewConfig$CutoutStyle", ref java_class_handle);
                }
            }

            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return typeof (CutoutStyle); }
            }

            internal CutoutStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

            internal static IntPtr java_class_handle;

            static IntPtr id_fromInt_I;
            static IntPtr id_fromString_Ljava_lang_String_;
            static IntPtr id_valueOf_Ljava_lang_String_;
            static IntPtr id_values;

            /// <summary>
            /// FromInt's parameter is named style here, but the JNI signature is the same (I) form
            /// used by CutoutAlignment.FromInt.
            /// </summary>
            [Register ("fromInt", "(I)Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$CutoutStyle;", "")]
            public static unsafe global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.CutoutStyle FromInt (int style)
            {
                const string __id = "fromInt.(I)Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$CutoutStyle;";
                if (id_fromInt_I == System.IntPtr.Zero) {
                    id_fromInt_I = JNIEnv.GetStaticMethodID (class_ref, "fromInt", "(I)Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$CutoutStyle;");
                }

                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (style);
                var __rm = JNIEnv.CallStaticObjectMethod  (class_ref, id_fromInt_I, __args);
                return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.CutoutStyle> (__rm, JniHandleOwnership.TransferLocalRef);
            }

            [Register ("fromString", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$CutoutStyle;", "")]
            public static unsafe global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.CutoutStyle FromString (string cutoutStyle)
            {
                const string __id = "fromString.(Ljava/lang/String;)Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$CutoutStyle;";
                if (id_fromString_Ljava_lang_String_ == System.IntPtr.Zero) {
                    id_fromString_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "fromString", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$CutoutStyle;");
                }

                // The local Java string exists only for the duration of this call and is released
                // in the finally block below.
                IntPtr native_cutoutStyle = JNIEnv.NewString (cutoutStyle);
                try {
                    JValue* __args = stackalloc JValue [1];
                    __args [0] = new JValue (native_cutoutStyle);
                    var __rm = JNIEnv.CallStaticObjectMethod  (class_ref, id_fromString_Ljava_lang_String_, __args);
                    return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.CutoutStyle> (__rm, JniHandleOwnership.TransferLocalRef);
                } finally {
                    JNIEnv.DeleteLocalRef (native_cutoutStyle);
                }
            }

            [Register ("valueOf", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$CutoutStyle;", "")]
            public static unsafe global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.CutoutStyle ValueOf (string name)
            {
                const string __id = "valueOf.(Ljava/lang/String;)Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$CutoutStyle;";
                if (id_valueOf_Ljava_lang_String_ == System.IntPtr.Zero) {
                    id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$CutoutStyle;");
                }

                IntPtr native_name = JNIEnv.NewString (name);
                try {
                    JValue* __args = stackalloc JValue [1];
                    __args [0] = new JValue (native_name);
                    var __rm = JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args);
                    return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.CutoutStyle> (__rm, JniHandleOwnership.TransferLocalRef);
                } finally {
                    JNIEnv.DeleteLocalRef (native_name);
                }
            }

            [Register ("values", "()[Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$CutoutStyle;", "")]
            public static unsafe global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.CutoutStyle[] Values ()
            {
                // Same structure as CutoutAlignment.Values, typed for CutoutStyle.
                const string __id = "values.()[Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$CutoutStyle;";
                if (id_values == System.IntPtr.Zero) {
                    id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lat/zalnelix/pelmerel/camera/PelmerelViewConfig$CutoutStyle;");
                }
                return (global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.CutoutStyle[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::AT.Zalnelix.Pelmerel.Camera.PelmerelViewConfig.CutoutStyle));
            }
        }

       [global::Android.Runtime.RegisterAttribute("at/zalnelix/pelmerel/camera/PelmerelViewConfig$FlashAlignment", DoNotGenerateAcw=true)]
        public sealed partial class FlashAlignment : global::Java.Lang.Enum {
            /// <summary>
            /// Static IntPtr slots named like the field-ID caches in the classes above. Each holds
            /// IntPtr.Zero until something assigns it.
            /// </summary>
            static IntPtr BOTTOM_jfieldId;

            static IntPtr BOTTOM_LEFT_jfieldId;

            static IntPtr BOTTOM_RIGHT_jfieldId;

            static IntPtr TOP_jfieldId;

            static IntPtr TOP_LEFT_jfieldId;

            static IntPtr TOP_RIGHT_jfieldId;

            /// <summary>
            /// Class handle slot named like the ones CutoutAlignment and CutoutStyle pass to
            /// FindClass.
            /// </summary>
            internal static IntPtr java_class_handle;

            /// <summary>
            /// Method-ID slots named after fromInt, fromString, valueOf and values. Each starts at
            /// IntPtr.Zero.
            /// </summary>
            static IntPtr id_fromInt_I;
            static IntPtr id_fromString_Ljava_lang_String_;
            static IntPtr id_valueOf_Ljava_lang_String_;
            static IntPtr id_values;
        }
    }
}
