/*
 * Lets managed code create and drive a Java license-plate scan plugin by holding a JNI handle to a
 * Java peer and forwarding calls across JNI. The public constructor builds the Java object from a
 * context, an id and a license key. The protected constructor wraps an object that already exists
 * on the Java side. OnFinishedWithOutput works in both directions: managed callers reach the Java
 * method through a cached method ID, and Java calls reach a managed override through a delegate
 * that the Register attribute names.
 */
using System;

using Android.Content;
using Android.Runtime;
using Java.Lang;

namespace IO.Pelmerel.Plugin.Licenseplate {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.pelmerel.plugin.licenseplate']/class[@name='LicensePlateScanPlugin']"
	[global::Android.Runtime.Register ("io/pelmerel/plugin/licenseplate/LicensePlateScanPlugin", DoNotGenerateAcw=true)]
	public class LicensePlateScanPlugin : global::IO.Pelmerel.Plugin.AbstractScanPlugin {
		/// <summary>
		/// Cached JNI class reference. It is declared new so that this class resolves its own Java
		/// class instead of sharing the base class's reference.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("io/pelmerel/plugin/licenseplate/LicensePlateScanPlugin", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let the calls below check whether the object is exactly
		/// this type. If it is, they dispatch virtually; for a managed subclass they call this
		/// class's Java implementation nonvirtually.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (LicensePlateScanPlugin); }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java object that already exists; it only
		/// adopts the reference as the transfer value says.
		/// </summary>
		protected LicensePlateScanPlugin (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.pelmerel.plugin.licenseplate']/class[@name='LicensePlateScanPlugin']/constructor[@name='LicensePlateScanPlugin' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe LicensePlateScanPlugin (global::Android.Content.Context context, string id, string licenseKey)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java peer exists, so no second Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// Both strings become JNI local references here, and the finally block deletes them on
			// every path, including the early return and exceptions.
			IntPtr native_id = JNIEnv.NewString (id);
			IntPtr native_licenseKey = JNIEnv.NewString (licenseKey);
			try {
				// The slots must follow the constructor signature: context, then id, then license
				// key. Both strings would still compile if swapped.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (context);
				__args [1] = new JValue (native_id);
				__args [2] = new JValue (native_licenseKey);
				// A class deriving from LicensePlateScanPlugin makes GetType() differ from
				// typeof(LicensePlateScanPlugin). In that case the Java peer is created from the
				// subclass's own Java type, and the cached constructor ID is not used.
				if (GetType () != typeof (LicensePlateScanPlugin)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", __args);
					return;
				}

				if (id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V");
				// With TransferLocalRef, SetHandle takes over the new local reference.
				// FinishCreateInstance then runs the Java constructor with the same argument
				// array.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_id);
				JNIEnv.DeleteLocalRef (native_licenseKey);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.plugin.licenseplate']/class[@name='LicensePlateScanPlugin']/field[@name='PELMEREL_LICENSE_PLATE_BUNDLE_PATH' and @type='java.lang.String']"
		[Register ("PELMEREL_LICENSE_PLATE_BUNDLE_PATH")]
		public const string PelmerelLicensePlateBundlePath = (string) "pelmerel/module_license_plate";

		static Delegate cb_onFinishedWithOutput_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetOnFinishedWithOutput_Ljava_lang_Object_Handler ()
		{
			if (cb_onFinishedWithOutput_Ljava_lang_Object_ == null)
				cb_onFinishedWithOutput_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnFinishedWithOutput_Ljava_lang_Object_);
			return cb_onFinishedWithOutput_Ljava_lang_Object_;
		}

		/// <summary>
		/// Java calls land here. The method finds the managed peer for the native this and wraps
		/// the argument without taking over the caller's reference. It then calls the virtual
		/// method so that a managed override runs.
		/// </summary>
		static void n_OnFinishedWithOutput_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Pelmerel.Plugin.Licenseplate.LicensePlateScanPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Plugin.Licenseplate.LicensePlateScanPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnFinishedWithOutput (p0);
		}
#pragma warning restore 0169

		static IntPtr id_onFinishedWithOutput_Ljava_lang_Object_;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin.licenseplate']/class[@name='LicensePlateScanPlugin']/method[@name='onFinishedWithOutput' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("onFinishedWithOutput", "(Ljava/lang/Object;)V", "GetOnFinishedWithOutput_Ljava_lang_Object_Handler")]
		protected override unsafe void OnFinishedWithOutput (global::Java.Lang.Object p0)
		{
			if (id_onFinishedWithOutput_Ljava_lang_Object_ == IntPtr.Zero)
				id_onFinishedWithOutput_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "onFinishedWithOutput", "(Ljava/lang/Object;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// A managed subclass takes the nonvirtual branch so that a base call from its override
			// does not loop back into that override. The method ID for this branch is looked up on
			// ThresholdClass on every call instead of being kept in the static field.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onFinishedWithOutput_Ljava_lang_Object_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onFinishedWithOutput", "(Ljava/lang/Object;)V"), __args);
		}

	}
}
