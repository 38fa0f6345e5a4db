/*
 * Wraps the Java IdScanResult class as a managed peer so C# code can build one from an existing
 * ScanResult. Construction either adopts a Java handle that is already bound or asks the Java
 * runtime to create a new object. In that second case it picks the Java class by whether the
 * managed type is exactly IdScanResult or a subclass of it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Pelmerel.Xamarin.Support.Plugins.ID
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.pelmerel.xamarin.support.plugins.id']/class[@name='IdScanResult']"
	[global::Android.Runtime.Register ("io/pelmerel/xamarin/support/plugins/id/IdScanResult", DoNotGenerateAcw=true)]
	public class IdScanResult : global::IO.Pelmerel.Plugin.ScanResult
	{
		internal new static IntPtr java_class_handle;
		/// <summary>
		/// Looks up the Java class on first read and caches it in java_class_handle, so later reads
		/// skip the lookup; new hides the base class's members of the same name.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("io/pelmerel/xamarin/support/plugins/id/IdScanResult", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IdScanResult); }
		}

		/// <summary>
		/// Used when the Java object already exists: the peer adopts javaReference, and transfer
		/// says whether it takes over that reference.
		/// </summary>
		protected IdScanResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Lio_pelmerel_plugin_ScanResult_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.pelmerel.xamarin.support.plugins.id']/class[@name='IdScanResult']/constructor[@name='IdScanResult' and count(parameter)=1 and parameter[1][@type='io.pelmerel.plugin.ScanResult']]"
		[Register (".ctor", "(Lio/pelmerel/plugin/ScanResult;)V", "")]
		public unsafe IdScanResult (global::IO.Pelmerel.Plugin.ScanResult p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the peer is being activated for an existing Java
			// object, so no second Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// A managed subclass has its own Java class, so the object is created from GetType()
			// by signature instead of from class_ref with the cached constructor ID.
			if (GetType () != typeof (IdScanResult)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lio/pelmerel/plugin/ScanResult;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Lio/pelmerel/plugin/ScanResult;)V", __args);
				return;
			}

			// The constructor ID is fetched once and kept in the static field for every later
			// construction of this exact type.
			if (id_ctor_Lio_pelmerel_plugin_ScanResult_ == IntPtr.Zero)
				id_ctor_Lio_pelmerel_plugin_ScanResult_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lio/pelmerel/plugin/ScanResult;)V");
			// Creation is split in two so that Handle is set before FinishCreateInstance runs the
			// Java constructor.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lio_pelmerel_plugin_ScanResult_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lio_pelmerel_plugin_ScanResult_, __args);
		}
	}
}
