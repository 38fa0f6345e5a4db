/*
 * Binds a Java configuration class to C#: the constructor builds the Java object from an Android
 * context and a config file name, and two getters fetch configuration objects from it as
 * IPelmerelViewConfig. The class handle and the method IDs are looked up once and cached in static
 * fields. Each getter checks whether the instance is exactly this type; if it is not, the getter
 * calls the Java method non-virtually so that a C# subclass override is not re-entered. The n_
 * callbacks and their handler factories let Java reach a subclass's overrides of the two getters.
 */
using System;
using Android.Content;
using Android.Runtime;
using Java.Interop;

namespace IO.Pelmerel.View {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.pelmerel.view']/class[@name='PelmerelViewConfig']"
	[global::Android.Runtime.Register ("io/pelmerel/view/PelmerelViewConfig", DoNotGenerateAcw=true)]
	public class PelmerelViewConfig : global::Java.Lang.Object {
		/// <summary>
		/// Cached JNI class reference, filled by FindClass on the first read of class_ref and
		/// reused by every later read.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("io/pelmerel/view/PelmerelViewConfig", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark the boundary between this binding and a subclass,
		/// and the getters use them to choose between a virtual and a non-virtual Java call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PelmerelViewConfig); }
		}

		/// <summary>
		/// Wraps an existing Java object handle; transfer decides whether this wrapper takes over
		/// that reference.
		/// </summary>
		protected PelmerelViewConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Landroid_content_Context_Ljava_lang_String_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.pelmerel.view']/class[@name='PelmerelViewConfig']/constructor[@name='PelmerelViewConfig' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
		public unsafe PelmerelViewConfig (Android.Content.Context context, string configFileName) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer already exists, because the object is being
			// built from the Java side, so creating another Java object would duplicate it.
			if (Handle != IntPtr.Zero)
				return;

			// The string becomes a JNI local reference that must outlive both creation calls; the
			// finally block frees it on every path, including when construction throws.
			IntPtr native_configFileName = JNIEnv.NewString (configFileName);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (context);
				__args [1] = new JValue (native_configFileName);
				// A C# subclass must be created through its own Java class, found from GetType(),
				// so that its overrides are registered; only an exact instance uses the cached
				// constructor ID below.
				if (GetType () != typeof (PelmerelViewConfig)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Ljava/lang/String;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Ljava/lang/String;)V", __args);
					return;
				}

				// The constructor method ID is looked up once and kept for every later exact-type
				// construction.
				if (id_ctor_Landroid_content_Context_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Ljava/lang/String;)V");
				// Allocation and the Java constructor call are split: the handle is set between
				// them, so the managed wrapper is bound before the Java constructor runs.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_configFileName);
			}
		}

#pragma warning disable 0169
		static Delegate cb_getScanViewConfig;
#pragma warning restore 0169

		/// <summary>
		/// Named in the Register attribute on ScanViewConfig; the runtime calls it to get the entry
		/// point that Java uses when a subclass overrides getScanViewConfig, and the delegate is
		/// built only once.
		/// </summary>
		static Delegate GetGetScanViewConfigHandler ()
		{
			if (cb_getScanViewConfig == null)
				cb_getScanViewConfig = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetScanViewConfig);
			return cb_getScanViewConfig;
		}

		/// <summary>
		/// Called from Java. It finds the existing managed wrapper without taking ownership, reads
		/// ScanViewConfig (which may be a C# override) and returns a new local JNI reference to the
		/// result.
		/// </summary>
		static IntPtr n_GetScanViewConfig (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Pelmerel.View.PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ScanViewConfig);
		}
#pragma warning disable 0169
		static IntPtr id_getScanViewConfig;
#pragma warning restore 0169

		public virtual unsafe global::IO.Pelmerel.View.IPelmerelViewConfig ScanViewConfig {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='PelmerelViewConfig']/method[@name='getScanViewConfig' and count(parameter)=0]"
			[Register ("getScanViewConfig", "()Lio/pelmerel/view/IPelmerelViewConfig;", "GetGetScanViewConfigHandler")]
			get {
				// The method ID is resolved on the first read and then cached in a static field.
				if (id_getScanViewConfig == IntPtr.Zero)
					id_getScanViewConfig = JNIEnv.GetMethodID (class_ref, "getScanViewConfig", "()Lio/pelmerel/view/IPelmerelViewConfig;");
				// For the exact type this is a normal virtual call. For a subclass it is a
				// non-virtual call into ThresholdClass, so Java's own getScanViewConfig runs
				// instead of dispatching back into the managed override and looping.
				// TransferLocalRef hands the returned local reference to the wrapper.
				if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.IPelmerelViewConfig> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getScanViewConfig), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.IPelmerelViewConfig> (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getScanViewConfig", "()Lio/pelmerel/view/IPelmerelViewConfig;")), JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		static Delegate cb_getScanViewPluginConfig;
#pragma warning restore 0169

		static Delegate GetGetScanViewPluginConfigHandler ()
		{
			if (cb_getScanViewPluginConfig == null)
				cb_getScanViewPluginConfig = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetScanViewPluginConfig);
			return cb_getScanViewPluginConfig;
		}

		/// <summary>
		/// Java-side entry for overrides of getScanViewPluginConfig; it works like
		/// n_GetScanViewConfig but reads ScanViewPluginConfig.
		/// </summary>
		static IntPtr n_GetScanViewPluginConfig (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Pelmerel.View.PelmerelViewConfig __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.PelmerelViewConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ScanViewPluginConfig);
		}
#pragma warning disable 0169
		static IntPtr id_getScanViewPluginConfig;
#pragma warning restore 0169

		/// <summary>
		/// Same dispatch rule as ScanViewConfig. Both getters return IPelmerelViewConfig.
		/// </summary>
		public virtual unsafe global::IO.Pelmerel.View.IPelmerelViewConfig ScanViewPluginConfig {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='PelmerelViewConfig']/method[@name='getScanViewPluginConfig' and count(parameter)=0]"
			[Register ("getScanViewPluginConfig", "()Lio/pelmerel/view/IPelmerelViewConfig;", "GetGetScanViewPluginConfigHandler")]
			get {
				// Cached on first read like id_getScanViewConfig; both getters resolve their IDs
				// against the same class_ref.
				if (id_getScanViewPluginConfig == IntPtr.Zero)
					id_getScanViewPluginConfig = JNIEnv.GetMethodID (class_ref, "getScanViewPluginConfig", "()Lio/pelmerel/view/IPelmerelViewConfig;");
				if (((global::Java.Lang.Object) this).GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.IPelmerelViewConfig> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getScanViewPluginConfig), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.View.IPelmerelViewConfig> (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getScanViewPluginConfig", "()Lio/pelmerel/view/IPelmerelViewConfig;")), JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
