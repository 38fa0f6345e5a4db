/*
 * Wraps a Java CameraSize instance so managed code can hold and pass it along. Beyond the JNI
 * class lookup and the wrapping constructor, the class has no members of its own.
 */
using System;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerel.Camera
{
	/// <summary>
	/// A picture or preview size of the camera.
	/// </summary>
	[global::Android.Runtime.Register ("at/zalnelix/pelmerel/camera/CameraSize", DoNotGenerateAcw=true)]
	public class CameraSize : global::Java.Lang.Object {
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("at/zalnelix/pelmerel/camera/CameraSize", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (CameraSize); }
		}

		/// <summary>
		/// Adopts an existing Java reference; transfer decides whether the wrapper takes that
		/// reference over.
		/// </summary>
		public CameraSize (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
