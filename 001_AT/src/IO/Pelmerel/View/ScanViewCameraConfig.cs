/*
 * Wraps the Java class io/pelmerel/view/ScanViewCameraConfig, exposing only the class lookup and
 * the wrapping constructor, so no setting is readable from managed code.
 */
using System;
using Android.Runtime;

namespace IO.Pelmerel.View
{
	/// <summary>
	/// The camera settings of a scan view.
	/// </summary>
	[global::Android.Runtime.Register ("io/pelmerel/view/ScanViewCameraConfig", DoNotGenerateAcw=true)]
	public class ScanViewCameraConfig : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// The class reference is looked up once and then served from java_class_handle.
				return JNIEnv.FindClass ("io/pelmerel/view/ScanViewCameraConfig", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ScanViewCameraConfig); }
		}

		public ScanViewCameraConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
