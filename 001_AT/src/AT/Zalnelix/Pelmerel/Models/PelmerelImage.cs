using System;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerel.Models
{
	/// <summary>
	/// An image the SDK hands over with a result (the cutout or the full frame).
	/// </summary>
	[global::Android.Runtime.Register ("at/zalnelix/pelmerel/models/PelmerelImage", DoNotGenerateAcw=true)]
	public class PelmerelImage : global::Java.Lang.Object {
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("at/zalnelix/pelmerel/models/PelmerelImage", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PelmerelImage); }
		}

		public PelmerelImage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
