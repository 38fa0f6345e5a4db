/*
 * Calls two static methods of a Java class from .NET through JNI. Each wrapper looks up its static
 * method ID on first use and keeps it in a static field. It then packs its arguments into a
 * stack-allocated JValue array in the order of the Java signature, and calls the void method on
 * the class reference resolved through class_ref.
 */
using System;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerel.Modules {

	// Metadata.xml XPath class reference: path="/api/package[@name='at.zalnelix.pelmerel.modules']/class[@name='LicenseExpirationHelper']"
	[global::Android.Runtime.Register ("at/zalnelix/pelmerel/modules/LicenseExpirationHelper", DoNotGenerateAcw=true)]
	public sealed class LicenseExpirationHelper : global::Java.Lang.Object {

		/// <summary>
		/// Passed by reference to FindClass so the resolved class reference is stored here and
		/// reused by later class_ref reads.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("at/zalnelix/pelmerel/modules/LicenseExpirationHelper", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this binding's Java class and .NET type to the
		/// Java.Lang.Object base.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (LicenseExpirationHelper); }
		}

		/// <summary>
		/// Wraps an existing Java object handle; transfer states how the reference passed in is
		/// owned.
		/// </summary>
		internal LicenseExpirationHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.modules']/class[@name='LicenseExpirationHelper']/method[@name='showExpirationDialog' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.content.DialogInterface.OnClickListener'] and parameter[3][@type='android.content.DialogInterface.OnClickListener']]"
		[Register ("showExpirationDialog", "(Landroid/content/Context;Landroid/content/DialogInterface$OnClickListener;Landroid/content/DialogInterface$OnClickListener;)V", "")]
		unsafe public static void ShowExpirationDialog (global::Android.Content.Context context, global::Android.Content.IDialogInterfaceOnClickListener okListener, global::Android.Content.IDialogInterfaceOnClickListener contactListener)
		{
			// IntPtr.Zero means the ID has not been looked up yet, so the lookup runs on the first
			// call only; the signature string must match the Java declaration exactly.
			if (id_showExpirationDialog_Landroid_content_Context_Landroid_content_DialogInterface_OnClickListener_Landroid_content_DialogInterface_OnClickListener_ == IntPtr.Zero)
				id_showExpirationDialog_Landroid_content_Context_Landroid_content_DialogInterface_OnClickListener_Landroid_content_DialogInterface_OnClickListener_ = JNIEnv.GetStaticMethodID (class_ref, "showExpirationDialog", "(Landroid/content/Context;Landroid/content/DialogInterface$OnClickListener;Landroid/content/DialogInterface$OnClickListener;)V");
			// One slot per parameter, in signature order: context, then okListener, then
			// contactListener.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (context);
			__args [1] = new JValue (okListener);
			__args [2] = new JValue (contactListener);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_showExpirationDialog_Landroid_content_Context_Landroid_content_DialogInterface_OnClickListener_Landroid_content_DialogInterface_OnClickListener_, __args);
		}

		static IntPtr id_showExpirationDialog_Landroid_content_Context_Landroid_content_DialogInterface_OnClickListener_Landroid_content_DialogInterface_OnClickListener_;
		static IntPtr id_showPricingPage_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.modules']/class[@name='LicenseExpirationHelper']/method[@name='showPricingPage' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("showPricingPage", "(Landroid/content/Context;)V", "")]
		unsafe public static void ShowPricingPage (global::Android.Content.Context context)
		{
			// Same one-time lookup as ShowExpirationDialog, cached in the field declared above.
			if (id_showPricingPage_Landroid_content_Context_ == IntPtr.Zero)
				id_showPricingPage_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "showPricingPage", "(Landroid/content/Context;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (context);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_showPricingPage_Landroid_content_Context_, __args);
		}

	}
}
