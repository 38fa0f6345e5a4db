/*
 * Wraps the Java class io/pelmerel/plugin/ocr/OcrScanViewPlugin so .NET code can build it in two
 * ways, read and replace its OCR configuration, and ask it to copy a trained data file by name and
 * hash. Outgoing calls look up JNI method IDs on first use and keep them in static fields.
 * Incoming calls from Java arrive through the n_ methods, whose delegates are built once by the
 * handler getters named in each Register attribute. Every member checks GetType() against
 * ThresholdType, calling Java virtually for this exact type and nonvirtually for a managed
 * subclass so overrides do not recurse. Strings sent to Java become local references that are
 * deleted in finally blocks.
 */
using System;
using Android.Runtime;

namespace IO.Pelmerel.Plugin.Ocr
{
	/// <java-name>io/pelmerel/plugin/ocr/OcrScanViewPlugin</java-name>
	[global::Android.Runtime.Register ("io/pelmerel/plugin/ocr/OcrScanViewPlugin", DoNotGenerateAcw=true)]
	public partial class OcrScanViewPlugin : global::IO.Pelmerel.View.ScanViewPlugin {
		/// <summary>
		/// Class handle shared by every instance; it is zero until class_ref first asks FindClass
		/// for it, and later accesses reuse the stored value.
		/// </summary>
		internal static new IntPtr java_class_handle;

		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("io/pelmerel/plugin/ocr/OcrScanViewPlugin", ref java_class_handle);
			}
		}

		/// <summary>
		/// These two members drive dispatch in every method below: when the runtime type differs
		/// from ThresholdType, calls go nonvirtually to this Java class, so a managed override does
		/// not call itself again.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (OcrScanViewPlugin); }
		}

		/// <summary>
		/// The runtime uses this to wrap an existing Java object; transfer says whether the wrapper
		/// takes over the reference.
		/// </summary>
		protected OcrScanViewPlugin (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Method ID of the three-argument Java constructor, looked up on the first exact-type
		/// construction only.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Lio_pelmerel_plugin_AbstractScanPlugin_Lio_pelmerel_view_ScanViewPluginConfig_;
		[Register (".ctor", "(Landroid/content/Context;Lio/pelmerel/plugin/AbstractScanPlugin;Lio/pelmerel/view/ScanViewPluginConfig;)V", "")]
		public unsafe OcrScanViewPlugin (global::Android.Content.Context context, global::IO.Pelmerel.Plugin.AbstractScanPlugin scanPlugin, global::IO.Pelmerel.View.ScanViewPluginConfig config) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when Java created the object first, so the constructor
			// stops here instead of making a second Java instance.
			if (Handle != IntPtr.Zero)
				return;

			// None of these three arguments is a string, so no local references are created and no
			// finally block is needed.
			global::Android.Runtime.JValue *__args = stackalloc global::Android.Runtime.JValue [3];
			__args [0] = new JValue (context);
			__args [1] = new JValue (scanPlugin);
			__args [2] = new JValue (config);
			// A managed subclass gets its Java instance created from its own type and the same
			// signature, not from this class.
			if (GetType () != typeof (OcrScanViewPlugin)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Lio/pelmerel/plugin/AbstractScanPlugin;Lio/pelmerel/view/ScanViewPluginConfig;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Lio/pelmerel/plugin/AbstractScanPlugin;Lio/pelmerel/view/ScanViewPluginConfig;)V", __args);
				return;
			}

			if (id_ctor_Landroid_content_Context_Lio_pelmerel_plugin_AbstractScanPlugin_Lio_pelmerel_view_ScanViewPluginConfig_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Lio_pelmerel_plugin_AbstractScanPlugin_Lio_pelmerel_view_ScanViewPluginConfig_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Lio/pelmerel/plugin/AbstractScanPlugin;Lio/pelmerel/view/ScanViewPluginConfig;)V");
			// The handle is set before FinishCreateInstance runs the Java constructor, so
			// callbacks made during that constructor already reach this managed object.
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Lio_pelmerel_plugin_AbstractScanPlugin_Lio_pelmerel_view_ScanViewPluginConfig_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Lio_pelmerel_plugin_AbstractScanPlugin_Lio_pelmerel_view_ScanViewPluginConfig_, __args);
		}

		/// <summary>
		/// Method ID of the five-argument constructor, which takes a license key and OCR config
		/// instead of an existing scan plugin.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_Lio_pelmerel_view_ScanViewPluginConfig_Ljava_lang_String_;
		/// <java-name>
		/// OcrScanViewPlugin(Context, String, PelmerelOcrConfig, ScanViewPluginConfig, String)
		/// </java-name>
		[Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;Lat/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig;Lio/pelmerel/view/ScanViewPluginConfig;Ljava/lang/String;)V", "")]
		public unsafe OcrScanViewPlugin (global::Android.Content.Context context, string licenseKey, global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig ocrConfig, global::IO.Pelmerel.View.ScanViewPluginConfig config, string id) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Stops at once if a Java object already backs this wrapper, so nothing is allocated
			// twice.
			if (Handle != IntPtr.Zero)
				return;

			// Both strings become local references; the finally block deletes them on every path,
			// including the early return for subclasses.
			IntPtr native_licenseKey = JNIEnv.NewString (licenseKey);
			IntPtr native_id = JNIEnv.NewString (id);
			try {
				// Slot order must match the Java signature: context, licenseKey, ocrConfig,
				// config, id. Note that id comes last here but second in the Mrz constructor.
				global::Android.Runtime.JValue *__args = stackalloc global::Android.Runtime.JValue [5];
				__args [0] = new JValue (context);
				__args [1] = new JValue (native_licenseKey);
				__args [2] = new JValue (ocrConfig);
				__args [3] = new JValue (config);
				__args [4] = new JValue (native_id);
				// Subclass path: the Java instance is created from GetType() with the signature
				// string, and the cached method ID is not used.
				if (GetType () != typeof (OcrScanViewPlugin)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Ljava/lang/String;Lat/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig;Lio/pelmerel/view/ScanViewPluginConfig;Ljava/lang/String;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Ljava/lang/String;Lat/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig;Lio/pelmerel/view/ScanViewPluginConfig;Ljava/lang/String;)V", __args);
					return;
				}

				if (id_ctor_Landroid_content_Context_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_Lio_pelmerel_view_ScanViewPluginConfig_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_Lio_pelmerel_view_ScanViewPluginConfig_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Ljava/lang/String;Lat/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig;Lio/pelmerel/view/ScanViewPluginConfig;Ljava/lang/String;)V");
				// Exact type: the cached ID is used, and the handle is attached before the Java
				// constructor body runs.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_Lio_pelmerel_view_ScanViewPluginConfig_Ljava_lang_String_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_Lio_pelmerel_view_ScanViewPluginConfig_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_licenseKey);
				JNIEnv.DeleteLocalRef (native_id);
			}
		}

		/// <summary>
		/// The callback delegate for Java's getPelmerelOcrConfig is built once and then returned on
		/// every later request.
		/// </summary>
		static Delegate cb_getPelmerelOcrConfig;
		static Delegate GetGetPelmerelOcrConfigHandler ()
		{
			if (cb_getPelmerelOcrConfig == null)
				cb_getPelmerelOcrConfig = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPelmerelOcrConfig);
			return cb_getPelmerelOcrConfig;
		}

		/// <summary>
		/// Reads the property on the managed peer and turns the result into a new local JNI handle,
		/// because Java expects a reference it can use after the return.
		/// </summary>
		static IntPtr n_GetPelmerelOcrConfig (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Ocr.OcrScanViewPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).PelmerelOcrConfig);
		}

		static Delegate cb_setPelmerelOcrConfig_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_;
		static Delegate GetSetPelmerelOcrConfig_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_Handler ()
		{
			if (cb_setPelmerelOcrConfig_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_ == null)
				cb_setPelmerelOcrConfig_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPelmerelOcrConfig_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_);
			return cb_setPelmerelOcrConfig_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_;
		}

		/// <summary>
		/// Wraps both incoming references without taking over ownership, since Java still owns
		/// them, then assigns through the virtual setter.
		/// </summary>
		static void n_SetPelmerelOcrConfig_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_ (IntPtr jnienv, IntPtr native__this, IntPtr native_config)
		{
			global::IO.Pelmerel.Plugin.Ocr.OcrScanViewPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Ocr.OcrScanViewPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig config = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig> (native_config, JniHandleOwnership.DoNotTransfer);
			__this.PelmerelOcrConfig = config;
		}

		/// <summary>
		/// Method IDs of the config getter and setter; zero means not yet resolved.
		/// </summary>
		static IntPtr id_getPelmerelOcrConfig;
		static IntPtr id_setPelmerelOcrConfig_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_;
		public virtual unsafe global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig PelmerelOcrConfig {
			[Register ("getPelmerelOcrConfig", "()Lat/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig;", "GetGetPelmerelOcrConfigHandler")]
			get {
				if (id_getPelmerelOcrConfig == IntPtr.Zero)
					id_getPelmerelOcrConfig = JNIEnv.GetMethodID (class_ref, "getPelmerelOcrConfig", "()Lat/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig;");
				// The returned local reference is handed to GetObject with TransferLocalRef, so
				// the wrapper takes it over and the caller must not delete it.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig> (JNIEnv.CallObjectMethod  (Handle, id_getPelmerelOcrConfig), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPelmerelOcrConfig", "()Lat/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setPelmerelOcrConfig", "(Lat/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig;)V", "GetSetPelmerelOcrConfig_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_Handler")]
			set {
				if (id_setPelmerelOcrConfig_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_ == IntPtr.Zero)
					id_setPelmerelOcrConfig_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_ = JNIEnv.GetMethodID (class_ref, "setPelmerelOcrConfig", "(Lat/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig;)V");
				// The config object is passed as the single JValue argument; the stack buffer
				// lasts until the call returns.
				JValue *__args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setPelmerelOcrConfig_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPelmerelOcrConfig", "(Lat/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig;)V"), __args);
			}
		}

		/// <summary>
		/// Lazily built delegate through which Java's copyTrainedData reaches an overriding managed
		/// subclass.
		/// </summary>
		static Delegate cb_copyTrainedData_Ljava_lang_String_Ljava_lang_String_;
		static Delegate GetCopyTrainedData_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_copyTrainedData_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_copyTrainedData_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_CopyTrainedData_Ljava_lang_String_Ljava_lang_String_);
			return cb_copyTrainedData_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts both Java strings to .NET strings without freeing the caller's references, then
		/// calls the virtual method.
		/// </summary>
		static void n_CopyTrainedData_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fileName, IntPtr native_fileHash)
		{
			global::IO.Pelmerel.Plugin.Ocr.OcrScanViewPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Ocr.OcrScanViewPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string fileName = JNIEnv.GetString (native_fileName, JniHandleOwnership.DoNotTransfer);
			string fileHash = JNIEnv.GetString (native_fileHash, JniHandleOwnership.DoNotTransfer);
			__this.CopyTrainedData (fileName, fileHash);
		}

		static IntPtr id_copyTrainedData_Ljava_lang_String_Ljava_lang_String_;
		[Register ("copyTrainedData", "(Ljava/lang/String;Ljava/lang/String;)V", "GetCopyTrainedData_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void CopyTrainedData (string fileName, string fileHash)
		{
			// The method ID is resolved once; the subclass branch below looks it up again on each
			// call.
			if (id_copyTrainedData_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_copyTrainedData_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "copyTrainedData", "(Ljava/lang/String;Ljava/lang/String;)V");
			// fileName and fileHash become local references in that order, matching the two
			// arguments of the Java signature.
			IntPtr native_fileName = JNIEnv.NewString (fileName);
			IntPtr native_fileHash = JNIEnv.NewString (fileHash);
			try {
				JValue *__args = stackalloc JValue [2];
				__args [0] = new JValue (native_fileName);
				__args [1] = new JValue (native_fileHash);
				// Exact type dispatches virtually; a subclass calls the Java copyTrainedData body
				// nonvirtually so its own override is not re-entered.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_copyTrainedData_Ljava_lang_String_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "copyTrainedData", "(Ljava/lang/String;Ljava/lang/String;)V"), __args);
			} finally {
				// Both references are deleted even if the Java call throws, so repeated calls do
				// not build up local references.
				JNIEnv.DeleteLocalRef (native_fileName);
				JNIEnv.DeleteLocalRef (native_fileHash);
			}
		}

	}
}
