/*
 * Managed peer for the Java MeterScanResult class that C# code can build from an existing
 * ScanResult or obtain for a Java handle. The public constructor skips creation when a handle is
 * already bound. Otherwise it creates the Java object in two steps, by the runtime type's own Java
 * class for managed subclasses, or by class_ref and a cached constructor ID for this exact type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Pelmerel.Xamarin.Support.Plugins.Meter
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.pelmerel.xamarin.support.plugins.meter']/class[@name='MeterScanResult']"
	[global::Android.Runtime.Register ("io/pelmerel/xamarin/support/plugins/meter/MeterScanResult", DoNotGenerateAcw=true)]
	public class MeterScanResult : global::IO.Pelmerel.Plugin.ScanResult
	{
		internal new static IntPtr java_class_handle;
		/// <summary>
		/// Resolves the Java class on first use and caches it in java_class_handle; new hides the
		/// base ScanResult members with the same name.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("io/pelmerel/xamarin/support/plugins/meter/MeterScanResult", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MeterScanResult); }
		}

		/// <summary>
		/// Adopts a Java object that already exists, with transfer governing ownership of
		/// javaReference.
		/// </summary>
		protected MeterScanResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Lio_pelmerel_plugin_ScanResult_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.pelmerel.xamarin.support.plugins.meter']/class[@name='MeterScanResult']/constructor[@name='MeterScanResult' and count(parameter)=1 and parameter[1][@type='io.pelmerel.plugin.ScanResult']]"
		[Register (".ctor", "(Lio/pelmerel/plugin/ScanResult;)V", "")]
		public unsafe MeterScanResult (global::IO.Pelmerel.Plugin.ScanResult p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when activation for an existing Java object has already bound a
			// handle.
			if (Handle != IntPtr.Zero)
				return;

			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// A managed subclass has a different Java class from class_ref, so it is created by
			// runtime type and constructor signature.
			if (GetType () != typeof (MeterScanResult)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lio/pelmerel/plugin/ScanResult;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Lio/pelmerel/plugin/ScanResult;)V", __args);
				return;
			}

			// Looked up on the first exact-type construction; every later one reuses the stored
			// ID.
			if (id_ctor_Lio_pelmerel_plugin_ScanResult_ == IntPtr.Zero)
				id_ctor_Lio_pelmerel_plugin_ScanResult_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lio/pelmerel/plugin/ScanResult;)V");
			// Handle is bound by StartCreateInstance before FinishCreateInstance invokes the Java
			// constructor on it.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lio_pelmerel_plugin_ScanResult_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lio_pelmerel_plugin_ScanResult_, __args);
		}
	}
}
