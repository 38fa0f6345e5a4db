/*
 * Lets managed code create a Java meter scan view plugin, get and set its scan mode, and set
 * whether scanning cancels on a result. One constructor builds it around an existing scan plugin;
 * since LicensePlateScanPlugin derives from AbstractScanPlugin, it is one type that can be passed
 * there. The other constructor builds it from a license key, a config and an id string. Each
 * member pairs a managed-to-Java call through a cached method ID with a Java-to-managed handler
 * named in its Register attribute. That way ScanMode and SetCancelOnResult overrides in a managed
 * subclass are also seen by calls from Java.
 */
using System;

using Android.Content;
using Android.Runtime;
using IO.Pelmerel.Plugin;
using IO.Pelmerel.View;
using Java.Lang;

namespace IO.Pelmerel.Plugin.Meter {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.pelmerel.plugin.meter']/class[@name='MeterScanViewPlugin']"
	[global::Android.Runtime.Register ("io/pelmerel/plugin/meter/MeterScanViewPlugin", DoNotGenerateAcw=true)]
	public class MeterScanViewPlugin : global::IO.Pelmerel.View.ScanViewPlugin {
		/// <summary>
		/// This field hides the base ScanViewPlugin's cached reference, so this class resolves its
		/// own Java class.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("io/pelmerel/plugin/meter/MeterScanViewPlugin", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MeterScanViewPlugin); }
		}

		/// <summary>
		/// Wraps a Java view plugin that already exists; only the reference and its ownership mode
		/// are taken.
		/// </summary>
		protected MeterScanViewPlugin (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Landroid_content_Context_Lio_pelmerel_plugin_AbstractScanPlugin_Lio_pelmerel_view_ScanViewPluginConfig_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.pelmerel.plugin.meter']/class[@name='MeterScanViewPlugin']/constructor[@name='MeterScanViewPlugin' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='io.pelmerel.plugin.AbstractScanPlugin'] and parameter[3][@type='io.pelmerel.view.ScanViewPluginConfig']]"
		[Register (".ctor", "(Landroid/content/Context;Lio/pelmerel/plugin/AbstractScanPlugin;Lio/pelmerel/view/ScanViewPluginConfig;)V", "")]
		public unsafe MeterScanViewPlugin (global::Android.Content.Context context, global::IO.Pelmerel.Plugin.AbstractScanPlugin scanPlugin, global::IO.Pelmerel.View.ScanViewPluginConfig config)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The constructor returns without creating anything if a peer handle is already set.
			if (Handle != IntPtr.Zero)
				return;

			// This constructor creates no JNI strings, so it has no try/finally. Context, scan
			// plugin and config are passed as their existing Java handles.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (context);
			__args [1] = new JValue (scanPlugin);
			__args [2] = new JValue (config);
			// A managed subclass builds its Java peer from its own type, and the cached
			// constructor ID below is skipped.
			if (GetType () != typeof (MeterScanViewPlugin)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Lio/pelmerel/plugin/AbstractScanPlugin;Lio/pelmerel/view/ScanViewPluginConfig;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Lio/pelmerel/plugin/AbstractScanPlugin;Lio/pelmerel/view/ScanViewPluginConfig;)V", __args);
				return;
			}

			// This ID is cached in its own static field, separate from the four-argument
			// constructor's ID, because the two signatures differ.
			if (id_ctor_Landroid_content_Context_Lio_pelmerel_plugin_AbstractScanPlugin_Lio_pelmerel_view_ScanViewPluginConfig_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Lio_pelmerel_plugin_AbstractScanPlugin_Lio_pelmerel_view_ScanViewPluginConfig_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Lio/pelmerel/plugin/AbstractScanPlugin;Lio/pelmerel/view/ScanViewPluginConfig;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Lio_pelmerel_plugin_AbstractScanPlugin_Lio_pelmerel_view_ScanViewPluginConfig_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Lio_pelmerel_plugin_AbstractScanPlugin_Lio_pelmerel_view_ScanViewPluginConfig_, __args);
		}

		/// <summary>
		/// Order matters here: the license key comes second and the id last. LicensePlateScanPlugin
		/// takes the id before the license key, and swapping them here would still compile because
		/// both are strings.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Ljava_lang_String_Lio_pelmerel_view_ScanViewPluginConfig_Ljava_lang_String_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.pelmerel.plugin.meter']/class[@name='MeterScanViewPlugin']/constructor[@name='MeterScanViewPlugin' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='io.pelmerel.view.ScanViewPluginConfig'] and parameter[4][@type='java.lang.String']]"
		[Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;Lio/pelmerel/view/ScanViewPluginConfig;Ljava/lang/String;)V", "")]
		public unsafe MeterScanViewPlugin (global::Android.Content.Context context, string licenseKey, global::IO.Pelmerel.View.ScanViewPluginConfig config, string id)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Both strings become local references, and the finally block releases them on every
			// exit path.
			IntPtr native_licenseKey = JNIEnv.NewString (licenseKey);
			IntPtr native_id = JNIEnv.NewString (id);
			try {
				// The four slots follow the signature: context, license key, config, id.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (context);
				__args [1] = new JValue (native_licenseKey);
				__args [2] = new JValue (config);
				__args [3] = new JValue (native_id);
				// As in the three-argument constructor, a subclass is created from its own Java
				// type and returns early. The finally block still runs.
				if (GetType () != typeof (MeterScanViewPlugin)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Ljava/lang/String;Lio/pelmerel/view/ScanViewPluginConfig;Ljava/lang/String;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Ljava/lang/String;Lio/pelmerel/view/ScanViewPluginConfig;Ljava/lang/String;)V", __args);
					return;
				}

				if (id_ctor_Landroid_content_Context_Ljava_lang_String_Lio_pelmerel_view_ScanViewPluginConfig_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Ljava_lang_String_Lio_pelmerel_view_ScanViewPluginConfig_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Ljava/lang/String;Lio/pelmerel/view/ScanViewPluginConfig;Ljava/lang/String;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_Lio_pelmerel_view_ScanViewPluginConfig_Ljava_lang_String_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_Lio_pelmerel_view_ScanViewPluginConfig_Ljava_lang_String_, __args);
			} finally {
				// These deletes happen only after FinishCreateInstance has used the arguments, or
				// after a failure.
				JNIEnv.DeleteLocalRef (native_licenseKey);
				JNIEnv.DeleteLocalRef (native_id);
			}
		}


		/// <summary>
		/// This cache is separate from MeterScanResult's field of the same name; each class keeps
		/// its own handler delegate.
		/// </summary>
		static Delegate cb_getScanMode;
#pragma warning disable 0169
		static Delegate GetGetScanModeHandler ()
		{
			if (cb_getScanMode == null)
				cb_getScanMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetScanMode);
			return cb_getScanMode;
		}

		/// <summary>
		/// A Java call to getScanMode is routed to the managed getter, and its result is returned
		/// as a new local reference.
		/// </summary>
		static IntPtr n_GetScanMode (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Pelmerel.Plugin.Meter.MeterScanViewPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Meter.MeterScanViewPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ScanMode);
		}
#pragma warning restore 0169

		static IntPtr id_getScanMode;
		/// <summary>
		/// The setter keeps its own handler delegate, separate from the getter's.
		/// </summary>
		static Delegate cb_setScanMode_Lio_pelmerel_plugin_meter_MeterScanMode_;
#pragma warning disable 0169
		static Delegate GetSetScanMode_Lio_pelmerel_plugin_meter_MeterScanMode_Handler ()
		{
			if (cb_setScanMode_Lio_pelmerel_plugin_meter_MeterScanMode_ == null)
				cb_setScanMode_Lio_pelmerel_plugin_meter_MeterScanMode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetScanMode_Lio_pelmerel_plugin_meter_MeterScanMode_);
			return cb_setScanMode_Lio_pelmerel_plugin_meter_MeterScanMode_;
		}

		/// <summary>
		/// A Java call to setScanMode lands here. The argument is wrapped without taking over the
		/// caller's reference and is assigned through the virtual setter, so a managed override of
		/// the setter is honoured.
		/// </summary>
		static void n_SetScanMode_Lio_pelmerel_plugin_meter_MeterScanMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_scanMode)
		{
			global::IO.Pelmerel.Plugin.Meter.MeterScanViewPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Meter.MeterScanViewPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Pelmerel.Plugin.Meter.MeterScanMode scanMode = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Meter.MeterScanMode> (native_scanMode, JniHandleOwnership.DoNotTransfer);
			__this.ScanMode = scanMode;
		}
#pragma warning restore 0169

		/// <summary>
		/// The setter's method ID is cached separately from the getter's ID.
		/// </summary>
		static IntPtr id_setScanMode_Lio_pelmerel_plugin_meter_MeterScanMode_;
		public virtual unsafe global::IO.Pelmerel.Plugin.Meter.MeterScanMode ScanMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin.meter']/class[@name='MeterScanViewPlugin']/method[@name='getScanMode' and count(parameter)=0]"
			[Register ("getScanMode", "()Lio/pelmerel/plugin/meter/MeterScanMode;", "GetGetScanModeHandler")]
			get {
				// The getter's method ID is resolved on first use against this class's Java class.
				if (id_getScanMode == IntPtr.Zero)
					id_getScanMode = JNIEnv.GetMethodID (class_ref, "getScanMode", "()Lio/pelmerel/plugin/meter/MeterScanMode;");
				// The returned local reference is wrapped with TransferLocalRef, so it is released
				// once the managed object exists.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Meter.MeterScanMode> (JNIEnv.CallObjectMethod (Handle, id_getScanMode), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Meter.MeterScanMode> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getScanMode", "()Lio/pelmerel/plugin/meter/MeterScanMode;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin.meter']/class[@name='MeterScanViewPlugin']/method[@name='setScanMode' and count(parameter)=1 and parameter[1][@type='io.pelmerel.plugin.meter.MeterScanMode']]"
			[Register ("setScanMode", "(Lio/pelmerel/plugin/meter/MeterScanMode;)V", "GetSetScanMode_Lio_pelmerel_plugin_meter_MeterScanMode_Handler")]
			set {
				if (id_setScanMode_Lio_pelmerel_plugin_meter_MeterScanMode_ == IntPtr.Zero)
					id_setScanMode_Lio_pelmerel_plugin_meter_MeterScanMode_ = JNIEnv.GetMethodID (class_ref, "setScanMode", "(Lio/pelmerel/plugin/meter/MeterScanMode;)V");
				JValue* __args = stackalloc JValue [1];
				// The new mode is passed as its Java handle in the single argument slot.
				__args [0] = new JValue (value);
				// An exact instance calls setScanMode virtually. A subclass calls this class's
				// Java setter nonvirtually so that a base call from its override does not re-enter
				// the override.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setScanMode_Lio_pelmerel_plugin_meter_MeterScanMode_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setScanMode", "(Lio/pelmerel/plugin/meter/MeterScanMode;)V"), __args);
			}
		}

		static Delegate cb_setCancelOnResult_Z;
#pragma warning disable 0169
		static Delegate GetSetCancelOnResult_ZHandler ()
		{
			if (cb_setCancelOnResult_Z == null)
				cb_setCancelOnResult_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetCancelOnResult_Z);
			return cb_setCancelOnResult_Z;
		}

		/// <summary>
		/// Java's boolean arrives as a managed bool and is passed on to the virtual method, so a
		/// subclass override receives it.
		/// </summary>
		static void n_SetCancelOnResult_Z (IntPtr jnienv, IntPtr native__this, bool isCancelOnResult)
		{
			global::IO.Pelmerel.Plugin.Meter.MeterScanViewPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Meter.MeterScanViewPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetCancelOnResult (isCancelOnResult);
		}
#pragma warning restore 0169

		static IntPtr id_setCancelOnResult_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin.meter']/class[@name='MeterScanViewPlugin']/method[@name='setCancelOnResult' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setCancelOnResult", "(Z)V", "GetSetCancelOnResult_ZHandler")]
		public virtual unsafe void SetCancelOnResult (bool isCancelOnResult)
		{
			// The method ID is resolved once for the "(Z)V" signature and then reused.
			if (id_setCancelOnResult_Z == IntPtr.Zero)
				id_setCancelOnResult_Z = JNIEnv.GetMethodID (class_ref, "setCancelOnResult", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			// The flag is carried as a JNI boolean, matching the Z in the signature.
			__args [0] = new JValue (isCancelOnResult);
			// Dispatch follows the same split as the other members: virtual for an exact instance,
			// nonvirtual on ThresholdClass for a managed subclass.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setCancelOnResult_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCancelOnResult", "(Z)V"), __args);
		}

	}
}
