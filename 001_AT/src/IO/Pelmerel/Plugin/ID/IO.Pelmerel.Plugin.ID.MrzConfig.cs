/*
 * Wraps a Java configuration object as a C# subclass of IdConfig with two boolean properties,
 * CropAndTransformID and StrictMode, which are forwarded over JNI. Each accessor looks up its Java
 * method ID on first use and caches it in a static field. It then calls the Java method virtually
 * when the object's exact type is MrzConfig, and non-virtually through ThresholdClass when a C#
 * subclass is in use. The static n_ callbacks, reached through lazily created delegates, let Java
 * read or write these properties on the C# wrapper that belongs to a Java handle.
 */
using System;
using Android.Runtime;

namespace IO.Pelmerel.Plugin.ID {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.pelmerel.plugin.id']/class[@name='MrzConfig']"
	[global::Android.Runtime.Register ("io/pelmerel/plugin/id/MrzConfig", DoNotGenerateAcw=true)]
	public class MrzConfig : global::IO.Pelmerel.Plugin.ID.IdConfig {
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Resolves the Java class on first access and caches it in java_class_handle; `new` hides
		/// the base class's class_ref so this type's accessors use MrzConfig's own class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("io/pelmerel/plugin/id/MrzConfig", ref java_class_handle);
			}
		}

		/// <summary>
		/// The accessors compare the runtime type with ThresholdType to choose between a virtual
		/// and a non-virtual Java call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		protected override global::System.Type ThresholdType {
			get { return typeof (MrzConfig); }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer states whether this wrapper takes ownership
		/// of that reference.
		/// </summary>
		protected MrzConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.pelmerel.plugin.id']/class[@name='MrzConfig']/constructor[@name='MrzConfig' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe MrzConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle may already be set when the object is being created for an existing Java
			// instance; returning here avoids creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a C# subclass, the Java instance is built from the subclass's own registered
				// Java type so that its overrides are visible from Java; that path goes by
				// signature string, not the cached constructor ID.
				if (GetType () != typeof (MrzConfig)) {
					SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The constructor ID is looked up once and reused by later instances.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}
		/// <summary>
		/// The delegate is created once and cached; the Register attributes on the properties name
		/// the Get…Handler methods that hand it to Java.
		/// </summary>
		static Delegate cb_isCropAndTransformID;
#pragma warning disable 0169
		static Delegate GetIsCropAndTransformIDHandler ()
		{
			if (cb_isCropAndTransformID == null)
				cb_isCropAndTransformID = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsCropAndTransformID);
			return cb_isCropAndTransformID;
		}

		static bool n_IsCropAndTransformID (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the reference belongs to the Java caller, so the
			// wrapper must not release it.
			global::IO.Pelmerel.Plugin.ID.MrzConfig __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.ID.MrzConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CropAndTransformID;
		}
#pragma warning restore 0169

		static Delegate cb_setCropAndTransformID_Z;
#pragma warning disable 0169
		static Delegate GetSetCropAndTransformID_ZHandler ()
		{
			if (cb_setCropAndTransformID_Z == null)
				cb_setCropAndTransformID_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetCropAndTransformID_Z);
			return cb_setCropAndTransformID_Z;
		}

		/// <summary>
		/// Java calls this to assign the property, and the assignment goes through the C# setter,
		/// including any override.
		/// </summary>
		static void n_SetCropAndTransformID_Z (IntPtr jnienv, IntPtr native__this, bool cropAndTransformID)
		{
			global::IO.Pelmerel.Plugin.ID.MrzConfig __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.ID.MrzConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CropAndTransformID = cropAndTransformID;
		}
#pragma warning restore 0169

		static IntPtr id_isCropAndTransformID;
		static IntPtr id_setCropAndTransformID_Z;
		public virtual unsafe bool CropAndTransformID {
			[Register ("isCropAndTransformID", "()Z", "GetIsCropAndTransformIDHandler")]
			get {
				if (id_isCropAndTransformID == IntPtr.Zero)
					id_isCropAndTransformID = JNIEnv.GetMethodID (class_ref, "isCropAndTransformID", "()Z");
				// With a subclass, a virtual Java call could dispatch back into a C# override, so
				// the call is made non-virtually on ThresholdClass; that path looks up the method
				// ID again on every call instead of caching it.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isCropAndTransformID);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isCropAndTransformID", "()Z"));
			}
			[Register ("setCropAndTransformID", "(Z)V", "GetSetCropAndTransformID_ZHandler")]
			set {
				if (id_setCropAndTransformID_Z == IntPtr.Zero)
					id_setCropAndTransformID_Z = JNIEnv.GetMethodID (class_ref, "setCropAndTransformID", "(Z)V");
				// One stack-allocated JValue carries the boolean argument, and it is valid only
				// for the duration of this call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setCropAndTransformID_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCropAndTransformID", "(Z)V"), __args);
			}
		}
		static Delegate cb_isStrictMode;
#pragma warning disable 0169
		static Delegate GetIsStrictModeHandler ()
		{
			if (cb_isStrictMode == null)
				cb_isStrictMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsStrictMode);
			return cb_isStrictMode;
		}

		static bool n_IsStrictMode (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Pelmerel.Plugin.ID.MrzConfig __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.ID.MrzConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.StrictMode;
		}
#pragma warning restore 0169

		static Delegate cb_setStrictMode_Z;
#pragma warning disable 0169
		static Delegate GetSetStrictMode_ZHandler ()
		{
			if (cb_setStrictMode_Z == null)
				cb_setStrictMode_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetStrictMode_Z);
			return cb_setStrictMode_Z;
		}

		static void n_SetStrictMode_Z (IntPtr jnienv, IntPtr native__this, bool strictMode)
		{
			global::IO.Pelmerel.Plugin.ID.MrzConfig __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.ID.MrzConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StrictMode = strictMode;
		}
#pragma warning restore 0169

		static IntPtr id_isStrictMode;
		static IntPtr id_setStrictMode_Z;
		/// <summary>
		/// Same pattern as CropAndTransformID, with its own cached method IDs and callback
		/// delegates.
		/// </summary>
		public virtual unsafe bool StrictMode {
			[Register ("isStrictMode", "()Z", "GetIsStrictModeHandler")]
			get {
				if (id_isStrictMode == IntPtr.Zero)
					id_isStrictMode = JNIEnv.GetMethodID (class_ref, "isStrictMode", "()Z");
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isStrictMode);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isStrictMode", "()Z"));
			}
			[Register ("setStrictMode", "(Z)V", "GetSetStrictMode_ZHandler")]
			set {
				if (id_setStrictMode_Z == IntPtr.Zero)
					id_setStrictMode_Z = JNIEnv.GetMethodID (class_ref, "setStrictMode", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setStrictMode_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setStrictMode", "(Z)V"), __args);
			}
		}
	}
}
