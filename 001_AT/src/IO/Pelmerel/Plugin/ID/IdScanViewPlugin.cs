/*
 * Binds a Java scan view plugin class that extends ScanViewPlugin, adding two constructors and no
 * other members. One constructor takes a context, an existing AbstractScanPlugin and a
 * ScanViewPluginConfig. The other takes a context, a license key string, a ScanViewPluginConfig
 * and an IdConfig. Both pass their arguments to the matching Java constructor, either for this
 * class or for the Java class registered for a managed subclass, and attach the resulting handle
 * to the new wrapper.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace IO.Pelmerel.Plugin.ID {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.pelmerel.plugin.id']/class[@name='IdScanViewPlugin']"
	[global::Android.Runtime.Register ("io/pelmerel/plugin/id/IdScanViewPlugin", DoNotGenerateAcw=true)]
	public class IdScanViewPlugin : global::IO.Pelmerel.View.ScanViewPlugin {

		/// <summary>
		/// Class reference cached on first access through class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("io/pelmerel/plugin/id/IdScanViewPlugin", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IdScanViewPlugin); }
		}

		/// <summary>
		/// Wraps an existing Java object by handle, while the two public constructors create a new
		/// Java object.
		/// </summary>
		protected IdScanViewPlugin (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Landroid_content_Context_Lio_pelmerel_plugin_AbstractScanPlugin_Lio_pelmerel_view_ScanViewPluginConfig_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.pelmerel.plugin.id']/class[@name='IdScanViewPlugin']/constructor[@name='IdScanViewPlugin' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='io.pelmerel.plugin.AbstractScanPlugin'] and parameter[3][@type='io.pelmerel.view.ScanViewPluginConfig']]"
		[Register (".ctor", "(Landroid/content/Context;Lio/pelmerel/plugin/AbstractScanPlugin;Lio/pelmerel/view/ScanViewPluginConfig;)V", "")]
		public unsafe IdScanViewPlugin (global::Android.Content.Context context, global::IO.Pelmerel.Plugin.AbstractScanPlugin scanPlugin, global::IO.Pelmerel.View.ScanViewPluginConfig scanViewPluginConfig) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// No Java object is created when a handle is already attached, as when Java
			// constructed this instance first.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Three JValue slots in the Java parameter order: Context, AbstractScanPlugin,
				// ScanViewPluginConfig. All three are Java objects, so no local references need
				// freeing afterwards.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (context);
				__args [1] = new JValue (scanPlugin);
				__args [2] = new JValue (scanViewPluginConfig);
				// A managed subclass gets an instance of its own registered Java class, built
				// through the constructor with this same signature. Start and finish are separate
				// so the handle is attached before that constructor runs.
				if (GetType () != typeof (IdScanViewPlugin)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Lio/pelmerel/plugin/AbstractScanPlugin;Lio/pelmerel/view/ScanViewPluginConfig;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Lio/pelmerel/plugin/AbstractScanPlugin;Lio/pelmerel/view/ScanViewPluginConfig;)V", __args);
					return;
				}

				// For this exact class, the constructor ID is looked up once and kept in the
				// static field.
				if (id_ctor_Landroid_content_Context_Lio_pelmerel_plugin_AbstractScanPlugin_Lio_pelmerel_view_ScanViewPluginConfig_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Lio_pelmerel_plugin_AbstractScanPlugin_Lio_pelmerel_view_ScanViewPluginConfig_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Lio/pelmerel/plugin/AbstractScanPlugin;Lio/pelmerel/view/ScanViewPluginConfig;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Lio_pelmerel_plugin_AbstractScanPlugin_Lio_pelmerel_view_ScanViewPluginConfig_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Lio_pelmerel_plugin_AbstractScanPlugin_Lio_pelmerel_view_ScanViewPluginConfig_, __args);
			} finally {
			}
		}

		static IntPtr id_ctor_Landroid_content_Context_Ljava_lang_String_Lio_pelmerel_view_ScanViewPluginConfig_Lio_pelmerel_plugin_id_IdConfig_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.pelmerel.plugin.id']/class[@name='IdScanViewPlugin']/constructor[@name='IdScanViewPlugin' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='io.pelmerel.view.ScanViewPluginConfig'] and parameter[4][@type='io.pelmerel.plugin.id.IdConfig']]"
		[Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;Lio/pelmerel/view/ScanViewPluginConfig;Lio/pelmerel/plugin/id/IdConfig;)V", "")]
		public unsafe IdScanViewPlugin (global::Android.Content.Context context, string licenseKey, global::IO.Pelmerel.View.ScanViewPluginConfig scanViewPluginConfig, global::IO.Pelmerel.Plugin.ID.IdConfig idConfig) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return as the first constructor when a handle is already attached.
			if (Handle != IntPtr.Zero)
				return;

			// The license key becomes a Java local reference, and the finally block deletes it
			// even when construction throws.
			IntPtr native_licenseKey = JNIEnv.NewString (licenseKey);
			try {
				// Four slots, ordered as the Java constructor expects: Context, String,
				// ScanViewPluginConfig, IdConfig. The order must follow the descriptor's parameter
				// list.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (context);
				__args [1] = new JValue (native_licenseKey);
				__args [2] = new JValue (scanViewPluginConfig);
				__args [3] = new JValue (idConfig);
				if (GetType () != typeof (IdScanViewPlugin)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Ljava/lang/String;Lio/pelmerel/view/ScanViewPluginConfig;Lio/pelmerel/plugin/id/IdConfig;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Ljava/lang/String;Lio/pelmerel/view/ScanViewPluginConfig;Lio/pelmerel/plugin/id/IdConfig;)V", __args);
					return;
				}

				// This constructor has its own cached ID, separate from the three-argument one,
				// because the two signatures differ.
				if (id_ctor_Landroid_content_Context_Ljava_lang_String_Lio_pelmerel_view_ScanViewPluginConfig_Lio_pelmerel_plugin_id_IdConfig_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Ljava_lang_String_Lio_pelmerel_view_ScanViewPluginConfig_Lio_pelmerel_plugin_id_IdConfig_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Ljava/lang/String;Lio/pelmerel/view/ScanViewPluginConfig;Lio/pelmerel/plugin/id/IdConfig;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_Lio_pelmerel_view_ScanViewPluginConfig_Lio_pelmerel_plugin_id_IdConfig_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_Lio_pelmerel_view_ScanViewPluginConfig_Lio_pelmerel_plugin_id_IdConfig_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_licenseKey);
			}
		}
	}
}
