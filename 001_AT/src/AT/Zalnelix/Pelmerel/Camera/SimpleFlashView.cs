/*
 * Wraps the Java SimpleFlashView, an Android View subclass, so managed code can hold it as a View.
 */
using System;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerel.Camera
{
	/// <summary>
	/// The flash button the camera view shows over the preview.
	/// </summary>
	[global::Android.Runtime.Register ("at/zalnelix/pelmerel/camera/SimpleFlashView", DoNotGenerateAcw=true)]
	public class SimpleFlashView : global::Android.Views.View {
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("at/zalnelix/pelmerel/camera/SimpleFlashView", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SimpleFlashView); }
		}

		/// <summary>
		/// This is the only constructor, so managed code wraps existing Java views of this type
		/// instead of constructing new ones.
		/// </summary>
		public SimpleFlashView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
