/*
 * Binds a Java scan plugin class that extends AbstractScanPlugin, together with its nested
 * ScanMode Java enum. Construction turns the id and license key into Java strings and passes them,
 * with the context and IdConfig, to the Java four-argument constructor; the strings are freed
 * afterwards. The IdConfig property and OnFinishedWithOutput forward to the Java getter, setter
 * and method through cached method IDs, and ThresholdType decides between virtual and non-virtual
 * dispatch. In the other direction, static handler methods build cached callback delegates that
 * Java uses to reach managed overrides of those members. ScanMode exposes the enum's valueOf,
 * values and its DRIVING_LICENSE and MRZ constants as static members.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace IO.Pelmerel.Plugin.ID {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.pelmerel.plugin.id']/class[@name='IdScanPlugin']"
	[global::Android.Runtime.Register ("io/pelmerel/plugin/id/IdScanPlugin", DoNotGenerateAcw=true)]
	public class IdScanPlugin : global::IO.Pelmerel.Plugin.AbstractScanPlugin {

		/// <summary>
		/// Class reference cached by FindClass on first access through class_ref. The nested
		/// ScanMode keeps its own separate cache.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("io/pelmerel/plugin/id/IdScanPlugin", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IdScanPlugin); }
		}

		/// <summary>
		/// Wraps an existing Java object by handle instead of creating a new one.
		/// </summary>
		protected IdScanPlugin (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lio_pelmerel_plugin_id_IdConfig_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.pelmerel.plugin.id']/class[@name='IdScanPlugin']/constructor[@name='IdScanPlugin' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='io.pelmerel.plugin.id.IdConfig']]"
		[Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Lio/pelmerel/plugin/id/IdConfig;)V", "")]
		public unsafe IdScanPlugin (global::Android.Content.Context context, string id, string licenseKey, global::IO.Pelmerel.Plugin.ID.IdConfig idConfig) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns at once when the Java side already created this object and a handle is
			// attached.
			if (Handle != IntPtr.Zero)
				return;

			// Both strings become Java local references before the try block. The finally block
			// deletes them whether construction succeeds or throws.
			IntPtr native_id = JNIEnv.NewString (id);
			IntPtr native_licenseKey = JNIEnv.NewString (licenseKey);
			try {
				// Arguments follow the Java constructor's parameter order: Context, String,
				// String, IdConfig. This matches the four entries of the descriptor, which ends in
				// V for a void return. The stack storage lasts only for this call.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (context);
				__args [1] = new JValue (native_id);
				__args [2] = new JValue (native_licenseKey);
				__args [3] = new JValue (idConfig);
				// A managed subclass gets an instance of the Java class registered for that
				// subclass, created through the constructor with the same four-argument signature.
				// Start and finish are separate so the handle is attached before that constructor
				// can call back.
				if (GetType () != typeof (IdScanPlugin)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Lio/pelmerel/plugin/id/IdConfig;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Lio/pelmerel/plugin/id/IdConfig;)V", __args);
					return;
				}

				// For IdScanPlugin itself, the constructor method ID is looked up once and cached
				// in the static field.
				if (id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lio_pelmerel_plugin_id_IdConfig_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lio_pelmerel_plugin_id_IdConfig_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Lio/pelmerel/plugin/id/IdConfig;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lio_pelmerel_plugin_id_IdConfig_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lio_pelmerel_plugin_id_IdConfig_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_id);
				JNIEnv.DeleteLocalRef (native_licenseKey);
			}
		}

		/// <summary>
		/// Delegate cached by GetGetIdConfigHandler, the handler named in the getter's Register
		/// attribute. Java uses it to call getIdConfig on a managed override.
		/// </summary>
		static Delegate cb_getIdConfig;
#pragma warning disable 0169
		static Delegate GetGetIdConfigHandler ()
		{
			if (cb_getIdConfig == null)
				cb_getIdConfig = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIdConfig);
			return cb_getIdConfig;
		}

		static IntPtr n_GetIdConfig (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed wrapper for the Java receiver without taking its reference, then
			// reads IdConfig, running an override if one exists. The result goes back as a new
			// local reference owned by the Java caller.
			global::IO.Pelmerel.Plugin.ID.IdScanPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.ID.IdScanPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.IdConfig);
		}

		static Delegate cb_setIdConfig_Lio_pelmerel_plugin_id_IdConfig_;
		static Delegate GetSetIdConfig_Lio_pelmerel_plugin_id_IdConfig_Handler ()
		{
			if (cb_setIdConfig_Lio_pelmerel_plugin_id_IdConfig_ == null)
				cb_setIdConfig_Lio_pelmerel_plugin_id_IdConfig_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetIdConfig_Lio_pelmerel_plugin_id_IdConfig_);
			return cb_setIdConfig_Lio_pelmerel_plugin_id_IdConfig_;
		}

		static void n_SetIdConfig_Lio_pelmerel_plugin_id_IdConfig_ (IntPtr jnienv, IntPtr native__this, IntPtr native_idConfig)
		{
			global::IO.Pelmerel.Plugin.ID.IdScanPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.ID.IdScanPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming IdConfig reference stays owned by the Java caller, so it is wrapped
			// with DoNotTransfer before being assigned through the managed setter.
			global::IO.Pelmerel.Plugin.ID.IdConfig idConfig = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.ID.IdConfig> (native_idConfig, JniHandleOwnership.DoNotTransfer);
			__this.IdConfig = idConfig;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs for the getter and the setter, each filled on the first use of its accessor.
		/// </summary>
		static IntPtr id_getIdConfig;
		static IntPtr id_setIdConfig_Lio_pelmerel_plugin_id_IdConfig_;
		public virtual unsafe global::IO.Pelmerel.Plugin.ID.IdConfig IdConfig {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin.id']/class[@name='IdScanPlugin']/method[@name='getIdConfig' and count(parameter)=0]"
			[Register ("getIdConfig", "()Lio/pelmerel/plugin/id/IdConfig;", "GetGetIdConfigHandler")]
			get {
				if (id_getIdConfig == IntPtr.Zero)
					id_getIdConfig = JNIEnv.GetMethodID (class_ref, "getIdConfig", "()Lio/pelmerel/plugin/id/IdConfig;");

				// An exact IdScanPlugin calls getIdConfig virtually. A managed subclass calls
				// IdScanPlugin's Java getter non-virtually and looks up that method ID on every
				// call, so an override that reads base.IdConfig does not call itself again.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.ID.IdConfig> (JNIEnv.CallObjectMethod  (Handle, id_getIdConfig), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.ID.IdConfig> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getIdConfig", "()Lio/pelmerel/plugin/id/IdConfig;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setIdConfig", "(Lio/pelmerel/plugin/id/IdConfig;)V", "GetSetIdConfig_Lio_pelmerel_plugin_id_IdConfig_Handler")]
			set {
				if (id_setIdConfig_Lio_pelmerel_plugin_id_IdConfig_ == IntPtr.Zero)
					id_setIdConfig_Lio_pelmerel_plugin_id_IdConfig_ = JNIEnv.GetMethodID (class_ref, "setIdConfig", "(Lio/pelmerel/plugin/id/IdConfig;)V");

				// value is passed as a single JValue, and the same virtual or non-virtual choice
				// as in the getter applies.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setIdConfig_Lio_pelmerel_plugin_id_IdConfig_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setIdConfig", "(Lio/pelmerel/plugin/id/IdConfig;)V"), __args);
			}
		}


		/// <summary>
		/// Callback delegate for Java calls to onFinishedWithOutput, created once by the handler
		/// named in the method's Register attribute.
		/// </summary>
		static Delegate cb_onFinishedWithOutput_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetOnFinishedWithOutput_Ljava_lang_Object_Handler ()
		{
			if (cb_onFinishedWithOutput_Ljava_lang_Object_ == null)
				cb_onFinishedWithOutput_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnFinishedWithOutput_Ljava_lang_Object_);
			return cb_onFinishedWithOutput_Ljava_lang_Object_;
		}

		static void n_OnFinishedWithOutput_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Pelmerel.Plugin.ID.IdScanPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.ID.IdScanPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The output argument is wrapped only as Java.Lang.Object, whatever its Java class,
			// and without taking ownership of the reference.
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnFinishedWithOutput (p0);
		}
#pragma warning restore 0169

		static IntPtr id_onFinishedWithOutput_Ljava_lang_Object_;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin.id']/class[@name='IdScanPlugin']/method[@name='onFinishedWithOutput' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("onFinishedWithOutput", "(Ljava/lang/Object;)V", "GetOnFinishedWithOutput_Ljava_lang_Object_Handler")]
		protected override unsafe void OnFinishedWithOutput (global::Java.Lang.Object p0)
		{
			// Overrides the base class member and forwards the output object to the Java
			// onFinishedWithOutput(Object) method. The method ID is cached after the first lookup.
			if (id_onFinishedWithOutput_Ljava_lang_Object_ == IntPtr.Zero)
				id_onFinishedWithOutput_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "onFinishedWithOutput", "(Ljava/lang/Object;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Exact IdScanPlugin instances dispatch virtually. Managed subclasses reach
			// IdScanPlugin's own Java implementation, which keeps a base call from an override out
			// of a loop.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onFinishedWithOutput_Ljava_lang_Object_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onFinishedWithOutput", "(Ljava/lang/Object;)V"), __args);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='io.pelmerel.plugin.id']/class[@name='IdScanPlugin.ScanMode']"
		[global::Android.Runtime.Register ("io/pelmerel/plugin/id/IdScanPlugin$ScanMode", DoNotGenerateAcw=true)]
		protected internal sealed class ScanMode : global::Java.Lang.Enum {

			/// <summary>
			/// ScanMode caches its own class reference, separate from the outer class's cache.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("io/pelmerel/plugin/id/IdScanPlugin$ScanMode", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (ScanMode); }
			}

			/// <summary>
			/// Java enum constants already exist, so wrappers are made only from handles and there
			/// is no public constructor.
			/// </summary>
			internal ScanMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static IntPtr id_valueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin.id']/class[@name='IdScanPlugin.ScanMode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lio/pelmerel/plugin/id/IdScanPlugin$ScanMode;", "")]
			public static unsafe global::IO.Pelmerel.Plugin.ID.IdScanPlugin.ScanMode ValueOf (string p0)
			{
				// valueOf is static, so its ID comes from GetStaticMethodID and the call goes to
				// the class rather than to an instance.
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lio/pelmerel/plugin/id/IdScanPlugin$ScanMode;");
				// Java's enum valueOf throws for a name that matches no constant, for example a
				// lowercase mrz. The name's local reference is deleted in the finally block either
				// way.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					global::IO.Pelmerel.Plugin.ID.IdScanPlugin.ScanMode __ret = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.ID.IdScanPlugin.ScanMode> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin.id']/class[@name='IdScanPlugin.ScanMode']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lio/pelmerel/plugin/id/IdScanPlugin$ScanMode;", "")]
			public static unsafe global::IO.Pelmerel.Plugin.ID.IdScanPlugin.ScanMode[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lio/pelmerel/plugin/id/IdScanPlugin$ScanMode;");
				try {
					// values returns a Java array in declaration order. GetArray converts it into
					// a managed ScanMode array and takes over the array's local reference.
					return (global::IO.Pelmerel.Plugin.ID.IdScanPlugin.ScanMode[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::IO.Pelmerel.Plugin.ID.IdScanPlugin.ScanMode));
				} finally {
				}
			}

			/// <summary>
			/// Field ID for the DRIVING_LICENSE constant, looked up on the first read of
			/// DrivingLicense.
			/// </summary>
			static IntPtr DRIVING_LICENSE_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.plugin.id']/class[@name='IdScanPlugin.ScanMode']/field[@name='DRIVING_LICENSE']"
			[Register ("DRIVING_LICENSE")]
			public static global::IO.Pelmerel.Plugin.ID.IdScanPlugin.ScanMode DrivingLicense {
				get {
					if (DRIVING_LICENSE_jfieldId == IntPtr.Zero)
						DRIVING_LICENSE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DRIVING_LICENSE", "Lio/pelmerel/plugin/id/IdScanPlugin$ScanMode;");
					// Each read fetches the static field again and wraps the returned local
					// reference, taking ownership of it.
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.ID.IdScanPlugin.ScanMode> (JNIEnv.GetStaticObjectField (class_ref, DRIVING_LICENSE_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID for the MRZ constant, looked up on the first read of Mrz.
			/// </summary>
			static IntPtr MRZ_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.plugin.id']/class[@name='IdScanPlugin.ScanMode']/field[@name='MRZ']"
			[Register ("MRZ")]
			public static global::IO.Pelmerel.Plugin.ID.IdScanPlugin.ScanMode Mrz {
				get {
					if (MRZ_jfieldId == IntPtr.Zero)
						MRZ_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MRZ", "Lio/pelmerel/plugin/id/IdScanPlugin$ScanMode;");
					// Same pattern as DrivingLicense: read the static field and wrap the local
					// reference it returns.
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.ID.IdScanPlugin.ScanMode> (JNIEnv.GetStaticObjectField (class_ref, MRZ_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

		}
	}
}
