/*
 * Lets managed code build an instance of a Java configuration class, read its flash, camera and
 * preview-alignment settings, and call its init method, all through JNI. It also lets Java calls
 * to those same methods reach managed overrides. Each member looks up its JNI method ID on first
 * use and keeps it in a static field. Constructors and members compare the runtime type with this
 * class to choose between a normal virtual call and a nonvirtual call on this Java class. Each
 * Get...Handler method builds its delegate once, and the matching n_ method turns the Java
 * receiver into its managed wrapper and forwards to the managed member.
 */
using System;
using Android.Runtime;

namespace IO.Pelmerel.View {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.pelmerel.view']/class[@name='BaseScanViewConfig']"
	[global::Android.Runtime.Register ("io/pelmerel/view/BaseScanViewConfig", DoNotGenerateAcw=true)]
	public class BaseScanViewConfig : global::Java.Lang.Object, global::IO.Pelmerel.View.IPelmerelViewConfig {
		/// <summary>
		/// Filled in by FindClass through the ref parameter on the first class_ref read, and reused
		/// by every later read, so the class lookup runs once.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("io/pelmerel/view/BaseScanViewConfig", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType are what the members compare GetType() against to tell
		/// an exact instance of this class from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BaseScanViewConfig); }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether the
		/// wrapper takes ownership of javaReference.
		/// </summary>
		protected BaseScanViewConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.pelmerel.view']/class[@name='BaseScanViewConfig']/constructor[@name='BaseScanViewConfig' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
		public unsafe BaseScanViewConfig (global::Android.Content.Context context, string configFileName) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the Java peer already exists, and running the Java
			// constructor again would create a second Java object for this wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// This local reference is held only for the constructor call and is deleted in the
			// finally block, even when construction throws.
			IntPtr native_configFileName = JNIEnv.NewString (configFileName);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (context);
				__args [1] = new JValue (native_configFileName);
				// A managed subclass has its own Java peer class, so the object is created from
				// GetType() and the signature, not from this class's cached constructor ID.
				if (GetType () != typeof (BaseScanViewConfig)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Ljava/lang/String;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Ljava/lang/String;)V", __args);
					return;
				}

				if (id_ctor_Landroid_content_Context_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Ljava/lang/String;)V");
				// StartCreateInstance allocates the Java object and FinishCreateInstance runs its
				// constructor with __args. TransferLocalRef makes this wrapper the owner of the
				// returned local reference.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_, __args);
			} finally {
				// Without this delete, each construction would leave one more local reference in
				// the current JNI frame.
				JNIEnv.DeleteLocalRef (native_configFileName);
			}
		}
		static IntPtr id_ctor_Landroid_content_Context_Ljava_lang_String_;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.pelmerel.view']/class[@name='BaseScanViewConfig']/constructor[@name='BaseScanViewConfig' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='org.json.JSONObject']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Lorg/json/JSONObject;)V", "")]
		public unsafe BaseScanViewConfig (global::Android.Content.Context context, global::Org.Json.JSONObject json) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same flow as the string constructor, but context and json already have Java handles,
			// so no temporary reference needs a finally block.
			if (Handle != IntPtr.Zero)
				return;

			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (context);
			__args [1] = new JValue (json);
			if (GetType () != typeof (BaseScanViewConfig)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Lorg/json/JSONObject;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Lorg/json/JSONObject;)V", __args);
				return;
			}

			if (id_ctor_Landroid_content_Context_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Lorg/json/JSONObject;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Lorg_json_JSONObject_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Lorg_json_JSONObject_, __args);
		}
		static IntPtr id_ctor_Landroid_content_Context_Lorg_json_JSONObject_;

		/// <summary>
		/// Holds the delegate built by GetGetFlashViewConfigHandler, so the delegate is created
		/// once per process.
		/// </summary>
		static Delegate cb_getFlashViewConfig;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on FlashViewConfig names this method, and the runtime calls it
		/// when it binds getFlashViewConfig to managed code.
		/// </summary>
		static Delegate GetGetFlashViewConfigHandler ()
		{
			if (cb_getFlashViewConfig == null)
				cb_getFlashViewConfig = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFlashViewConfig);
			return cb_getFlashViewConfig;
		}

		/// <summary>
		/// Runs when Java calls getFlashViewConfig on an object backed by a managed instance.
		/// DoNotTransfer leaves the receiver reference with the Java caller. ToLocalJniHandle turns
		/// the managed result into a local handle that Java receives.
		/// </summary>
		static IntPtr n_GetFlashViewConfig (IntPtr jnienv, IntPtr native__this)
		{
			IO.Pelmerel.View.BaseScanViewConfig __this = global::Java.Lang.Object.GetObject<IO.Pelmerel.View.BaseScanViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.FlashViewConfig);
		}
#pragma warning restore 0169

		static IntPtr id_getFlashViewConfig;
		public virtual unsafe global::IO.Pelmerel.View.FlashViewConfig FlashViewConfig {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='BaseScanViewConfig']/method[@name='getFlashViewConfig' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getFlashViewConfig", "()Lio/pelmerel/view/FlashViewConfig;", "GetGetFlashViewConfigHandler")]
			get {
				if (id_getFlashViewConfig == IntPtr.Zero)
					id_getFlashViewConfig = JNIEnv.GetMethodID (class_ref, "getFlashViewConfig", "()Lio/pelmerel/view/FlashViewConfig;");
				// An exact BaseScanViewConfig makes a virtual call, so Java-side overrides run. A
				// managed subclass calling base.FlashViewConfig instead makes a nonvirtual call to
				// this Java class's method, which does not re-enter the managed override through
				// n_GetFlashViewConfig. The returned local reference goes to GetObject with
				// TransferLocalRef, so the wrapper takes ownership of it.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.FlashViewConfig> (JNIEnv.CallObjectMethod (Handle, id_getFlashViewConfig), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.FlashViewConfig> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFlashViewConfig", "()Lio/pelmerel/view/FlashViewConfig;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getPreviewAlignment;
#pragma warning disable 0169
		static Delegate GetGetPreviewAlignmentHandler ()
		{
			if (cb_getPreviewAlignment == null)
				cb_getPreviewAlignment = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPreviewAlignment);
			return cb_getPreviewAlignment;
		}

		/// <summary>
		/// The int goes back to Java as is, with no handle conversion, because primitives cross JNI
		/// by value.
		/// </summary>
		static int n_GetPreviewAlignment (IntPtr jnienv, IntPtr native__this)
		{
			IO.Pelmerel.View.BaseScanViewConfig __this = global::Java.Lang.Object.GetObject<IO.Pelmerel.View.BaseScanViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PreviewAlignment;
		}
#pragma warning restore 0169

		static IntPtr id_getPreviewAlignment;
		public virtual unsafe int PreviewAlignment {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='BaseScanViewConfig']/method[@name='getPreviewAlignment' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getPreviewAlignment", "()I", "GetGetPreviewAlignmentHandler")]
			get {
				// The method ID is looked up once and kept in id_getPreviewAlignment for later
				// reads.
				if (id_getPreviewAlignment == IntPtr.Zero)
					id_getPreviewAlignment = JNIEnv.GetMethodID (class_ref, "getPreviewAlignment", "()I");
				// Same dispatch rule as FlashViewConfig. The nonvirtual branch looks the method ID
				// up on ThresholdClass each time instead of using the cached one.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getPreviewAlignment);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPreviewAlignment", "()I"));
			}
		}

		static Delegate cb_getScanViewCameraConfig;
#pragma warning disable 0169
		static Delegate GetGetScanViewCameraConfigHandler ()
		{
			if (cb_getScanViewCameraConfig == null)
				cb_getScanViewCameraConfig = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetScanViewCameraConfig);
			return cb_getScanViewCameraConfig;
		}

		/// <summary>
		/// Forwards a Java call of getScanViewCameraConfig to the managed property and returns the
		/// result as a new local handle.
		/// </summary>
		static IntPtr n_GetScanViewCameraConfig (IntPtr jnienv, IntPtr native__this)
		{
			IO.Pelmerel.View.BaseScanViewConfig __this = global::Java.Lang.Object.GetObject<IO.Pelmerel.View.BaseScanViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ScanViewCameraConfig);
		}
#pragma warning restore 0169

		static IntPtr id_getScanViewCameraConfig;
		public virtual unsafe global::IO.Pelmerel.View.ScanViewCameraConfig ScanViewCameraConfig {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='BaseScanViewConfig']/method[@name='getScanViewCameraConfig' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getScanViewCameraConfig", "()Lio/pelmerel/view/ScanViewCameraConfig;", "GetGetScanViewCameraConfigHandler")]
			get {
				if (id_getScanViewCameraConfig == IntPtr.Zero)
					id_getScanViewCameraConfig = JNIEnv.GetMethodID (class_ref, "getScanViewCameraConfig", "()Lio/pelmerel/view/ScanViewCameraConfig;");
				// An exact instance calls through the cached ID. A managed subclass reaches this
				// Java class's implementation nonvirtually. Either way the result wrapper owns the
				// returned local reference.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.ScanViewCameraConfig> (JNIEnv.CallObjectMethod (Handle, id_getScanViewCameraConfig), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.ScanViewCameraConfig> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getScanViewCameraConfig", "()Lio/pelmerel/view/ScanViewCameraConfig;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_init_Landroid_content_Context_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetInit_Landroid_content_Context_Lorg_json_JSONObject_Handler ()
		{
			if (cb_init_Landroid_content_Context_Lorg_json_JSONObject_ == null)
				cb_init_Landroid_content_Context_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Init_Landroid_content_Context_Lorg_json_JSONObject_);
			return cb_init_Landroid_content_Context_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// None of the three incoming references is owned by this method, so each is wrapped with
		/// DoNotTransfer before the managed Init runs.
		/// </summary>
		static void n_Init_Landroid_content_Context_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_json)
		{
			IO.Pelmerel.View.BaseScanViewConfig __this = global::Java.Lang.Object.GetObject<IO.Pelmerel.View.BaseScanViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject json = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_json, JniHandleOwnership.DoNotTransfer);
			__this.Init (context, json);
		}
#pragma warning restore 0169

		static IntPtr id_init_Landroid_content_Context_Lorg_json_JSONObject_;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='BaseScanViewConfig']/method[@name='init' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='org.json.JSONObject']]"
		[global::Android.Runtime.Register ("init", "(Landroid/content/Context;Lorg/json/JSONObject;)V", "GetInit_Landroid_content_Context_Lorg_json_JSONObject_Handler")]
		public virtual unsafe void Init (global::Android.Content.Context context, global::Org.Json.JSONObject json)
		{
			// The init method ID is found once on class_ref and reused by exact instances of this
			// class.
			if (id_init_Landroid_content_Context_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_init_Landroid_content_Context_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "init", "(Landroid/content/Context;Lorg/json/JSONObject;)V");

			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (context);
			__args [1] = new JValue (json);
			// For a managed subclass that calls base.Init, the nonvirtual call runs this Java
			// class's init directly, so the managed override is not entered a second time through
			// n_Init_Landroid_content_Context_Lorg_json_JSONObject_.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_init_Landroid_content_Context_Lorg_json_JSONObject_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "init", "(Landroid/content/Context;Lorg/json/JSONObject;)V"), __args);
		}

	}
}
