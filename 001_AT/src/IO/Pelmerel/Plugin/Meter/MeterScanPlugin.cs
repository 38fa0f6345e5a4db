/*
 * Wraps a Java scan plugin class so that .NET code can both call it and subclass it. Outgoing
 * calls use JNI method IDs cached in static fields. When the runtime type is a .NET subclass, the
 * call is made nonvirtually against ThresholdClass, so the Java implementation runs instead of
 * dispatching back into the .NET override. Incoming calls go the other way: each Register
 * attribute names a Get…Handler, whose cached delegate points at an n_ method that turns JNI
 * handles into wrappers and calls the virtual .NET member. The constructor must create the Java
 * peer before any member is used, since every call reads Handle.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Util;
using IO.Pelmerel.Plugin;

namespace IO.Pelmerel.Plugin.Meter
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.pelmerel.plugin.meter']/class[@name='MeterScanPlugin']"
	[global::Android.Runtime.Register ("io/pelmerel/plugin/meter/MeterScanPlugin", DoNotGenerateAcw=true)]
	public class MeterScanPlugin : global::IO.Pelmerel.Plugin.AbstractScanPlugin {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("io/pelmerel/plugin/meter/MeterScanPlugin", ref java_class_handle);
			}
		}

		/// <summary>
		/// Names the Java class whose own implementation the nonvirtual calls target whenever the
		/// runtime type is a subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// If GetType() equals this type exactly, the ordinary virtual call is used; any subclass
		/// type takes the nonvirtual path.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (MeterScanPlugin); }
		}

		/// <summary>
		/// Wraps an existing Java object without running the Java constructor; it is used when a
		/// reference comes back from Java, and subclasses can chain to it.
		/// </summary>
		protected MeterScanPlugin (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.pelmerel.plugin.meter']/class[@name='MeterScanPlugin']/constructor[@name='MeterScanPlugin' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe MeterScanPlugin (global::Android.Content.Context context, string id, string licenseKey)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call left Handle at zero, so a non-zero value here means a Java peer is
			// already bound, for instance during activation from a Java-side construction, and
			// building another is skipped.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Both strings become Java local references before the try block. The finally block
			// deletes them on every path, including the early return in the subclass branch.
			IntPtr native_id = JNIEnv.NewString (id);
			IntPtr native_licenseKey = JNIEnv.NewString (licenseKey);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (context);
				__args [1] = new JValue (native_id);
				__args [2] = new JValue (native_licenseKey);
				// A .NET subclass has its own Java peer class, so StartCreateInstance is given the
				// subclass type and finds the constructor with this signature there, instead of
				// using the cached MeterScanPlugin ID.
				if (((object) this).GetType () != typeof (MeterScanPlugin)) {
					SetHandle (
							JNIEnv.StartCreateInstance (((object) this).GetType (), "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// Construction happens in two steps: StartCreateInstance allocates the Java
					// object and SetHandle binds it to this wrapper, then FinishCreateInstance
					// runs the Java constructor. Any callback made from that constructor therefore
					// already finds the .NET object.
					JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", __args);
					return;
				}

				// For an exact MeterScanPlugin, the ID of the three-argument <init> is cached like
				// the other IDs and used with class_ref.
				if (id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_id);
				JNIEnv.DeleteLocalRef (native_licenseKey);
			}
		}

		/// <summary>
		/// Cached delegate for the getScanMode callback from Java; the static field keeps it alive
		/// for as long as Java may call it.
		/// </summary>
		static Delegate cb_getScanMode;
#pragma warning disable 0169
		static Delegate GetGetScanModeHandler ()
		{
			// CreateDelegate wraps n_GetScanMode so that a .NET exception thrown inside it goes to
			// the runtime's exception handling instead of crossing the JNI boundary unhandled.
			if (cb_getScanMode == null)
				cb_getScanMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetScanMode);
			return cb_getScanMode;
		}

		/// <summary>
		/// Entry point when Java calls getScanMode on an object whose .NET type overrides ScanMode.
		/// native__this is still owned by Java, hence DoNotTransfer, and the virtual property call
		/// reaches the override.
		/// </summary>
		static IntPtr n_GetScanMode (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Pelmerel.Plugin.Meter.MeterScanPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Meter.MeterScanPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a new local reference to the result; a null ScanMode
			// becomes a null reference.
			return JNIEnv.ToLocalJniHandle (__this.ScanMode);
		}
#pragma warning restore 0169

		static Delegate cb_setScanMode_Lio_pelmerel_plugin_meter_MeterScanMode_;
#pragma warning disable 0169
		static Delegate GetSetScanMode_Lio_pelmerel_plugin_meter_MeterScanMode_Handler ()
		{
			if (cb_setScanMode_Lio_pelmerel_plugin_meter_MeterScanMode_ == null)
				cb_setScanMode_Lio_pelmerel_plugin_meter_MeterScanMode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetScanMode_Lio_pelmerel_plugin_meter_MeterScanMode_);
			return cb_setScanMode_Lio_pelmerel_plugin_meter_MeterScanMode_;
		}

		static void n_SetScanMode_Lio_pelmerel_plugin_meter_MeterScanMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_scanMode)
		{
			global::IO.Pelmerel.Plugin.Meter.MeterScanPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Meter.MeterScanPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument handle also belongs to the Java caller, so the wrapper is made with
			// DoNotTransfer and the reference is not deleted here.
			global::IO.Pelmerel.Plugin.Meter.MeterScanMode scanMode = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Meter.MeterScanMode> (native_scanMode, JniHandleOwnership.DoNotTransfer);
			__this.ScanMode = scanMode;
		}
#pragma warning restore 0169

		static IntPtr id_getScanMode;
		static IntPtr id_setScanMode_Lio_pelmerel_plugin_meter_MeterScanMode_;
		public virtual unsafe global::IO.Pelmerel.Plugin.Meter.MeterScanMode ScanMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin.meter']/class[@name='MeterScanPlugin']/method[@name='getScanMode' and count(parameter)=0]"
			[Register ("getScanMode", "()Lio/pelmerel/plugin/meter/MeterScanMode;", "GetGetScanModeHandler")]
			get {
				if (id_getScanMode == IntPtr.Zero)
					id_getScanMode = JNIEnv.GetMethodID (class_ref, "getScanMode", "()Lio/pelmerel/plugin/meter/MeterScanMode;");
				// The plain virtual call is used only for an exact MeterScanPlugin. From a
				// subclass it would dispatch through Java to the .NET override, and an override
				// calling base.ScanMode would loop back here endlessly. The nonvirtual path looks
				// up its method ID again on every call.
				if (((object) this).GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Meter.MeterScanMode> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getScanMode), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Meter.MeterScanMode> (JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getScanMode", "()Lio/pelmerel/plugin/meter/MeterScanMode;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin.meter']/class[@name='MeterScanPlugin']/method[@name='setScanMode' and count(parameter)=1 and parameter[1][@type='io.pelmerel.plugin.meter.MeterScanMode']]"
			[Register ("setScanMode", "(Lio/pelmerel/plugin/meter/MeterScanMode;)V", "GetSetScanMode_Lio_pelmerel_plugin_meter_MeterScanMode_Handler")]
			set {
				if (id_setScanMode_Lio_pelmerel_plugin_meter_MeterScanMode_ == IntPtr.Zero)
					id_setScanMode_Lio_pelmerel_plugin_meter_MeterScanMode_ = JNIEnv.GetMethodID (class_ref, "setScanMode", "(Lio/pelmerel/plugin/meter/MeterScanMode;)V");
				// The argument is built from the wrapper's Java handle without creating a new
				// local reference, so there is nothing to release in a finally block.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setScanMode_Lio_pelmerel_plugin_meter_MeterScanMode_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setScanMode", "(Lio/pelmerel/plugin/meter/MeterScanMode;)V"), __args);
			}
		}

		static Delegate cb_onFinishedWithOutput_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetOnFinishedWithOutput_Ljava_lang_Object_Handler ()
		{
			if (cb_onFinishedWithOutput_Ljava_lang_Object_ == null)
				cb_onFinishedWithOutput_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnFinishedWithOutput_Ljava_lang_Object_);
			return cb_onFinishedWithOutput_Ljava_lang_Object_;
		}

		/// <summary>
		/// Called from Java on an object whose .NET type overrides OnFinishedWithOutput. p0 arrives
		/// as a plain Java.Lang.Object, so an override has to cast it to the type it expects.
		/// </summary>
		static void n_OnFinishedWithOutput_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Pelmerel.Plugin.Meter.MeterScanPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Meter.MeterScanPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnFinishedWithOutput (p0);
		}
#pragma warning restore 0169

		static IntPtr id_onFinishedWithOutput_Ljava_lang_Object_;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin.meter']/class[@name='MeterScanPlugin']/method[@name='onFinishedWithOutput' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("onFinishedWithOutput", "(Ljava/lang/Object;)V", "GetOnFinishedWithOutput_Ljava_lang_Object_Handler")]
		protected override unsafe void OnFinishedWithOutput (global::Java.Lang.Object p0)
		{
			if (id_onFinishedWithOutput_Ljava_lang_Object_ == IntPtr.Zero)
				id_onFinishedWithOutput_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "onFinishedWithOutput", "(Ljava/lang/Object;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Same threshold test as ScanMode: from a subclass, an override that calls base
			// reaches the Java implementation once instead of calling itself.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onFinishedWithOutput_Ljava_lang_Object_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onFinishedWithOutput", "(Ljava/lang/Object;)V"), __args);
		}

		static Delegate cb_setSerialNumberCharWhitelist_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetSerialNumberCharWhitelist_Ljava_lang_String_Handler ()
		{
			if (cb_setSerialNumberCharWhitelist_Ljava_lang_String_ == null)
				cb_setSerialNumberCharWhitelist_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSerialNumberCharWhitelist_Ljava_lang_String_);
			return cb_setSerialNumberCharWhitelist_Ljava_lang_String_;
		}

		static void n_SetSerialNumberCharWhitelist_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_whiteList)
		{
			global::IO.Pelmerel.Plugin.Meter.MeterScanPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Meter.MeterScanPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string is converted with DoNotTransfer because the calling Java code still
			// owns it.
			string whiteList = JNIEnv.GetString (native_whiteList, JniHandleOwnership.DoNotTransfer);
			__this.SetSerialNumberCharWhitelist (whiteList);
		}
#pragma warning restore 0169

		static IntPtr id_setSerialNumberCharWhitelist_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin.meter']/class[@name='MeterScanPlugin']/method[@name='setSerialNumberCharWhitelist' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setSerialNumberCharWhitelist", "(Ljava/lang/String;)V", "GetSetSerialNumberCharWhitelist_Ljava_lang_String_Handler")]
		public virtual unsafe void SetSerialNumberCharWhitelist (string whiteList)
		{
			if (id_setSerialNumberCharWhitelist_Ljava_lang_String_ == IntPtr.Zero)
				id_setSerialNumberCharWhitelist_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setSerialNumberCharWhitelist", "(Ljava/lang/String;)V");
			// The whitelist becomes a Java string whose local reference is released in finally,
			// even when the Java method throws.
			IntPtr native_whiteList = JNIEnv.NewString (whiteList);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_whiteList);
				// Mirrors the ScanMode setter, so a subclass override that calls base passes the
				// whitelist on to the Java implementation.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setSerialNumberCharWhitelist_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSerialNumberCharWhitelist", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_whiteList);
			}
		}

		static Delegate cb_setSerialNumberValidationRegex_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetSerialNumberValidationRegex_Ljava_lang_String_Handler ()
		{
			if (cb_setSerialNumberValidationRegex_Ljava_lang_String_ == null)
				cb_setSerialNumberValidationRegex_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSerialNumberValidationRegex_Ljava_lang_String_);
			return cb_setSerialNumberValidationRegex_Ljava_lang_String_;
		}

		static void n_SetSerialNumberValidationRegex_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_regexString)
		{
			global::IO.Pelmerel.Plugin.Meter.MeterScanPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Meter.MeterScanPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string regexString = JNIEnv.GetString (native_regexString, JniHandleOwnership.DoNotTransfer);
			__this.SetSerialNumberValidationRegex (regexString);
		}
#pragma warning restore 0169

		static IntPtr id_setSerialNumberValidationRegex_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin.meter']/class[@name='MeterScanPlugin']/method[@name='setSerialNumberValidationRegex' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setSerialNumberValidationRegex", "(Ljava/lang/String;)V", "GetSetSerialNumberValidationRegex_Ljava_lang_String_Handler")]
		public virtual unsafe void SetSerialNumberValidationRegex (string regexString)
		{
			if (id_setSerialNumberValidationRegex_Ljava_lang_String_ == IntPtr.Zero)
				id_setSerialNumberValidationRegex_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setSerialNumberValidationRegex", "(Ljava/lang/String;)V");
			// Handles strings the same way as SetSerialNumberCharWhitelist: a local reference is
			// created for regexString and released in finally on every path.
			IntPtr native_regexString = JNIEnv.NewString (regexString);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_regexString);
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setSerialNumberValidationRegex_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSerialNumberValidationRegex", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_regexString);
			}
		}

	}
}
