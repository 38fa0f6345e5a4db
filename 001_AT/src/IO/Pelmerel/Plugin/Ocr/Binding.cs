/*
 * Exposes a Java OCR scan plugin and its result type to C# through JNI: each managed member
 * resolves a Java method ID, packs its arguments into a JValue block and calls into the Java
 * object held by Handle. Calls also run the other way. The handler getters named in the Register
 * attributes build cached delegates, and each delegate finds the managed wrapper for a Java this
 * pointer and invokes the matching virtual member, so a C# subclass override can answer a Java
 * call. The exact-type check in each instance member picks a virtual JNI call for the bound type
 * itself and a nonvirtual call on the Java class for subclasses. Strings and lists become JNI
 * local references that the creating method deletes in a finally block.
 */
using System;
using Android.Runtime;

namespace IO.Pelmerel.Plugin.Ocr {


	/// <summary>
	/// DoNotGenerateAcw keeps the build from emitting a Java wrapper class for this type, because
	/// the Java class named in the attribute already exists. A managed subclass is instead created
	/// through its own Java type in the constructor below.
	/// </summary>
	[global::Android.Runtime.Register ("io/pelmerel/plugin/ocr/OcrScanPlugin", DoNotGenerateAcw=true)]
	public class OcrScanPlugin : global::IO.Pelmerel.Plugin.AbstractScanPlugin {

		/// <summary>
		/// Register ties this constant to the Java field named in the attribute, so C# code can
		/// read the value without a JNI call.
		/// </summary>
		[Register ("PELMEREL_OCR_BUNDLE_PATH")]
		public const string PelmerelOcrBundlePath = "pelmerel/module_pelmerel_ocr";

		/// <summary>
		/// Holds the Java class reference once FindClass has resolved it. The new modifier hides
		/// the base class's field, so this type caches its own class rather than the base one.
		/// </summary>
		internal new static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get {
				// FindClass gets the field by ref, so the first read resolves the class and stores
				// it there, and later reads return the stored handle.
				return JNIEnv.FindClass ("io/pelmerel/plugin/ocr/OcrScanPlugin", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark where the bound Java implementation lives. Members
		/// below compare ThresholdType with GetType() to choose between virtual and nonvirtual
		/// dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (OcrScanPlugin); }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer says whether this wrapper
		/// takes over the given reference or only borrows it.
		/// </summary>
		protected OcrScanPlugin (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached ID of the four-argument Java constructor; it stays zero until the first
		/// exact-type construction looks it up.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_;
		/// <summary>
		/// Creates a new Java plugin object from a context, an id string, a license key string and
		/// a config object, and binds this wrapper to it.
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Lat/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig;)V", "")]
		public unsafe OcrScanPlugin (global::Android.Content.Context context, string id, string licenseKey, global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig config) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already attached to this wrapper, so no
			// second Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			// Both strings become local references before the try, so the finally block releases
			// them on every path. Context and config are passed as their existing handles, so they
			// get no new references.
			IntPtr native_id = JNIEnv.NewString (id);
			IntPtr native_licenseKey = JNIEnv.NewString (licenseKey);
			try {
				// The argument block lives on the stack only for this call. Its slot order must
				// match the order of the parameters in the signature string.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (context);
				__args [1] = new JValue (native_id);
				__args [2] = new JValue (native_licenseKey);
				__args [3] = new JValue (config);
				// Managed subclasses take this branch. StartCreateInstance gets the subclass type,
				// so the Java object is built from that type's own Java class and Java calls reach
				// the subclass overrides. The cached constructor ID is not used on this branch.
				if (((object) this).GetType () != typeof (OcrScanPlugin)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (((object) this).GetType (), "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Lat/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// StartCreateInstance only allocates the Java object, and FinishCreateInstance
					// runs its constructor. SetHandle sits between the two calls, so this wrapper
					// is bound before the Java constructor body runs.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Lat/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig;)V", __args);
					return;
				}

				// Only the exact bound type reaches this point. The constructor ID is looked up
				// once and then reused by every later construction.
				if (id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Lat/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig;)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_, __args);
			} finally {
				// Frees the string local references made above. JNI local reference tables are
				// limited, so skipping this would hold the references until control returns to
				// Java.
				JNIEnv.DeleteLocalRef (native_id);
				JNIEnv.DeleteLocalRef (native_licenseKey);
			}
		}

		/// <summary>
		/// Cached delegate for the config getter's Java-to-managed path; it is built on first
		/// request and reused afterwards.
		/// </summary>
		static Delegate cb_getPelmerelOcrConfig;
#pragma warning disable 0169
		/// <summary>
		/// The getter's Register attribute names this method. The runtime calls it to get the
		/// native callback, and JNINativeWrapper.CreateDelegate wraps that callback so managed
		/// exceptions are handled before control goes back to Java.
		/// </summary>
		static Delegate GetGetPelmerelOcrConfigHandler ()
		{
			if (cb_getPelmerelOcrConfig == null)
				cb_getPelmerelOcrConfig = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPelmerelOcrConfig);
			return cb_getPelmerelOcrConfig;
		}

		/// <summary>
		/// Runs when Java calls the config getter on an object whose managed peer overrides it. It
		/// borrows the Java this reference to find the wrapper, then returns the property value as
		/// a new local reference.
		/// </summary>
		static IntPtr n_GetPelmerelOcrConfig (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Pelmerel.Plugin.Ocr.OcrScanPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Ocr.OcrScanPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.PelmerelOcrConfig);
		}
#pragma warning restore 0169

		static Delegate cb_setPelmerelOcrConfig_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_;
#pragma warning disable 0169
		static Delegate GetSetPelmerelOcrConfig_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_Handler ()
		{
			if (cb_setPelmerelOcrConfig_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_ == null)
				cb_setPelmerelOcrConfig_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPelmerelOcrConfig_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_);
			return cb_setPelmerelOcrConfig_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_;
		}

		/// <summary>
		/// Setter counterpart of the getter path: both incoming handles are wrapped without taking
		/// ownership, then the property is assigned so a managed override of the setter runs.
		/// </summary>
		static void n_SetPelmerelOcrConfig_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_ (IntPtr jnienv, IntPtr native__this, IntPtr native_config)
		{
			global::IO.Pelmerel.Plugin.Ocr.OcrScanPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Ocr.OcrScanPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig config = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig> (native_config, JniHandleOwnership.DoNotTransfer);
			__this.PelmerelOcrConfig = config;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs for the config getter and setter, each filled on first use by its own
		/// accessor.
		/// </summary>
		static IntPtr id_getPelmerelOcrConfig;
		static IntPtr id_setPelmerelOcrConfig_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_;
		/// <summary>
		/// Reads and writes the config held by the Java object; the wrapper keeps no copy of it in
		/// a managed field.
		/// </summary>
		public virtual unsafe global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig PelmerelOcrConfig {
			[Register ("getPelmerelOcrConfig", "()Lat/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig;", "GetGetPelmerelOcrConfigHandler")]
			get {
				if (id_getPelmerelOcrConfig == IntPtr.Zero)
					id_getPelmerelOcrConfig = JNIEnv.GetMethodID (class_ref, "getPelmerelOcrConfig", "()Lat/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig;");
				// For the exact type a virtual JNI call is enough. For a subclass a virtual call
				// could reach the Java override, which calls back into the managed override, and a
				// base call from there would loop, so the nonvirtual call pins the bound Java
				// implementation. That branch looks up its method ID on every call instead of
				// caching it.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig> (JNIEnv.CallObjectMethod  (Handle, id_getPelmerelOcrConfig), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrConfig> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPelmerelOcrConfig", "()Lat/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig;")), JniHandleOwnership.TransferLocalRef);
			}

			[Register ("setPelmerelOcrConfig", "(Lat/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig;)V", "GetSetPelmerelOcrConfig_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_Handler")]
			set {
				if (id_setPelmerelOcrConfig_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_ == IntPtr.Zero)
					id_setPelmerelOcrConfig_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_ = JNIEnv.GetMethodID (class_ref, "setPelmerelOcrConfig", "(Lat/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig;)V");
				// One-slot block holding the handle of the value being assigned.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setPelmerelOcrConfig_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrConfig_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPelmerelOcrConfig", "(Lat/zalnelix/pelmerel/modules/ocr/PelmerelOcrConfig;)V"), __args);
			}
		}

		static IntPtr id_copyTrainedData_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Static overload: passes a context, a file name and a file hash to the Java static method
		/// of the same name. No instance is needed, and a static call has no override to route
		/// around, so there is no dispatch check.
		/// </summary>
		[Register ("copyTrainedData", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static unsafe void CopyTrainedData (global::Android.Content.Context context, string fileName, string fileHash)
		{
			if (id_copyTrainedData_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_copyTrainedData_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "copyTrainedData", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V");
			// The two strings are released in the finally block, even if the Java call throws.
			IntPtr native_fileName = JNIEnv.NewString (fileName);
			IntPtr native_fileHash = JNIEnv.NewString (fileHash);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (context);
				__args [1] = new JValue (native_fileName);
				__args [2] = new JValue (native_fileHash);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_copyTrainedData_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_fileName);
				JNIEnv.DeleteLocalRef (native_fileHash);
			}
		}

		/// <summary>
		/// Cached delegate for the instance overload of copyTrainedData. The static overload has no
		/// handler, so Java cannot route it to managed code.
		/// </summary>
		static Delegate cb_copyTrainedData_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetCopyTrainedData_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_copyTrainedData_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_copyTrainedData_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_CopyTrainedData_Ljava_lang_String_Ljava_lang_String_);
			return cb_copyTrainedData_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for the instance overload. Both Java strings are copied into
		/// managed strings without releasing Java's references, then the virtual method runs so a
		/// subclass override answers.
		/// </summary>
		static void n_CopyTrainedData_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fileName, IntPtr native_fileHash)
		{
			global::IO.Pelmerel.Plugin.Ocr.OcrScanPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Ocr.OcrScanPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string fileName = JNIEnv.GetString (native_fileName, JniHandleOwnership.DoNotTransfer);
			string fileHash = JNIEnv.GetString (native_fileHash, JniHandleOwnership.DoNotTransfer);
			__this.CopyTrainedData (fileName, fileHash);
		}
#pragma warning restore 0169

		static IntPtr id_copyTrainedData_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Shares its Java name with the static overload. JNI tells the two apart by signature,
		/// which is why each has its own cached method ID.
		/// </summary>
		[Register ("copyTrainedData", "(Ljava/lang/String;Ljava/lang/String;)V", "GetCopyTrainedData_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void CopyTrainedData (string fileName, string fileHash)
		{
			if (id_copyTrainedData_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_copyTrainedData_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "copyTrainedData", "(Ljava/lang/String;Ljava/lang/String;)V");
			IntPtr native_fileName = JNIEnv.NewString (fileName);
			IntPtr native_fileHash = JNIEnv.NewString (fileHash);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_fileName);
				__args [1] = new JValue (native_fileHash);
				// Same dispatch choice as the config accessors: virtual for the exact type,
				// nonvirtual through ThresholdClass for subclasses.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_copyTrainedData_Ljava_lang_String_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "copyTrainedData", "(Ljava/lang/String;Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_fileName);
				JNIEnv.DeleteLocalRef (native_fileHash);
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
		/// Wraps the Java argument as a plain Java object without taking ownership, then calls the
		/// managed override so a subclass can handle it.
		/// </summary>
		static void n_OnFinishedWithOutput_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Pelmerel.Plugin.Ocr.OcrScanPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Ocr.OcrScanPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnFinishedWithOutput (p0);
		}
#pragma warning restore 0169

		static IntPtr id_onFinishedWithOutput_Ljava_lang_Object_;
		/// <summary>
		/// Overrides the base class member of the same Java name. The argument is typed only as a
		/// Java object, so the Java side decides its runtime type.
		/// </summary>
		[Register ("onFinishedWithOutput", "(Ljava/lang/Object;)V", "GetOnFinishedWithOutput_Ljava_lang_Object_Handler")]
		protected override unsafe void OnFinishedWithOutput (global::Java.Lang.Object p0)
		{
			if (id_onFinishedWithOutput_Ljava_lang_Object_ == IntPtr.Zero)
				id_onFinishedWithOutput_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "onFinishedWithOutput", "(Ljava/lang/Object;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The exact-type check prevents a managed override that calls base from re-entering
			// itself through Java.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onFinishedWithOutput_Ljava_lang_Object_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onFinishedWithOutput", "(Ljava/lang/Object;)V"), __args);
		}

	}

	/// <summary>
	/// Managed view of a Java result object that adds a thresholded image to the base scan result.
	/// It uses the same class caching and dispatch rules as the plugin type.
	/// </summary>
	[global::Android.Runtime.Register ("io/pelmerel/plugin/ocr/OcrScanResult", DoNotGenerateAcw=true)]
	public class OcrScanResult : global::IO.Pelmerel.Plugin.ScanResult {
		/// <summary>
		/// Hides the base class's cached handle, so this type resolves and keeps its own Java
		/// class.
		/// </summary>
		internal new static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("io/pelmerel/plugin/ocr/OcrScanResult", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (OcrScanResult); }
		}

		protected OcrScanResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Ljava_lang_String_Ljava_util_List_Ljava_lang_Integer_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_lang_String_Lat_zalnelix_pelmerel_models_PelmerelImage_;
		/// <summary>
		/// Creates the Java result from a plugin id, an outline of points, a confidence value,
		/// three images and a result string, in that signature order.
		/// </summary>
		[Register (".ctor", "(Ljava/lang/String;Ljava/util/List;Ljava/lang/Integer;Lat/zalnelix/pelmerel/models/PelmerelImage;Lat/zalnelix/pelmerel/models/PelmerelImage;Ljava/lang/String;Lat/zalnelix/pelmerel/models/PelmerelImage;)V", "")]
		public unsafe OcrScanResult (string pluginId, global::System.Collections.Generic.IList<global::Android.Graphics.PointF> outline, global::Java.Lang.Integer confidence, global::AT.Zalnelix.Pelmerel.Models.PelmerelImage cutoutImage, global::AT.Zalnelix.Pelmerel.Models.PelmerelImage fullImage, string result, global::AT.Zalnelix.Pelmerel.Models.PelmerelImage thresholdedImage) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A wrapper that already has a Java object attached returns at once, so no second
			// instance is created.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_pluginId = JNIEnv.NewString (pluginId);
			// The managed point list is converted into a Java list local reference and deleted in
			// finally, like the two strings. Confidence and the three images are passed as their
			// existing handles.
			IntPtr native_outline = global::Android.Runtime.JavaList<global::Android.Graphics.PointF>.ToLocalJniHandle (outline);
			IntPtr native_result = JNIEnv.NewString (result);
			try {
				// Seven slots, filled in the order the constructor signature lists its parameters;
				// a mismatch would hand Java arguments of the wrong type.
				JValue* __args = stackalloc JValue [7];
				__args [0] = new JValue (native_pluginId);
				__args [1] = new JValue (native_outline);
				__args [2] = new JValue (confidence);
				__args [3] = new JValue (cutoutImage);
				__args [4] = new JValue (fullImage);
				__args [5] = new JValue (native_result);
				__args [6] = new JValue (thresholdedImage);
				// Subclasses are built through their own Java type, so overrides of the result
				// getters can answer Java callers.
				if (((object) this).GetType () != typeof (OcrScanResult)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (((object) this).GetType (), "(Ljava/lang/String;Ljava/util/List;Ljava/lang/Integer;Lat/zalnelix/pelmerel/models/PelmerelImage;Lat/zalnelix/pelmerel/models/PelmerelImage;Ljava/lang/String;Lat/zalnelix/pelmerel/models/PelmerelImage;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;Ljava/util/List;Ljava/lang/Integer;Lat/zalnelix/pelmerel/models/PelmerelImage;Lat/zalnelix/pelmerel/models/PelmerelImage;Ljava/lang/String;Lat/zalnelix/pelmerel/models/PelmerelImage;)V", __args);
					return;
				}

				// The exact-type constructor ID is cached after its first lookup.
				if (id_ctor_Ljava_lang_String_Ljava_util_List_Ljava_lang_Integer_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_lang_String_Lat_zalnelix_pelmerel_models_PelmerelImage_ == IntPtr.Zero)
					id_ctor_Ljava_lang_String_Ljava_util_List_Ljava_lang_Integer_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_lang_String_Lat_zalnelix_pelmerel_models_PelmerelImage_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;Ljava/util/List;Ljava/lang/Integer;Lat/zalnelix/pelmerel/models/PelmerelImage;Lat/zalnelix/pelmerel/models/PelmerelImage;Ljava/lang/String;Lat/zalnelix/pelmerel/models/PelmerelImage;)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_Ljava_util_List_Ljava_lang_Integer_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_lang_String_Lat_zalnelix_pelmerel_models_PelmerelImage_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_Ljava_util_List_Ljava_lang_Integer_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_lang_String_Lat_zalnelix_pelmerel_models_PelmerelImage_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_pluginId);
				JNIEnv.DeleteLocalRef (native_outline);
				JNIEnv.DeleteLocalRef (native_result);
			}
		}

		/// <summary>
		/// Cached delegate for the getter's Java-to-managed path.
		/// </summary>
		static Delegate cb_getThresholdedImage;
#pragma warning disable 0169
		static Delegate GetGetThresholdedImageHandler ()
		{
			if (cb_getThresholdedImage == null)
				cb_getThresholdedImage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetThresholdedImage);
			return cb_getThresholdedImage;
		}

		/// <summary>
		/// Returns the managed property value to Java as a new local reference, after borrowing the
		/// Java this reference to find the wrapper.
		/// </summary>
		static IntPtr n_GetThresholdedImage (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Pelmerel.Plugin.Ocr.OcrScanResult __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Ocr.OcrScanResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ThresholdedImage);
		}
#pragma warning restore 0169

		static IntPtr id_getThresholdedImage;
		/// <summary>
		/// The value is read from the Java object on each access; the wrapper stores no copy.
		/// </summary>
		public virtual unsafe global::AT.Zalnelix.Pelmerel.Models.PelmerelImage ThresholdedImage {
			[Register ("getThresholdedImage", "()Lat/zalnelix/pelmerel/models/PelmerelImage;", "GetGetThresholdedImageHandler")]
			get {
				if (id_getThresholdedImage == IntPtr.Zero)
					id_getThresholdedImage = JNIEnv.GetMethodID (class_ref, "getThresholdedImage", "()Lat/zalnelix/pelmerel/models/PelmerelImage;");
				// TransferLocalRef hands the returned local reference to the new wrapper, which
				// then owns it. Subclasses again use the nonvirtual call to reach the Java
				// implementation.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Models.PelmerelImage> (JNIEnv.CallObjectMethod  (Handle, id_getThresholdedImage), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Models.PelmerelImage> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getThresholdedImage", "()Lat/zalnelix/pelmerel/models/PelmerelImage;")), JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
