/*
 * Lets C# code create a Java configuration object and work with it through JNI. It can read and
 * write a cancel-on-result flag and a VisualFeedbackConfig, read a CutoutConfig, and call init
 * with a Context and a JSONObject. Each managed member finds the Java class once through class_ref
 * and looks up its method ID on first use. It then calls the Java method on Handle. The n_ methods
 * carry calls the other way: when Java calls one of these methods on an object whose managed type
 * overrides it, the runtime finds the handler through the Register attribute and passes the call
 * to the managed member.
 */
using System;
using Android.Runtime;

namespace IO.Pelmerel.View {
	[global::Android.Runtime.Register ("io/pelmerel/view/ScanViewPluginConfig", DoNotGenerateAcw=true)]
	public class ScanViewPluginConfig : global::Java.Lang.Object, global::IO.Pelmerel.View.IPelmerelViewConfig {
		/// <summary>
		/// Holds the Java class reference that FindClass fills in on first access, so later lookups
		/// reuse it.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every method-ID lookup in this class and every object creation of the exact type goes
		/// through this class reference.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("io/pelmerel/view/ScanViewPluginConfig", ref java_class_handle);
			}
		}

		/// <summary>
		/// Used to force a non-virtual Java call when this object's runtime type is a managed
		/// subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Accessors compare GetType() against this to tell an instance of this exact type from a
		/// managed subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ScanViewPluginConfig); }
		}

		/// <summary>
		/// Wraps a Java reference that already exists without creating a new Java object; transfer
		/// decides whether this wrapper takes ownership of the reference.
		/// </summary>
		protected ScanViewPluginConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Caches the JNI constructor ID for the (Context, JSONObject) signature, resolved once
		/// against class_ref.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Lorg_json_JSONObject_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.pelmerel.view']/class[@name='ScanViewPluginConfig']/constructor[@name='ScanViewPluginConfig' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='org.json.JSONObject']]"
		[Register (".ctor", "(Landroid/content/Context;Lorg/json/JSONObject;)V", "")]
		public unsafe ScanViewPluginConfig (global::Android.Content.Context context, global::Org.Json.JSONObject json) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer is already attached, so this constructor must
			// not create a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// The two JNI arguments go in the order of the Java signature: Context first, then
			// JSONObject.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (context);
			__args [1] = new JValue (json);
			// A managed subclass needs a Java object of its own peer type, so that Java calls to
			// overridden methods reach the managed overrides; the signature is resolved against
			// that type rather than class_ref.
			if (GetType () != typeof (ScanViewPluginConfig)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Lorg/json/JSONObject;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				// The handle is set between StartCreateInstance and FinishCreateInstance, so the
				// managed peer is already bound to the new Java object when the Java constructor
				// body runs.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Lorg/json/JSONObject;)V", __args);
				return;
			}

			// Only the exact type reaches this point, so the constructor ID cached here always
			// belongs to class_ref.
			if (id_ctor_Landroid_content_Context_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Lorg/json/JSONObject;)V");
			// TransferLocalRef hands the new local reference to this wrapper, which then owns its
			// lifetime.
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Lorg_json_JSONObject_, __args),
					JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor on the object that StartCreateInstance allocated.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Lorg_json_JSONObject_, __args);
		}

		static IntPtr id_ctor_Landroid_content_Context_Ljava_lang_String_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.pelmerel.view']/class[@name='ScanViewPluginConfig']/constructor[@name='ScanViewPluginConfig' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
		public unsafe ScanViewPluginConfig (global::Android.Content.Context context, string configFileName) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as the JSONObject constructor: an attached peer skips creating a new Java
			// object.
			if (Handle != IntPtr.Zero)
				return;

			// The managed string is turned into a Java string local reference. It must outlive
			// both construction calls below, and it is released in the finally block.
			IntPtr native_configFileName = JNIEnv.NewString (configFileName);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (context);
				__args [1] = new JValue (native_configFileName);
				// The return inside this branch still runs the finally block, so the string
				// reference is freed on both paths and also when construction throws.
				if (GetType () != typeof (ScanViewPluginConfig)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Ljava/lang/String;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Ljava/lang/String;)V", __args);
					return;
				}

				if (id_ctor_Landroid_content_Context_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Ljava/lang/String;)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_, __args);
			} finally {
				// Deletes only the temporary string reference. The Java object's own handle was
				// already taken over by SetHandle.
				JNIEnv.DeleteLocalRef (native_configFileName);
			}
		}

		/// <summary>
		/// Caches the constructor ID for the no-argument signature "()V".
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.pelmerel.view']/class[@name='ScanViewPluginConfig']/constructor[@name='ScanViewPluginConfig' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public ScanViewPluginConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Subclass path: creates the subclass's Java peer with the no-argument signature.
			if (GetType () != typeof (ScanViewPluginConfig)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// The ID is looked up lazily, on the first construction of the exact type.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Caches the delegate so every registration of isCancelOnResult reuses one wrapper
		/// instance.
		/// </summary>
		static Delegate cb_isCancelOnResult;
#pragma warning disable 0169
		static Delegate GetIsCancelOnResultHandler ()
		{
			if (cb_isCancelOnResult == null)
				cb_isCancelOnResult = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsCancelOnResult);
			return cb_isCancelOnResult;
		}

		/// <summary>
		/// Runs when Java calls isCancelOnResult on an object backed by a managed subclass. It
		/// forwards to the managed property, so an override takes effect.
		/// </summary>
		static bool n_IsCancelOnResult (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotRegister looks up the managed peer for native__this without taking ownership of
			// the incoming reference.
			global::IO.Pelmerel.View.ScanViewPluginConfig __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.ScanViewPluginConfig> (jnienv, native__this, JniHandleOwnership.DoNotRegister);
			return __this.CancelOnResult;
		}
#pragma warning restore 0169

		/// <summary>
		/// Caches the delegate that passes Java's setCancelOnResult(boolean) to the managed setter.
		/// </summary>
		static Delegate cb_setCancelOnResult_Z;
#pragma warning disable 0169
		static Delegate GetSetCancelOnResult_ZHandler ()
		{
			if (cb_setCancelOnResult_Z == null)
				cb_setCancelOnResult_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetCancelOnResult_Z);
			return cb_setCancelOnResult_Z;
		}

		/// <summary>
		/// The JNI boolean arrives as a bool and goes straight to the managed setter, so an
		/// override in a subclass applies.
		/// </summary>
		static void n_SetCancelOnResult_Z (IntPtr jnienv, IntPtr native__this, bool isCancelOnResult)
		{
			global::IO.Pelmerel.View.ScanViewPluginConfig __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.ScanViewPluginConfig> (jnienv, native__this, JniHandleOwnership.DoNotRegister);
			__this.CancelOnResult = isCancelOnResult;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs for the getter and setter are cached separately; each is resolved on the
		/// first use of its accessor.
		/// </summary>
		static IntPtr id_isCancelOnResult;
		static IntPtr id_setCancelOnResult_Z;
		/// <summary>
		/// Virtual, so subclasses can override it. Java's isCancelOnResult and setCancelOnResult
		/// reach such overrides through the n_ handlers above.
		/// </summary>
		public virtual unsafe bool CancelOnResult {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='ScanViewPluginConfig']/method[@name='isCancelOnResult' and count(parameter)=0]"
			[Register ("isCancelOnResult", "()Z", "GetIsCancelOnResultHandler")]
			get {
				if (id_isCancelOnResult == IntPtr.Zero)
					id_isCancelOnResult = JNIEnv.GetMethodID (class_ref, "isCancelOnResult", "()Z");
				// On the exact type, a virtual call lets Java dispatch normally. For a subclass,
				// the call is non-virtual against ThresholdClass, so a managed override that calls
				// base reaches the Java implementation instead of looping back into itself. That
				// method ID is looked up on every call, not cached.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isCancelOnResult);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isCancelOnResult", "()Z"));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='ScanViewPluginConfig']/method[@name='setCancelOnResult' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setCancelOnResult", "(Z)V", "GetSetCancelOnResult_ZHandler")]
			set {
				if (id_setCancelOnResult_Z == IntPtr.Zero)
					id_setCancelOnResult_Z = JNIEnv.GetMethodID (class_ref, "setCancelOnResult", "(Z)V");
				// One JValue holds the boolean for the "(Z)V" signature.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// Same choice between virtual and non-virtual call as in the getter, for the same
				// reason.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setCancelOnResult_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCancelOnResult", "(Z)V"), __args);
			}
		}

		/// <summary>
		/// Caches the delegate for Java-side calls to getCutoutConfig. The property has no setter,
		/// so there is no matching set handler.
		/// </summary>
		static Delegate cb_getCutoutConfig;
#pragma warning disable 0169
		static Delegate GetGetCutoutConfigHandler ()
		{
			if (cb_getCutoutConfig == null)
				cb_getCutoutConfig = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCutoutConfig);
			return cb_getCutoutConfig;
		}

		/// <summary>
		/// Passes Java's getCutoutConfig to the managed property. ToLocalJniHandle returns a new
		/// local reference for Java to use.
		/// </summary>
		static IntPtr n_GetCutoutConfig (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Pelmerel.View.ScanViewPluginConfig __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.ScanViewPluginConfig> (jnienv, native__this, JniHandleOwnership.DoNotRegister);
			return JNIEnv.ToLocalJniHandle (__this.CutoutConfig);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the read-only CutoutConfig getter, resolved on first read.
		/// </summary>
		static IntPtr id_getCutoutConfig;
		public virtual global::IO.Pelmerel.View.CutoutConfig CutoutConfig {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='ScanViewPluginConfig']/method[@name='getCutoutConfig' and count(parameter)=0]"
			[Register ("getCutoutConfig", "()Lio/pelmerel/view/CutoutConfig;", "GetGetCutoutConfigHandler")]
			get {
				if (id_getCutoutConfig == IntPtr.Zero)
					id_getCutoutConfig = JNIEnv.GetMethodID (class_ref, "getCutoutConfig", "()Lio/pelmerel/view/CutoutConfig;");
				// GetObject with TransferLocalRef takes over the local reference that the Java
				// call returned. If a managed wrapper already exists for that Java object, it is
				// returned instead of a new one.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.CutoutConfig> (JNIEnv.CallObjectMethod  (Handle, id_getCutoutConfig), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.CutoutConfig> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCutoutConfig", "()Lio/pelmerel/view/CutoutConfig;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Caches the delegate that passes Java's getVisualFeedbackConfig to the managed getter.
		/// </summary>
		static Delegate cb_getVisualFeedbackConfig;
#pragma warning disable 0169
		static Delegate GetGetVisualFeedbackConfigHandler ()
		{
			if (cb_getVisualFeedbackConfig == null)
				cb_getVisualFeedbackConfig = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVisualFeedbackConfig);
			return cb_getVisualFeedbackConfig;
		}

		/// <summary>
		/// Returns the managed property value to Java as a fresh local reference.
		/// </summary>
		static IntPtr n_GetVisualFeedbackConfig (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Pelmerel.View.ScanViewPluginConfig __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.ScanViewPluginConfig> (jnienv, native__this, JniHandleOwnership.DoNotRegister);
			return JNIEnv.ToLocalJniHandle (__this.VisualFeedbackConfig);
		}
#pragma warning restore 0169

		/// <summary>
		/// Caches the delegate that passes Java's setVisualFeedbackConfig to the managed setter.
		/// </summary>
		static Delegate cb_setVisualFeedbackConfig_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_;
#pragma warning disable 0169
		static Delegate GetSetVisualFeedbackConfig_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_Handler ()
		{
			if (cb_setVisualFeedbackConfig_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_ == null)
				cb_setVisualFeedbackConfig_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetVisualFeedbackConfig_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_);
			return cb_setVisualFeedbackConfig_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_;
		}

		/// <summary>
		/// Wraps the incoming Java references as managed objects and assigns them to the virtual
		/// property, so any override runs.
		/// </summary>
		static void n_SetVisualFeedbackConfig_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_ (IntPtr jnienv, IntPtr native__this, IntPtr native_visualFeedbackConfig)
		{
			global::IO.Pelmerel.View.ScanViewPluginConfig __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.ScanViewPluginConfig> (jnienv, native__this, JniHandleOwnership.DoNotRegister);
			// DoNotTransfer leaves the reference owned by the Java caller. This wrapper must not
			// release it.
			global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig visualFeedbackConfig = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig> (native_visualFeedbackConfig, JniHandleOwnership.DoNotTransfer);
			__this.VisualFeedbackConfig = visualFeedbackConfig;
		}
#pragma warning restore 0169

		/// <summary>
		/// The getter and setter method IDs are cached separately, each on first use.
		/// </summary>
		static IntPtr id_getVisualFeedbackConfig;
		static IntPtr id_setVisualFeedbackConfig_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_;
		public virtual unsafe global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig VisualFeedbackConfig {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='ScanViewPluginConfig']/method[@name='getVisualFeedbackConfig' and count(parameter)=0]"
			[Register ("getVisualFeedbackConfig", "()Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig;", "GetGetVisualFeedbackConfigHandler")]
			get {
				// The getter resolves its own ID on first use, independently of the setter.
				if (id_getVisualFeedbackConfig == IntPtr.Zero)
					id_getVisualFeedbackConfig = JNIEnv.GetMethodID (class_ref, "getVisualFeedbackConfig", "()Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig;");
				// Virtual call on the exact type. For subclasses, a non-virtual call against
				// ThresholdClass keeps base calls from recursing into the override.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig> (JNIEnv.CallObjectMethod  (Handle, id_getVisualFeedbackConfig), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.VisualFeedbackConfig> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVisualFeedbackConfig", "()Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig;")), JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='ScanViewPluginConfig']/method[@name='setVisualFeedbackConfig' and count(parameter)=1 and parameter[1][@type='at.zalnelix.pelmerel.camera.VisualFeedbackConfig']]"
			[Register ("setVisualFeedbackConfig", "(Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig;)V", "GetSetVisualFeedbackConfig_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_Handler")]
			set {
				if (id_setVisualFeedbackConfig_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_ == IntPtr.Zero)
					id_setVisualFeedbackConfig_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_ = JNIEnv.GetMethodID (class_ref, "setVisualFeedbackConfig", "(Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig;)V");
				// The value is passed as its Java object reference in a single JValue slot.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setVisualFeedbackConfig_Lat_zalnelix_pelmerel_camera_VisualFeedbackConfig_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setVisualFeedbackConfig", "(Lat/zalnelix/pelmerel/camera/VisualFeedbackConfig;)V"), __args);
			}
		}

		/// <summary>
		/// Caches the delegate that passes Java's init(Context, JSONObject) to the managed Init.
		/// </summary>
		static Delegate cb_init_Landroid_content_Context_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetInit_Landroid_content_Context_Lorg_json_JSONObject_Handler ()
		{
			if (cb_init_Landroid_content_Context_Lorg_json_JSONObject_ == null)
				cb_init_Landroid_content_Context_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Init_Landroid_content_Context_Lorg_json_JSONObject_);
			return cb_init_Landroid_content_Context_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Both arguments are wrapped without taking ownership before calling the virtual Init, so
		/// a managed override receives usable objects.
		/// </summary>
		static void n_Init_Landroid_content_Context_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_json)
		{
			global::IO.Pelmerel.View.ScanViewPluginConfig __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.ScanViewPluginConfig> (jnienv, native__this, JniHandleOwnership.DoNotRegister);
			global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject json = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_json, JniHandleOwnership.DoNotTransfer);
			__this.Init (context, json);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for init with the same (Context, JSONObject) parameter types as the first
		/// constructor.
		/// </summary>
		static IntPtr id_init_Landroid_content_Context_Lorg_json_JSONObject_;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='ScanViewPluginConfig']/method[@name='init' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='org.json.JSONObject']]"
		[Register ("init", "(Landroid/content/Context;Lorg/json/JSONObject;)V", "GetInit_Landroid_content_Context_Lorg_json_JSONObject_Handler")]
		public virtual unsafe void Init (global::Android.Content.Context context, global::Org.Json.JSONObject json)
		{
			// Resolved lazily against class_ref on the first Init call.
			if (id_init_Landroid_content_Context_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_init_Landroid_content_Context_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "init", "(Landroid/content/Context;Lorg/json/JSONObject;)V");
			// Arguments are packed in Java signature order: Context, then JSONObject.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (context);
			__args [1] = new JValue (json);
			// The exact type uses virtual dispatch. A subclass calls this class's Java init
			// non-virtually, so base.Init from an override does not re-enter the override.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_init_Landroid_content_Context_Lorg_json_JSONObject_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "init", "(Landroid/content/Context;Lorg/json/JSONObject;)V"), __args);
		}

	}
}
