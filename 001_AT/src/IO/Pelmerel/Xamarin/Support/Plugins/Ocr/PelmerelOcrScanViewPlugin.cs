/*
 * Managed binding for a Java OCR scan-view plugin class, built from an Android context, a string,
 * an OCR configuration and a view-plugin configuration. Managed calls to AddResultListener reach
 * the Java addResultListener method, and Java calls on a managed subclass come back through the
 * static native callback. The Result event is built on top of this: the first handler causes an
 * IPelmerelOcrResultListenerImplementor to be created and registered through AddResultListener,
 * and later handlers attach to that same implementor while it is still alive.
 */
using System;
using Android.Runtime;

namespace IO.Pelmerel.Xamarin.Support.Plugins.Ocr {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.pelmerel.xamarin.support.plugins.ocr']/class[@name='PelmerelOcrScanViewPlugin']"
	[global::Android.Runtime.Register ("io/pelmerel/xamarin/support/plugins/ocr/PelmerelOcrScanViewPlugin", DoNotGenerateAcw=true)]
	public class PelmerelOcrScanViewPlugin : global::IO.Pelmerel.Plugin.Ocr.OcrScanViewPlugin {
		/// <summary>
		/// Storage for the class handle that class_ref fills on first access; it hides the base
		/// class field, so this type resolves its own Java class.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("io/pelmerel/xamarin/support/plugins/ocr/PelmerelOcrScanViewPlugin", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PelmerelOcrScanViewPlugin); }
		}

		/// <summary>
		/// Wraps an existing Java object without running a Java constructor.
		/// </summary>
		protected PelmerelOcrScanViewPlugin (IntPtr javaReference, JniHandleOwnership transfer) : 
				base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Landroid_content_Context_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_Lio_pelmerel_view_ScanViewPluginConfig_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.pelmerel.xamarin.support.plugins.ocr']/class[@name='PelmerelOcrScanViewPlugin']/constructor[@name='PelmerelOcrScanViewPlugin' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='at.zalnelix.pelmerel.modules.ocr.PelmerelOcrConfig'] and parameter[4][@type='io.pelmerel.view.ScanViewPluginConfig']]"
		[Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;Lat/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig;Lio/pelmerel/view/ScanViewPluginConfig;)V", "")]
		public unsafe PelmerelOcrScanViewPlugin (global::Android.Content.Context p0, string p1, global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig p2, global::IO.Pelmerel.View.ScanViewPluginConfig p3) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java peer already exists, the constructor stops here instead of creating
			// another.
			if (Handle != IntPtr.Zero)
				return;

			// The string becomes a JNI local reference that the constructor call needs. The
			// finally block releases it whether construction succeeds or throws, including on the
			// early return in the subclass branch.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// Slot order must match the JNI signature: Context, String, PelmerelOcrConfig,
				// ScanViewPluginConfig. Reordering the slots passes arguments to the wrong
				// parameters.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				// For a managed subclass, the Java object is created from the subclass's
				// registered type so its peer matches; only an exact PelmerelOcrScanViewPlugin
				// uses the cached constructor ID.
				if (GetType () != typeof (PelmerelOcrScanViewPlugin)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Ljava/lang/String;Lat/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig;Lio/pelmerel/view/ScanViewPluginConfig;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Ljava/lang/String;Lat/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig;Lio/pelmerel/view/ScanViewPluginConfig;)V", __args);
					return;
				}

				// Looked up once per process and kept in the static field for later instances.
				if (id_ctor_Landroid_content_Context_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_Lio_pelmerel_view_ScanViewPluginConfig_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_Lio_pelmerel_view_ScanViewPluginConfig_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Ljava/lang/String;Lat/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig;Lio/pelmerel/view/ScanViewPluginConfig;)V");
				// SetHandle binds the new object before FinishCreateInstance runs the Java
				// constructor with the same four arguments.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_Lio_pelmerel_view_ScanViewPluginConfig_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_Lio_pelmerel_view_ScanViewPluginConfig_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Callback delegate, created on first request and reused.
		/// </summary>
		static Delegate cb_addResultListener_Lio_pelmerel_xamarin_support_plugins_ocr_PelmerelOcrResultListener_;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the Register attribute on AddResultListener. It builds the
		/// wrapped native-callable delegate once and returns it on every later request.
		/// </summary>
		static Delegate GetAddResultListener_Lio_pelmerel_xamarin_support_plugins_ocr_PelmerelOcrResultListener_Handler ()
		{
			if (cb_addResultListener_Lio_pelmerel_xamarin_support_plugins_ocr_PelmerelOcrResultListener_ == null)
				cb_addResultListener_Lio_pelmerel_xamarin_support_plugins_ocr_PelmerelOcrResultListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddResultListener_Lio_pelmerel_xamarin_support_plugins_ocr_PelmerelOcrResultListener_);
			return cb_addResultListener_Lio_pelmerel_xamarin_support_plugins_ocr_PelmerelOcrResultListener_;
		}

		/// <summary>
		/// Java calls to addResultListener on a managed subclass land here. Neither handle is
		/// owned, so nothing is released. The call goes to the virtual AddResultListener, so a
		/// managed override is reached.
		/// </summary>
		static void n_AddResultListener_Lio_pelmerel_xamarin_support_plugins_ocr_PelmerelOcrResultListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			PelmerelOcrScanViewPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Xamarin.Support.Plugins.Ocr.PelmerelOcrScanViewPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Pelmerel.Xamarin.Support.Plugins.Ocr.IPelmerelOcrResultListener p0 = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Xamarin.Support.Plugins.Ocr.IPelmerelOcrResultListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddResultListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cached in a static field on the first call and shared by all instances, since
		/// it is looked up on this class.
		/// </summary>
		static IntPtr id_addResultListener_Lio_pelmerel_xamarin_support_plugins_ocr_PelmerelOcrResultListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.xamarin.support.plugins.ocr']/class[@name='PelmerelOcrScanViewPlugin']/method[@name='addResultListener' and count(parameter)=1 and parameter[1][@type='io.pelmerel.xamarin.support.plugins.ocr.PelmerelOcrResultListener']]"
		[Register ("addResultListener", "(Lio/pelmerel/xamarin/support/plugins/ocr/PelmerelOcrResultListener;)V", "GetAddResultListener_Lio_pelmerel_xamarin_support_plugins_ocr_PelmerelOcrResultListener_Handler")]
		public virtual unsafe void AddResultListener (global::IO.Pelmerel.Xamarin.Support.Plugins.Ocr.IPelmerelOcrResultListener p0)
		{
			if (id_addResultListener_Lio_pelmerel_xamarin_support_plugins_ocr_PelmerelOcrResultListener_ == IntPtr.Zero)
				id_addResultListener_Lio_pelmerel_xamarin_support_plugins_ocr_PelmerelOcrResultListener_ = JNIEnv.GetMethodID (class_ref, "addResultListener", "(Lio/pelmerel/xamarin/support/plugins/ocr/PelmerelOcrResultListener;)V");
			// One slot for the listener, matching the single parameter in the addResultListener
			// signature.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// When the runtime type is exactly PelmerelOcrScanViewPlugin, a normal virtual call is
			// made. For a managed subclass, the method on ThresholdClass is called non-virtually,
			// so an override that calls base does not loop back through Java dispatch into itself.
			// That path looks up the method ID on every call.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_addResultListener_Lio_pelmerel_xamarin_support_plugins_ocr_PelmerelOcrResultListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addResultListener", "(Lio/pelmerel/xamarin/support/plugins/ocr/PelmerelOcrResultListener;)V"), __args);
		}

		/// <summary>
		/// Weak handle to the implementor created for Result. Later subscriptions can reuse it, but
		/// this field does not by itself keep it alive.
		/// </summary>
		WeakReference weak_implementor_AddResultListener;

		public event EventHandler<global::IO.Pelmerel.Xamarin.Support.Plugins.Ocr.PelmerelOcrResultEventArgs> Result {
			add {
				// If the weak reference still yields an implementor, value is added to it.
				// Otherwise __CreateIPelmerelOcrResultListenerImplementor makes a new one,
				// AddResultListener registers it with Java, and value is attached to it.
				global::Java.Interop.EventHelper.AddEventHandler<global::IO.Pelmerel.Xamarin.Support.Plugins.Ocr.IPelmerelOcrResultListener, global::IO.Pelmerel.Xamarin.Support.Plugins.Ocr.IPelmerelOcrResultListenerImplementor>(
						ref weak_implementor_AddResultListener,
						__CreateIPelmerelOcrResultListenerImplementor,
						AddResultListener,
						(__h) => __h.Handler += value);
			}
			remove {
				// Removes value from the implementor's Handler. Once __IsEmpty reports no handlers
				// left, the unregister step throws NotSupportedException instead of calling into
				// Java.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::IO.Pelmerel.Xamarin.Support.Plugins.Ocr.IPelmerelOcrResultListener, global::IO.Pelmerel.Xamarin.Support.Plugins.Ocr.IPelmerelOcrResultListenerImplementor>(
						ref weak_implementor_AddResultListener,
						global::IO.Pelmerel.Xamarin.Support.Plugins.Ocr.IPelmerelOcrResultListenerImplementor.__IsEmpty,
						(__v) => { throw new global::System.NotSupportedException ("Cannot unregister from IO.Pelmerel.Xamarin.Support.Plugins.Ocr.IPelmerelOcrResultListener.AddResultListener"); },
						(__h) => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Passes this plugin as sender, so Result handlers receive the plugin as the event source.
		/// </summary>
		IPelmerelOcrResultListenerImplementor __CreateIPelmerelOcrResultListenerImplementor ()
		{
			return new IPelmerelOcrResultListenerImplementor (this);
		}
	}
}
