/*
 * Exposes a Java result class to .NET through JNI, wrapping an existing ScanResult in a new Java
 * object. The public constructor creates and owns the Java peer, while the protected constructor
 * adopts a handle the runtime already holds. The class reference is looked up on first use and
 * cached in java_class_handle.
 */
using System;

using Android.Runtime;

namespace IO.Pelmerel.Xamarin.Support.Plugins.Document
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.pelmerel.xamarin.support.plugins.document']/class[@name='DocumentScanResult']"
	[global::Android.Runtime.Register ("io/pelmerel/xamarin/support/plugins/document/DocumentScanResult", DoNotGenerateAcw=true)]
	public class DocumentScanResult : global::IO.Pelmerel.Plugin.ScanResult {
		internal new static IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("io/pelmerel/xamarin/support/plugins/document/DocumentScanResult", ref java_class_handle);
			}
		}

		static IntPtr id_ctor_Lio_pelmerel_plugin_ScanResult_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.pelmerel.xamarin.support.plugins.document']/class[@name='DocumentScanResult']/constructor[@name='DocumentScanResult' and count(parameter)=1 and parameter[1][@type='io.pelmerel.plugin.ScanResult']]"
		[Register (".ctor", "(Lio/pelmerel/plugin/ScanResult;)V", "")]
		public unsafe DocumentScanResult (global::IO.Pelmerel.Plugin.ScanResult p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer is already attached, so creating a second Java
			// object must be skipped.
			if (Handle != IntPtr.Zero)
				return;

			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// For a .NET subclass, the instance is created from the runtime type's own Java class,
			// so that class's constructor runs instead of this one's.
			if (GetType () != typeof (DocumentScanResult)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lio/pelmerel/plugin/ScanResult;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Lio/pelmerel/plugin/ScanResult;)V", __args);
				return;
			}

			// The constructor ID is looked up once and reused by every later direct construction.
			if (id_ctor_Lio_pelmerel_plugin_ScanResult_ == IntPtr.Zero)
				id_ctor_Lio_pelmerel_plugin_ScanResult_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lio/pelmerel/plugin/ScanResult;)V");
			// TransferLocalRef hands the new local reference to this wrapper, which then owns it.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lio_pelmerel_plugin_ScanResult_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lio_pelmerel_plugin_ScanResult_, __args);
		}

		protected DocumentScanResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		protected override IntPtr ThresholdClass { get { return class_ref; } }
		protected override System.Type ThresholdType { get { return typeof (DocumentScanResult); } }
	}
}
