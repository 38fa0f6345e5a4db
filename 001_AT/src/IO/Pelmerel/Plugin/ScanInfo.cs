/*
 * Wraps the Java class io/pelmerel/plugin/ScanInfo for managed code, with no members beyond the
 * JNI plumbing.
 */
using System;
using Android.Runtime;

namespace IO.Pelmerel.Plugin
{
	/// <summary>
	/// A piece of information a scan plugin reports while it runs.
	/// </summary>
	[global::Android.Runtime.Register ("io/pelmerel/plugin/ScanInfo", DoNotGenerateAcw=true)]
	public class ScanInfo : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass resolves the Java class on first use and then reuses
				// java_class_handle.
				return JNIEnv.FindClass ("io/pelmerel/plugin/ScanInfo", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ScanInfo); }
		}

		/// <summary>
		/// Wraps an existing Java reference, and transfer says who owns it.
		/// </summary>
		public ScanInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
