using System;
using Android.Runtime;

namespace IO.Pelmerel.View
{
	/// <summary>
	/// The view that shows the camera preview of the plugin API and runs its scan view plugins.
	/// </summary>
	[global::Android.Runtime.Register ("io/pelmerel/view/ScanView", DoNotGenerateAcw=true)]
	public class ScanView : global::Android.Widget.FrameLayout {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("io/pelmerel/view/ScanView", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ScanView); }
		}

		protected ScanView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
