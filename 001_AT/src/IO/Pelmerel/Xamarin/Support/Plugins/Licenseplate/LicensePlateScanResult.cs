/*
 * Managed peer for the Java LicensePlateScanResult class, built from an existing ScanResult or
 * adopted from a Java handle. The public constructor returns early when a handle is already bound.
 * Otherwise it creates the Java object in two steps, using the subclass's own Java class for
 * derived managed types and the cached constructor of class_ref for this exact type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Pelmerel.Xamarin.Support.Plugins.Licenseplate
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.pelmerel.xamarin.support.plugins.licenseplate']/class[@name='LicensePlateScanResult']"
	[global::Android.Runtime.Register ("io/pelmerel/xamarin/support/plugins/licenseplate/LicensePlateScanResult", DoNotGenerateAcw=true)]
	public class LicensePlateScanResult : global::IO.Pelmerel.Plugin.ScanResult
	{
		internal new static IntPtr java_class_handle;
		/// <summary>
		/// The first read resolves the Java class and stores it in java_class_handle, and later
		/// reads reuse it; new hides the inherited members of the same name.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("io/pelmerel/xamarin/support/plugins/licenseplate/LicensePlateScanResult", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (LicensePlateScanResult); }
		}

		/// <summary>
		/// Adopts an existing Java object instead of creating one; transfer decides who owns
		/// javaReference.
		/// </summary>
		protected LicensePlateScanResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Lio_pelmerel_plugin_ScanResult_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.pelmerel.xamarin.support.plugins.licenseplate']/class[@name='LicensePlateScanResult']/constructor[@name='LicensePlateScanResult' and count(parameter)=1 and parameter[1][@type='io.pelmerel.plugin.ScanResult']]"
		[Register (".ctor", "(Lio/pelmerel/plugin/ScanResult;)V", "")]
		public unsafe LicensePlateScanResult (global::IO.Pelmerel.Plugin.ScanResult p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Set already when the runtime activates this peer for a Java object, in which case
			// creating another would leave two Java objects.
			if (Handle != IntPtr.Zero)
				return;

			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Derived managed types map to their own Java class, so they are created by type and
			// signature; only the exact type reaches the cached constructor ID below.
			if (GetType () != typeof (LicensePlateScanResult)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lio/pelmerel/plugin/ScanResult;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Lio/pelmerel/plugin/ScanResult;)V", __args);
				return;
			}

			// The first exact-type construction looks up the constructor ID, and all later ones
			// reuse the static value.
			if (id_ctor_Lio_pelmerel_plugin_ScanResult_ == IntPtr.Zero)
				id_ctor_Lio_pelmerel_plugin_ScanResult_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lio/pelmerel/plugin/ScanResult;)V");
			// StartCreateInstance allocates and binds Handle before FinishCreateInstance runs the
			// Java constructor on it, so the peer exists if Java calls back during construction.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lio_pelmerel_plugin_ScanResult_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lio_pelmerel_plugin_ScanResult_, __args);
		}
	}
}
