/*
 * Managed binding for a Java class derived from ScanResult that holds OCR results. An instance
 * either wraps an existing Java object through the protected handle constructor, or is built by
 * the public constructor, which creates a new Java object from another ScanResult. The class
 * handle is looked up on demand and shared by all instances.
 */
using System;
using Android.Runtime;

namespace IO.Pelmerel.Xamarin.Support.Plugins.Ocr {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.pelmerel.xamarin.support.plugins.ocr']/class[@name='PelmerelOcrScanResult']"
	[global::Android.Runtime.Register ("io/pelmerel/xamarin/support/plugins/ocr/PelmerelOcrScanResult", DoNotGenerateAcw=true)]
	public class PelmerelOcrScanResult : global::IO.Pelmerel.Plugin.ScanResult {
		/// <summary>
		/// Holds the class handle that class_ref fills on first access. It hides the base class
		/// field of the same name, so this class keeps its own handle.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("io/pelmerel/xamarin/support/plugins/ocr/PelmerelOcrScanResult", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PelmerelOcrScanResult); }
		}

		/// <summary>
		/// Wraps a Java object that already exists; no Java constructor runs.
		/// </summary>
		protected PelmerelOcrScanResult (IntPtr javaReference, JniHandleOwnership transfer) : 
				base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Lio_pelmerel_plugin_ScanResult_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.pelmerel.xamarin.support.plugins.ocr']/class[@name='PelmerelOcrScanResult']/constructor[@name='PelmerelOcrScanResult' and count(parameter)=1 and parameter[1][@type='io.pelmerel.plugin.ScanResult']]"
		[Register (".ctor", "(Lio/pelmerel/plugin/ScanResult;)V", "")]
		public unsafe PelmerelOcrScanResult (global::IO.Pelmerel.Plugin.ScanResult p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle here means a Java peer already exists, so no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// For a managed subclass, the Java object is created from the subclass's own
			// registered type so its peer matches. Only an exact PelmerelOcrScanResult uses the
			// cached constructor ID below.
			if (GetType () != typeof (PelmerelOcrScanResult)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lio/pelmerel/plugin/ScanResult;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Lio/pelmerel/plugin/ScanResult;)V", __args);
				return;
			}

			// The constructor ID is looked up once and kept for later instances.
			if (id_ctor_Lio_pelmerel_plugin_ScanResult_ == IntPtr.Zero)
				id_ctor_Lio_pelmerel_plugin_ScanResult_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lio/pelmerel/plugin/ScanResult;)V");
			// SetHandle binds the new object to this peer before FinishCreateInstance runs the
			// Java constructor with the same arguments, so calls made during construction can
			// already find the managed object.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lio_pelmerel_plugin_ScanResult_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lio_pelmerel_plugin_ScanResult_, __args);
		}

	}
}
