/*
 * Wraps the Java LicensePlateScanViewPlugin, a ScanViewPlugin subclass, and exposes its two Java
 * constructors to .NET. One builds the view plugin from a context, an existing AbstractScanPlugin
 * and a ScanViewPluginConfig. The other takes a context, a license key string, the config and an
 * id string. Both put their arguments in a stack-allocated JValue array and create the Java object
 * in two steps, picking the Java class by whether the runtime type is exactly this class or a
 * managed subclass.
 */
using System;
using Android.Runtime;
using Android.OS;
using Android.Util;
using Android.Content;
using Android.Graphics;
using Android.Content.Res;
using Android.Views;
using Android.Widget;
using AT.Zalnelix.Pelmerel.Models;
using Android.Hardware.Camera2;
using IO.Pelmerel.Plugin;
using IO.Pelmerel.View;

namespace IO.Pelmerel.Plugin.Licenseplate
{
	/// <summary>
	/// Maps this type to the existing Java class, with no Java wrapper class produced for it.
	/// </summary>
	[global::Android.Runtime.Register ("io/pelmerel/plugin/licenseplate/LicensePlateScanViewPlugin", DoNotGenerateAcw=true)]
	public class LicensePlateScanViewPlugin : global::IO.Pelmerel.View.ScanViewPlugin {
		/// <summary>
		/// Own class handle, hiding the ScanViewPlugin field so method ID lookups use this Java
		/// class.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("io/pelmerel/plugin/licenseplate/LicensePlateScanViewPlugin", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (LicensePlateScanViewPlugin); }
		}

		/// <summary>
		/// Wraps a Java view plugin that already exists. The transfer value decides who releases
		/// the passed reference.
		/// </summary>
		protected LicensePlateScanViewPlugin (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cache for the three-argument constructor's ID. It is kept apart from the four-argument
		/// overload's cache below.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Lio_pelmerel_plugin_AbstractScanPlugin_Lio_pelmerel_view_ScanViewPluginConfig_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.pelmerel.plugin.licenseplate']/class[@name='LicensePlateScanViewPlugin']/constructor[@name='LicensePlateScanViewPlugin' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='io.pelmerel.plugin.AbstractScanPlugin'] and parameter[3][@type='io.pelmerel.view.ScanViewPluginConfig']]"
		[Register (".ctor", "(Landroid/content/Context;Lio/pelmerel/plugin/AbstractScanPlugin;Lio/pelmerel/view/ScanViewPluginConfig;)V", "")]
		public unsafe LicensePlateScanViewPlugin (global::Android.Content.Context context, global::IO.Pelmerel.Plugin.AbstractScanPlugin scanPlugin, global::IO.Pelmerel.View.ScanViewPluginConfig config) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips construction when a Java object is already bound to this instance.
			if (Handle != IntPtr.Zero)
				return;

			// All three arguments are already Java-backed objects, so their handles are used
			// directly. Unlike the string overload, nothing has to be deleted afterwards.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (context);
			__args [1] = new JValue (scanPlugin);
			__args [2] = new JValue (config);
			// A managed subclass gets its Java object from the Java class matching its own type,
			// which lets Java-side calls reach its overrides. The signature string picks the
			// matching constructor there.
			if (GetType () != typeof (LicensePlateScanViewPlugin)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Lio/pelmerel/plugin/AbstractScanPlugin;Lio/pelmerel/view/ScanViewPluginConfig;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Lio/pelmerel/plugin/AbstractScanPlugin;Lio/pelmerel/view/ScanViewPluginConfig;)V", __args);
				return;
			}

			// Exact type: the cached <init> ID of the Java LicensePlateScanViewPlugin is fetched
			// on first use.
			if (id_ctor_Landroid_content_Context_Lio_pelmerel_plugin_AbstractScanPlugin_Lio_pelmerel_view_ScanViewPluginConfig_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Lio_pelmerel_plugin_AbstractScanPlugin_Lio_pelmerel_view_ScanViewPluginConfig_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Lio/pelmerel/plugin/AbstractScanPlugin;Lio/pelmerel/view/ScanViewPluginConfig;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Lio_pelmerel_plugin_AbstractScanPlugin_Lio_pelmerel_view_ScanViewPluginConfig_, __args),
					JniHandleOwnership.TransferLocalRef);
			// The handle is set before the constructor body runs, so any callback made during Java
			// construction finds this managed instance.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Lio_pelmerel_plugin_AbstractScanPlugin_Lio_pelmerel_view_ScanViewPluginConfig_, __args);
		}

		/// <summary>
		/// Separate ID cache for the four-argument overload, since its signature differs.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Ljava_lang_String_Lio_pelmerel_view_ScanViewPluginConfig_Ljava_lang_String_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.pelmerel.plugin.licenseplate']/class[@name='LicensePlateScanViewPlugin']/constructor[@name='LicensePlateScanViewPlugin' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='io.pelmerel.view.ScanViewPluginConfig'] and parameter[4][@type='java.lang.String']]"
		[Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;Lio/pelmerel/view/ScanViewPluginConfig;Ljava/lang/String;)V", "")]
		public unsafe LicensePlateScanViewPlugin (global::Android.Content.Context context, string licenseKey, global::IO.Pelmerel.View.ScanViewPluginConfig config, string id) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// licenseKey and id are the only arguments that need new Java strings. Both are
			// released in finally, including when the Java constructor throws.
			IntPtr native_licenseKey = JNIEnv.NewString (licenseKey);
			IntPtr native_id = JNIEnv.NewString (id);
			try {
				// Slot order follows the Java signature: context, licenseKey, config, id.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (context);
				__args [1] = new JValue (native_licenseKey);
				__args [2] = new JValue (config);
				__args [3] = new JValue (native_id);
				// Subclass path, as in the other constructor, but with the four-argument
				// signature.
				if (GetType () != typeof (LicensePlateScanViewPlugin)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Ljava/lang/String;Lio/pelmerel/view/ScanViewPluginConfig;Ljava/lang/String;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Ljava/lang/String;Lio/pelmerel/view/ScanViewPluginConfig;Ljava/lang/String;)V", __args);
					return;
				}

				if (id_ctor_Landroid_content_Context_Ljava_lang_String_Lio_pelmerel_view_ScanViewPluginConfig_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Ljava_lang_String_Lio_pelmerel_view_ScanViewPluginConfig_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Ljava/lang/String;Lio/pelmerel/view/ScanViewPluginConfig;Ljava/lang/String;)V");
				// Exact type: the Java object is built with the cached four-argument constructor
				// ID.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_Lio_pelmerel_view_ScanViewPluginConfig_Ljava_lang_String_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_Lio_pelmerel_view_ScanViewPluginConfig_Ljava_lang_String_, __args);
			} finally {
				// Frees only the local references this constructor created. The context and config
				// handles belong to their own wrappers.
				JNIEnv.DeleteLocalRef (native_licenseKey);
				JNIEnv.DeleteLocalRef (native_id);
			}
		}
	}
}
