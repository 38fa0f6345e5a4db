/*
 * Exposes a Java focus configuration and its nested Builder to C# through JNI, so managed code can
 * set up auto focus. FocusConfig itself carries only a constant and the handle constructor;
 * settings go through Builder, whose setters call the Java method and wrap the Builder that Java
 * returns, which supports chaining that ends in Build returning a FocusConfig. The Builder members
 * share one pattern: a static method ID resolved on first use, a virtual call when the object is
 * exactly the bound type, and a nonvirtual call against ThresholdClass for managed subclasses. The
 * static cb_ delegates and n_ methods serve the reverse direction, when Java calls a Builder
 * method that a managed subclass overrides.
 */
using System;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerel.Camera {
	/// <summary>
	/// <para>Obsolete - yet still necessary for setting focus areas</para>
	/// <para>Holds configuration for auto focus to be passed into</para>
	/// <para><see cref="M:at.zalnelix.pelmerel.camera.CameraController.SetFocusConfig(at.zalnelix.pelmerel.camera.FocusConfig)" /></para>
	/// </summary>
	/// <java-name>
	/// at/zalnelix/pelmerel/camera/FocusConfig
	/// </java-name>
	[global::System.Obsolete(@"This class is obsoleted in this android platform")]
	[global::Android.Runtime.Register ("at/zalnelix/pelmerel/camera/FocusConfig", DoNotGenerateAcw=true)]
	public class FocusConfig : global::Java.Lang.Object {
		/// <java-name>
		/// NO_AUTO_FOCUS_TIMER
		/// </java-name>
		[global::Android.Runtime.Register ("NO_AUTO_FOCUS_TIMER")]
		public const int NoAutoFocusTimer = (int) -1;

		/// <summary>
		/// Filled by FindClass on the first class_ref access; later accesses reuse the stored
		/// handle instead of searching again.
		/// </summary>
		internal static new global::System.IntPtr java_class_handle;
		internal static new global::System.IntPtr class_ref {
			get {
				// Passing the field by ref lets FindClass perform the lookup only while the field
				// is still zero.
				return global::Android.Runtime.JNIEnv.FindClass ("at/zalnelix/pelmerel/camera/FocusConfig", ref java_class_handle);
			}
		}

		/// <summary>
		/// Binding base classes use this class and ThresholdType to tell whether the runtime object
		/// is exactly this Java type or a managed subclass.
		/// </summary>
		protected override global::System.IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (FocusConfig); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes ownership of the
		/// JNI reference.
		/// </summary>
		protected FocusConfig (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <java-name>
		/// at/zalnelix/pelmerel/camera/FocusConfig$Builder
		/// </java-name>
		[global::System.Obsolete(@"This class is obsoleted in this android platform")]
		[global::Android.Runtime.Register ("at/zalnelix/pelmerel/camera/FocusConfig$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object {
			/// <summary>
			/// Builder keeps its own cache, separate from FocusConfig's, because the nested Java
			/// class has its own name with a $ separator.
			/// </summary>
			internal static new global::System.IntPtr java_class_handle;
			internal static new global::System.IntPtr class_ref {
				get {
					return global::Android.Runtime.JNIEnv.FindClass ("at/zalnelix/pelmerel/camera/FocusConfig$Builder", ref java_class_handle);
				}
			}

			protected override global::System.IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Every Builder method compares GetType() with this value to choose between a virtual
			/// and a nonvirtual Java call.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (Builder); }
			}

			/// <summary>
			/// Used when a Java Builder already exists and only needs a managed wrapper, such as
			/// the objects returned by the setters.
			/// </summary>
			protected Builder (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Method ID of the Java no-argument constructor, resolved the first time a plain
			/// Builder is created.
			/// </summary>
			static IntPtr id_ctor;
			/// <summary>
			/// <para>Default Constructor</para>
			/// </summary>
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The base call passes IntPtr.Zero, so this return is taken only when a handle is
				// already attached; it keeps a second Java object from being created.
				if (Handle != IntPtr.Zero)
					return;

				// For a managed subclass, the Java instance is created from the subclass's own
				// type, so Java-side calls to overridden methods can come back to managed code.
				if (GetType () != typeof (Builder)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// For Builder itself, the constructor ID is cached and the Java object is created
				// directly from class_ref.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// TransferLocalRef hands the local reference from StartCreateInstance to the
				// wrapper, which then owns it.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			}

			static Delegate cb_getDefaultMode;
			/// <summary>
			/// Named in the Register attribute on DefaultMode, and creates the delegate only once.
			/// </summary>
			static Delegate GetGetDefaultModeHandler ()
			{
				if (cb_getDefaultMode == null)
					cb_getDefaultMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDefaultMode);
				return cb_getDefaultMode;
			}

			/// <summary>
			/// Called from Java: it reads the managed property and returns a new Java string built
			/// from it.
			/// </summary>
			static IntPtr n_GetDefaultMode (IntPtr jnienv, IntPtr native__this)
			{
				global::AT.Zalnelix.Pelmerel.Camera.FocusConfig.Builder __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.FocusConfig.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.DefaultMode);
			}

			/// <summary>
			/// Method ID for getDefaultMode, filled on the first read of the property.
			/// </summary>
			static IntPtr id_getDefaultMode;
			/// <summary>
			/// <para>Returns the default mode</para>
			/// </summary>
			public virtual unsafe string DefaultMode {
				[global::Android.Runtime.Register ("getDefaultMode", "()Ljava/lang/String;", "GetGetDefaultModeHandler")]
				get {
					if (id_getDefaultMode == IntPtr.Zero)
						id_getDefaultMode = JNIEnv.GetMethodID (class_ref, "getDefaultMode", "()Ljava/lang/String;");

					// An exact Builder uses an ordinary virtual call. A subclass calls the Java
					// base method nonvirtually, so a managed override that calls base does not
					// loop back into itself. In that branch the method ID is looked up on every
					// call.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDefaultMode), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDefaultMode", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				}
			}

			static Delegate cb_build;
			/// <summary>
			/// Creates the delegate that Java uses to reach a managed Build override, only once.
			/// </summary>
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Build);
				return cb_build;
			}

			/// <summary>
			/// ToLocalJniHandle turns the managed FocusConfig into a local reference that can be
			/// returned to Java.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				global::AT.Zalnelix.Pelmerel.Camera.FocusConfig.Builder __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.FocusConfig.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}

			static IntPtr id_build;
			/// <summary>
			/// <para>Builds a FocusConfig based on the set Parameters.</para>
			/// </summary>
			/// <returns>
			/// <para>FocusConfig</para>
			/// </returns>
			[global::Android.Runtime.Register ("build", "()Lat/zalnelix/pelmerel/camera/FocusConfig;", "GetBuildHandler")]
			public virtual unsafe global::AT.Zalnelix.Pelmerel.Camera.FocusConfig Build ()
			{
				// Build takes no arguments, so no argument buffer is needed; only the method ID is
				// cached.
				if (id_build == IntPtr.Zero)
					id_build = JNIEnv.GetMethodID (class_ref, "build", "()Lat/zalnelix/pelmerel/camera/FocusConfig;");

				// TransferLocalRef lets the returned FocusConfig wrapper take over the local
				// reference from the Java call.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.FocusConfig> (JNIEnv.CallObjectMethod  (Handle, id_build), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.FocusConfig> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "build", "()Lat/zalnelix/pelmerel/camera/FocusConfig;")), JniHandleOwnership.TransferLocalRef);
			}

			static Delegate cb_setAutoFocusInterval_I;
			/// <summary>
			/// Handler getter for SetAutoFocusInterval, with the delegate cached after the first
			/// request.
			/// </summary>
			static Delegate GetSetAutoFocusInterval_IHandler ()
			{
				if (cb_setAutoFocusInterval_I == null)
					cb_setAutoFocusInterval_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetAutoFocusInterval_I);
				return cb_setAutoFocusInterval_I;
			}

			/// <summary>
			/// The millis value arrives as a plain JNI int and is passed to the managed setter
			/// unchanged.
			/// </summary>
			static IntPtr n_SetAutoFocusInterval_I (IntPtr jnienv, IntPtr native__this, int millis)
			{
				global::AT.Zalnelix.Pelmerel.Camera.FocusConfig.Builder __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.FocusConfig.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetAutoFocusInterval (millis));
			}

			/// <summary>
			/// Method ID for setAutoFocusInterval, cached on first call.
			/// </summary>
			static IntPtr id_setAutoFocusInterval_I;
			/// <summary>
			/// <para>The interval automatic focusing is retriggered in milliseconds.</para>
			/// </summary>
			/// <returns>
			/// <para>Builder</para>
			/// </returns>
			/// <java-name>
			/// setAutoFocusInterval
			/// </java-name>
			[global::Android.Runtime.Register ("setAutoFocusInterval", "(I)Lat/zalnelix/pelmerel/camera/FocusConfig$Builder;", "GetSetAutoFocusInterval_IHandler")]
			public virtual unsafe global::AT.Zalnelix.Pelmerel.Camera.FocusConfig.Builder SetAutoFocusInterval (int millis)
			{
				if (id_setAutoFocusInterval_I == IntPtr.Zero)
					id_setAutoFocusInterval_I = JNIEnv.GetMethodID (class_ref, "setAutoFocusInterval", "(I)Lat/zalnelix/pelmerel/camera/FocusConfig$Builder;");

				try {
					// A single int slot; the value passes by value, so no JNI reference is created
					// that would need freeing.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (millis);
					// The Builder that Java returns is wrapped and returned, so calls can be
					// chained.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.FocusConfig.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setAutoFocusInterval_I, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.FocusConfig.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAutoFocusInterval", "(I)Lat/zalnelix/pelmerel/camera/FocusConfig$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static Delegate cb_setDefaultMode_Ljava_lang_String_;
			/// <summary>
			/// Handler getter for SetDefaultMode, creating its delegate once.
			/// </summary>
			static Delegate GetSetDefaultMode_Ljava_lang_String_Handler ()
			{
				if (cb_setDefaultMode_Ljava_lang_String_ == null)
					cb_setDefaultMode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetDefaultMode_Ljava_lang_String_);
				return cb_setDefaultMode_Ljava_lang_String_;
			}

			static IntPtr n_SetDefaultMode_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_defaultMode)
			{
				global::AT.Zalnelix.Pelmerel.Camera.FocusConfig.Builder __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.FocusConfig.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The Java string belongs to the caller's frame, so it is copied into a managed
				// string without taking the reference.
				string defaultMode = JNIEnv.GetString (native_defaultMode, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetDefaultMode (defaultMode));
			}

			/// <summary>
			/// Method ID for setDefaultMode, resolved on first use.
			/// </summary>
			static IntPtr id_setDefaultMode_Ljava_lang_String_;
			/// <summary>
			/// <para>Specifies the focus mode to be set after convergence.</para>
			/// </summary>
			/// <returns>
			/// <para>Builder</para>
			/// </returns>
			/// <java-name>
			/// setDefaultMode
			/// </java-name>
			[global::Android.Runtime.Register ("setDefaultMode", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/camera/FocusConfig$Builder;", "GetSetDefaultMode_Ljava_lang_String_Handler")]
			public virtual unsafe global::AT.Zalnelix.Pelmerel.Camera.FocusConfig.Builder SetDefaultMode (string defaultMode)
			{
				if (id_setDefaultMode_Ljava_lang_String_ == IntPtr.Zero)
					id_setDefaultMode_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setDefaultMode", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/camera/FocusConfig$Builder;");
				// The managed string becomes a Java string local reference before the call,
				// because JNI takes an object handle for String parameters.
				IntPtr native_defaultMode = JNIEnv.NewString (defaultMode);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_defaultMode);
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.FocusConfig.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setDefaultMode_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.FocusConfig.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDefaultMode", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/camera/FocusConfig$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
					// Freed in finally so the local reference is released whether the call returns
					// or throws; otherwise repeated calls would fill the local reference table.
					JNIEnv.DeleteLocalRef (native_defaultMode);
				}
			}

			static Delegate cb_setEnableAutoExposureAreas_Z;
			/// <summary>
			/// Handler getter for SetEnableAutoExposureAreas; the delegate is built once and kept
			/// alive in the static field.
			/// </summary>
			static Delegate GetSetEnableAutoExposureAreas_ZHandler ()
			{
				if (cb_setEnableAutoExposureAreas_Z == null)
					cb_setEnableAutoExposureAreas_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetEnableAutoExposureAreas_Z);
				return cb_setEnableAutoExposureAreas_Z;
			}

			/// <summary>
			/// The flag arrives as a managed bool and is forwarded as it is.
			/// </summary>
			static IntPtr n_SetEnableAutoExposureAreas_Z (IntPtr jnienv, IntPtr native__this, bool isEnabled)
			{
				global::AT.Zalnelix.Pelmerel.Camera.FocusConfig.Builder __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.FocusConfig.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetEnableAutoExposureAreas (isEnabled));
			}

			/// <summary>
			/// Method ID for setEnableAutoExposureAreas, cached after the first call.
			/// </summary>
			static IntPtr id_setEnableAutoExposureAreas_Z;
			/// <summary>
			/// <para>Passes the flag to whether use auto exposure areas or not.</para>
			/// </summary>
			/// <returns>
			/// <para>Builder</para>
			/// </returns>
			/// <java-name>
			/// setEnableAutoExposureAreas
			/// </java-name>
			[global::Android.Runtime.Register ("setEnableAutoExposureAreas", "(Z)Lat/zalnelix/pelmerel/camera/FocusConfig$Builder;", "GetSetEnableAutoExposureAreas_ZHandler")]
			public virtual unsafe global::AT.Zalnelix.Pelmerel.Camera.FocusConfig.Builder SetEnableAutoExposureAreas (bool isEnabled)
			{
				if (id_setEnableAutoExposureAreas_Z == IntPtr.Zero)
					id_setEnableAutoExposureAreas_Z = JNIEnv.GetMethodID (class_ref, "setEnableAutoExposureAreas", "(Z)Lat/zalnelix/pelmerel/camera/FocusConfig$Builder;");

				try {
					JValue* __args = stackalloc JValue [1];
					// The bool is stored in the JValue as a JNI boolean matching the "Z" in the
					// signature.
					__args [0] = new JValue (isEnabled);
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.FocusConfig.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setEnableAutoExposureAreas_Z, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.FocusConfig.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEnableAutoExposureAreas", "(Z)Lat/zalnelix/pelmerel/camera/FocusConfig$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static Delegate cb_setEnableFocusAreas_Z;
			/// <summary>
			/// Handler getter for SetEnableFocusAreas, created once.
			/// </summary>
			static Delegate GetSetEnableFocusAreas_ZHandler ()
			{
				if (cb_setEnableFocusAreas_Z == null)
					cb_setEnableFocusAreas_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetEnableFocusAreas_Z);
				return cb_setEnableFocusAreas_Z;
			}

			/// <summary>
			/// Java-to-managed entry for setEnableFocusAreas; the returned Builder goes back as a
			/// new local reference.
			/// </summary>
			static IntPtr n_SetEnableFocusAreas_Z (IntPtr jnienv, IntPtr native__this, bool isEnabled)
			{
				global::AT.Zalnelix.Pelmerel.Camera.FocusConfig.Builder __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.FocusConfig.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetEnableFocusAreas (isEnabled));
			}

			/// <summary>
			/// Method ID for setEnableFocusAreas, cached on first call.
			/// </summary>
			static IntPtr id_setEnableFocusAreas_Z;
			/// <summary>
			/// <para>Passes the flag to whether use focus areas or not.</para>
			/// </summary>
			/// <returns>
			/// <para>Builder</para>
			/// </returns>
			/// <java-name>
			/// setEnableFocusAreas
			/// </java-name>
			[global::Android.Runtime.Register ("setEnableFocusAreas", "(Z)Lat/zalnelix/pelmerel/camera/FocusConfig$Builder;", "GetSetEnableFocusAreas_ZHandler")]
			public virtual unsafe global::AT.Zalnelix.Pelmerel.Camera.FocusConfig.Builder SetEnableFocusAreas (bool isEnabled)
			{
				if (id_setEnableFocusAreas_Z == IntPtr.Zero)
					id_setEnableFocusAreas_Z = JNIEnv.GetMethodID (class_ref, "setEnableFocusAreas", "(Z)Lat/zalnelix/pelmerel/camera/FocusConfig$Builder;");

				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (isEnabled);
					// Same dispatch split as the other setters: a virtual call for an exact
					// Builder, a nonvirtual call to the Java base method for subclasses.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.FocusConfig.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setEnableFocusAreas_Z, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.FocusConfig.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEnableFocusAreas", "(Z)Lat/zalnelix/pelmerel/camera/FocusConfig$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static Delegate cb_setEnableFocusOnTouch_Z;
			/// <summary>
			/// Handler getter for SetEnableFocusOnTouch, with the delegate cached statically.
			/// </summary>
			static Delegate GetSetEnableFocusOnTouch_ZHandler ()
			{
				if (cb_setEnableFocusOnTouch_Z == null)
					cb_setEnableFocusOnTouch_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetEnableFocusOnTouch_Z);
				return cb_setEnableFocusOnTouch_Z;
			}

			/// <summary>
			/// Java-to-managed entry for setEnableFocusOnTouch; it wraps the Java Builder without
			/// taking ownership.
			/// </summary>
			static IntPtr n_SetEnableFocusOnTouch_Z (IntPtr jnienv, IntPtr native__this, bool isEnabled)
			{
				global::AT.Zalnelix.Pelmerel.Camera.FocusConfig.Builder __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.FocusConfig.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetEnableFocusOnTouch (isEnabled));
			}

			/// <summary>
			/// Method ID for setEnableFocusOnTouch, resolved lazily.
			/// </summary>
			static IntPtr id_setEnableFocusOnTouch_Z;
			/// <summary>
			/// <para>Passes that it should focus in onTouchEvent</para>
			/// </summary>
			/// <returns>
			/// <para>Builder</para>
			/// </returns>
			/// <java-name>
			/// setEnableFocusOnTouch
			/// </java-name>
			[global::Android.Runtime.Register ("setEnableFocusOnTouch", "(Z)Lat/zalnelix/pelmerel/camera/FocusConfig$Builder;", "GetSetEnableFocusOnTouch_ZHandler")]
			public virtual unsafe global::AT.Zalnelix.Pelmerel.Camera.FocusConfig.Builder SetEnableFocusOnTouch (bool isEnabled)
			{
				if (id_setEnableFocusOnTouch_Z == IntPtr.Zero)
					id_setEnableFocusOnTouch_Z = JNIEnv.GetMethodID (class_ref, "setEnableFocusOnTouch", "(Z)Lat/zalnelix/pelmerel/camera/FocusConfig$Builder;");

				try {
					JValue* __args = stackalloc JValue [1];
					// The single boolean argument fills the one-slot buffer.
					__args [0] = new JValue (isEnabled);
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.FocusConfig.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setEnableFocusOnTouch_Z, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.FocusConfig.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEnableFocusOnTouch", "(Z)Lat/zalnelix/pelmerel/camera/FocusConfig$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static Delegate cb_setEnablePhaseAutoFocus_Z;
			/// <summary>
			/// Handler getter for SetEnablePhaseAutoFocus, created once.
			/// </summary>
			static Delegate GetSetEnablePhaseAutoFocus_ZHandler ()
			{
				if (cb_setEnablePhaseAutoFocus_Z == null)
					cb_setEnablePhaseAutoFocus_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetEnablePhaseAutoFocus_Z);
				return cb_setEnablePhaseAutoFocus_Z;
			}

			/// <summary>
			/// Java-to-managed entry for setEnablePhaseAutoFocus; the result goes back to Java
			/// through ToLocalJniHandle.
			/// </summary>
			static IntPtr n_SetEnablePhaseAutoFocus_Z (IntPtr jnienv, IntPtr native__this, bool isEnabled)
			{
				global::AT.Zalnelix.Pelmerel.Camera.FocusConfig.Builder __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.FocusConfig.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetEnablePhaseAutoFocus (isEnabled));
			}

			/// <summary>
			/// Method ID for setEnablePhaseAutoFocus, cached on first call.
			/// </summary>
			static IntPtr id_setEnablePhaseAutoFocus_Z;
			/// <summary>
			/// <para>Set whether to use lock to phase auto focus, which is very fast compared to passive.</para>
			/// </summary>
			/// <returns>
			/// <para>FocusConfig.Builder</para>
			/// </returns>
			/// <java-name>
			/// setEnablePhaseAutoFocus
			/// </java-name>
			[global::Android.Runtime.Register ("setEnablePhaseAutoFocus", "(Z)Lat/zalnelix/pelmerel/camera/FocusConfig$Builder;", "GetSetEnablePhaseAutoFocus_ZHandler")]
			public virtual unsafe global::AT.Zalnelix.Pelmerel.Camera.FocusConfig.Builder SetEnablePhaseAutoFocus (bool isEnabled)
			{
				if (id_setEnablePhaseAutoFocus_Z == IntPtr.Zero)
					id_setEnablePhaseAutoFocus_Z = JNIEnv.GetMethodID (class_ref, "setEnablePhaseAutoFocus", "(Z)Lat/zalnelix/pelmerel/camera/FocusConfig$Builder;");

				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (isEnabled);
					// A returned Builder is wrapped with TransferLocalRef, so the wrapper owns the
					// local reference from the call.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.FocusConfig.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setEnablePhaseAutoFocus_Z, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.FocusConfig.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEnablePhaseAutoFocus", "(Z)Lat/zalnelix/pelmerel/camera/FocusConfig$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static Delegate cb_setUpdateAreasOnAutoFocus_Z;
			/// <summary>
			/// Handler getter for SetUpdateAreasOnAutoFocus, creating its delegate once.
			/// </summary>
			static Delegate GetSetUpdateAreasOnAutoFocus_ZHandler ()
			{
				if (cb_setUpdateAreasOnAutoFocus_Z == null)
					cb_setUpdateAreasOnAutoFocus_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetUpdateAreasOnAutoFocus_Z);
				return cb_setUpdateAreasOnAutoFocus_Z;
			}

			/// <summary>
			/// Java-to-managed entry for setUpdateAreasOnAutoFocus; the flag is forwarded
			/// unchanged.
			/// </summary>
			static IntPtr n_SetUpdateAreasOnAutoFocus_Z (IntPtr jnienv, IntPtr native__this, bool updateAreasOnAutoFocus)
			{
				global::AT.Zalnelix.Pelmerel.Camera.FocusConfig.Builder __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.FocusConfig.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetUpdateAreasOnAutoFocus (updateAreasOnAutoFocus));
			}

			/// <summary>
			/// Method ID for setUpdateAreasOnAutoFocus, resolved the first time the setter runs.
			/// </summary>
			static IntPtr id_setUpdateAreasOnAutoFocus_Z;
			/// <summary>
			/// <para>Passes the flag to whether update focus areas/auto exposure areas</para>
			/// <para> onAutoFocus events.</para>
			/// </summary>
			/// <returns>
			/// <para>Builder</para>
			/// </returns>
			/// <java-name>
			/// setUpdateAreasOnAutoFocus
			/// </java-name>
			[global::Android.Runtime.Register ("setUpdateAreasOnAutoFocus", "(Z)Lat/zalnelix/pelmerel/camera/FocusConfig$Builder;", "GetSetUpdateAreasOnAutoFocus_ZHandler")]
			public virtual unsafe global::AT.Zalnelix.Pelmerel.Camera.FocusConfig.Builder SetUpdateAreasOnAutoFocus (bool updateAreasOnAutoFocus)
			{
				if (id_setUpdateAreasOnAutoFocus_Z == IntPtr.Zero)
					id_setUpdateAreasOnAutoFocus_Z = JNIEnv.GetMethodID (class_ref, "setUpdateAreasOnAutoFocus", "(Z)Lat/zalnelix/pelmerel/camera/FocusConfig$Builder;");

				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (updateAreasOnAutoFocus);
					// Returning the wrapped Builder lets this setter be chained like the others
					// before a final Build.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.FocusConfig.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setUpdateAreasOnAutoFocus_Z, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.FocusConfig.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setUpdateAreasOnAutoFocus", "(Z)Lat/zalnelix/pelmerel/camera/FocusConfig$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

		}

	}
}
