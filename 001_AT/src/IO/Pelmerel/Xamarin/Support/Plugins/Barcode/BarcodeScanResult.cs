/*
 * Binds a Java scan result type that is built from another ScanResult. The constructor creates the
 * Java object and uses the subclass's own Java class when the runtime type is derived.
 */
using System;
using Android.Runtime;
using Java.Interop;
using IO.Pelmerel.Plugin;

namespace IO.Pelmerel.Xamarin.Support.Plugins.Barcode {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.pelmerel.xamarin.support.plugins.barcode']/class[@name='BarcodeScanResult']"
	[global::Android.Runtime.Register ("io/pelmerel/xamarin/support/plugins/barcode/BarcodeScanResult", DoNotGenerateAcw=true)]
	public class BarcodeScanResult : global::IO.Pelmerel.Plugin.ScanResult {
		/// <summary>
		/// Declared new so that this type caches and uses its own Java class, not the class handle
		/// of the base ScanResult.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("io/pelmerel/xamarin/support/plugins/barcode/BarcodeScanResult", ref java_class_handle);
			}
		}

		/// <summary>
		/// Overridden so that dispatch checks in inherited members treat this class as the boundary
		/// between Java and managed subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BarcodeScanResult); }
		}

		protected BarcodeScanResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Lio_pelmerel_plugin_ScanResult_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.pelmerel.xamarin.support.plugins.barcode']/class[@name='BarcodeScanResult']/constructor[@name='BarcodeScanResult' and count(parameter)=1 and parameter[1][@type='io.pelmerel.plugin.ScanResult']]"
		[Register (".ctor", "(Lio/pelmerel/plugin/ScanResult;)V", "")]
		public unsafe BarcodeScanResult (IO.Pelmerel.Plugin.ScanResult p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Non-zero when a Java peer already exists, in which case no second object is made.
			if (Handle != IntPtr.Zero)
				return;

			// The ScanResult argument is passed by its Java handle in a one-slot argument array on
			// the stack.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () != typeof (BarcodeScanResult)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lio/pelmerel/plugin/ScanResult;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Lio/pelmerel/plugin/ScanResult;)V", __args);
				return;
			}

			// The constructor ID is fetched once and reused for later exact-type constructions.
			if (id_ctor_Lio_pelmerel_plugin_ScanResult_ == IntPtr.Zero)
				id_ctor_Lio_pelmerel_plugin_ScanResult_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lio/pelmerel/plugin/ScanResult;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lio_pelmerel_plugin_ScanResult_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lio_pelmerel_plugin_ScanResult_, __args);
		}
	}
}
