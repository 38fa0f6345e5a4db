/*
 * Wraps the Java class io/pelmerel/plugin/mrz/MrzScanPlugin so .NET code can create it, read and
 * set its two boolean properties, and pass it a finished output object. Calls into Java use JNI
 * method IDs that are looked up on first use and kept in static fields. The n_ methods, reached
 * through delegates built by the handler getters named in each Register attribute, let Java call
 * back into a managed subclass that overrides a member. Every member compares GetType() with
 * ThresholdType to choose a virtual Java call for this exact type or a nonvirtual one for
 * subclasses, so an override never calls itself again.
 */
using System;
using Android.Runtime;

namespace IO.Pelmerel.Plugin.Mrz
{
    /// <java-name>io/pelmerel/plugin/mrz/MrzScanPlugin</java-name>
    [global::Android.Runtime.Register ("io/pelmerel/plugin/mrz/MrzScanPlugin", DoNotGenerateAcw=true)]
	public partial class MrzScanPlugin : global::IO.Pelmerel.Plugin.AbstractScanPlugin {
		/// <summary>
		/// JNI handle of the Java class, shared by all instances; it stays zero until class_ref
		/// first resolves it.
		/// </summary>
		internal static new IntPtr java_class_handle;

		/// <summary>
		/// FindClass fills java_class_handle on the first access and returns that stored handle on
		/// later accesses.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("io/pelmerel/plugin/mrz/MrzScanPlugin", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType work together in every member: for a managed subclass,
		/// members call this Java class nonvirtually, so the Java body runs instead of dispatching
		/// back into the managed override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MrzScanPlugin); }
		}

		/// <summary>
		/// The runtime uses this to wrap a Java object that already exists; transfer says whether
		/// this wrapper takes over the given reference.
		/// </summary>
		protected MrzScanPlugin (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Constructor method ID, looked up only when an exact MrzScanPlugin is first built and
		/// reused after that; subclasses never use it.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lat_zalnelix_pelmerel_ImageProvider_;
		[Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Lat/zalnelix/pelmerel/ImageProvider;)V", "")]
		public unsafe MrzScanPlugin (global::Android.Content.Context context, string id, string licenseKey, global::AT.Zalnelix.Pelmerel.IImageProvider imageProvider) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the Java side made this object and is now getting its
			// managed peer, so a second Java instance must not be created.
			if (Handle != IntPtr.Zero)
				return;

			// Both strings become Java local references, and the finally block frees them
			// whichever branch returns or throws.
			IntPtr native_id = JNIEnv.NewString (id);
			IntPtr native_licenseKey = JNIEnv.NewString (licenseKey);
			try {
				// Arguments follow the Java signature order: context, id, licenseKey,
				// imageProvider. Any other order would hand values to the wrong parameters.
				global::Android.Runtime.JValue *__args = stackalloc global::Android.Runtime.JValue [4];
				__args [0] = new JValue (context);
				__args [1] = new JValue (native_id);
				__args [2] = new JValue (native_licenseKey);
				__args [3] = new JValue (imageProvider);
				// For a managed subclass, the Java instance is created from the subclass type, so
				// its own Java counterpart is made rather than this base class.
				if (GetType () != typeof (MrzScanPlugin)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Lat/zalnelix/pelmerel/ImageProvider;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Lat/zalnelix/pelmerel/ImageProvider;)V", __args);
					return;
				}

				if (id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lat_zalnelix_pelmerel_ImageProvider_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lat_zalnelix_pelmerel_ImageProvider_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Lat/zalnelix/pelmerel/ImageProvider;)V");
				// SetHandle runs between StartCreateInstance and FinishCreateInstance, so a
				// callback raised while the Java constructor runs already finds this managed
				// object.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lat_zalnelix_pelmerel_ImageProvider_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lat_zalnelix_pelmerel_ImageProvider_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_id);
				JNIEnv.DeleteLocalRef (native_licenseKey);
			}
		}

		/// <summary>
		/// The delegate is built on first request and kept, so every Java call of
		/// getCropAndTransformID that reaches managed code reuses one wrapper.
		/// </summary>
		static Delegate cb_getCropAndTransformID;
		static Delegate GetGetCropAndTransformIDHandler ()
		{
			if (cb_getCropAndTransformID == null)
				cb_getCropAndTransformID = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetCropAndTransformID);
			return cb_getCropAndTransformID;
		}

		/// <summary>
		/// Finds the managed peer of native__this without taking over its reference, then reads the
		/// property, which reaches a subclass override if there is one.
		/// </summary>
		static bool n_GetCropAndTransformID (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Mrz.MrzScanPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CropAndTransformID;
		}

		static Delegate cb_setCropAndTransformID_Z;
		static Delegate GetSetCropAndTransformID_ZHandler ()
		{
			if (cb_setCropAndTransformID_Z == null)
				cb_setCropAndTransformID_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetCropAndTransformID_Z);
			return cb_setCropAndTransformID_Z;
		}

		/// <summary>
		/// Same lookup as the getter with DoNotTransfer, because the reference still belongs to the
		/// Java caller; the value is then assigned through the virtual setter.
		/// </summary>
		static void n_SetCropAndTransformID_Z (IntPtr jnienv, IntPtr native__this, bool cropAndTransformID)
		{
			global::IO.Pelmerel.Plugin.Mrz.MrzScanPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Mrz.MrzScanPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CropAndTransformID = cropAndTransformID;
		}

		/// <summary>
		/// Getter and setter method IDs; zero means not yet looked up.
		/// </summary>
		static IntPtr id_getCropAndTransformID;
		static IntPtr id_setCropAndTransformID_Z;
        public virtual unsafe bool CropAndTransformID {
			[Register ("getCropAndTransformID", "()Z", "GetGetCropAndTransformIDHandler")]
			get {
				if (id_getCropAndTransformID == IntPtr.Zero)
					id_getCropAndTransformID = JNIEnv.GetMethodID (class_ref, "getCropAndTransformID", "()Z");
				// The subclass branch looks up the method ID again on every call instead of using
				// the cached one.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_getCropAndTransformID);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCropAndTransformID", "()Z"));
			}
			[Register ("setCropAndTransformID", "(Z)V", "GetSetCropAndTransformID_ZHandler")]
			set {
				if (id_setCropAndTransformID_Z == IntPtr.Zero)
					id_setCropAndTransformID_Z = JNIEnv.GetMethodID (class_ref, "setCropAndTransformID", "(Z)V");
				// A single stack JValue carries the boolean; it only has to live until the JNI
				// call returns, which happens inside this setter.
				JValue *__args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setCropAndTransformID_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCropAndTransformID", "(Z)V"), __args);
			}
		}

		/// <summary>
		/// StrictMode repeats the CropAndTransformID pattern: a lazily built callback delegate for
		/// Java's getStrictMode, then the setter's delegate, then the property itself.
		/// </summary>
		static Delegate cb_getStrictMode;
		static Delegate GetGetStrictModeHandler ()
		{
			if (cb_getStrictMode == null)
				cb_getStrictMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetStrictMode);
			return cb_getStrictMode;
		}

		static bool n_GetStrictMode (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Mrz.MrzScanPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).StrictMode;
		}

		static Delegate cb_setStrictMode_Z;
		static Delegate GetSetStrictMode_ZHandler ()
		{
			if (cb_setStrictMode_Z == null)
				cb_setStrictMode_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetStrictMode_Z);
			return cb_setStrictMode_Z;
		}

		static void n_SetStrictMode_Z (IntPtr jnienv, IntPtr native__this, bool strictMode)
		{
			global::IO.Pelmerel.Plugin.Mrz.MrzScanPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Mrz.MrzScanPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StrictMode = strictMode;
		}

		static IntPtr id_getStrictMode;
		static IntPtr id_setStrictMode_Z;
		public virtual unsafe bool StrictMode {
			[Register ("getStrictMode", "()Z", "GetGetStrictModeHandler")]
			get {
				if (id_getStrictMode == IntPtr.Zero)
					id_getStrictMode = JNIEnv.GetMethodID (class_ref, "getStrictMode", "()Z");
				// Exact type calls Java virtually through the cached ID; a subclass calls the Java
				// getter nonvirtually.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_getStrictMode);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStrictMode", "()Z"));
			}
			[Register ("setStrictMode", "(Z)V", "GetSetStrictMode_ZHandler")]
			set {
				if (id_setStrictMode_Z == IntPtr.Zero)
					id_setStrictMode_Z = JNIEnv.GetMethodID (class_ref, "setStrictMode", "(Z)V");
				JValue *__args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setStrictMode_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setStrictMode", "(Z)V"), __args);
			}
		}

		static Delegate cb_onFinishedWithOutput_Ljava_lang_Object_;
		static Delegate GetOnFinishedWithOutput_Ljava_lang_Object_Handler ()
		{
			if (cb_onFinishedWithOutput_Ljava_lang_Object_ == null)
				cb_onFinishedWithOutput_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnFinishedWithOutput_Ljava_lang_Object_);
			return cb_onFinishedWithOutput_Ljava_lang_Object_;
		}

		/// <summary>
		/// The output arrives as a raw reference and is wrapped as a Java.Lang.Object without
		/// taking ownership, then passed to the virtual method.
		/// </summary>
		static void n_OnFinishedWithOutput_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Pelmerel.Plugin.Mrz.MrzScanPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Mrz.MrzScanPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnFinishedWithOutput (p0);
		}

		static IntPtr id_onFinishedWithOutput_Ljava_lang_Object_;
		/// <summary>
		/// Overrides the base hook. An exact MrzScanPlugin calls Java onFinishedWithOutput
		/// virtually, while a subclass calls it nonvirtually on this class, so the Java body runs
		/// and the managed override is not entered again.
		/// </summary>
		[Register ("onFinishedWithOutput", "(Ljava/lang/Object;)V", "GetOnFinishedWithOutput_Ljava_lang_Object_Handler")]
		protected override unsafe void OnFinishedWithOutput (global::Java.Lang.Object p0)
		{
			if (id_onFinishedWithOutput_Ljava_lang_Object_ == IntPtr.Zero)
				id_onFinishedWithOutput_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "onFinishedWithOutput", "(Ljava/lang/Object;)V");
			JValue *__args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onFinishedWithOutput_Ljava_lang_Object_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onFinishedWithOutput", "(Ljava/lang/Object;)V"), __args);
		}

	}
}
