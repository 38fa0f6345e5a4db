/*
 * Wraps the Java class io/pelmerel/plugin/ScanResult, the base type that the plugin listener's
 * OnResult and ResultEventArgs pass around.
 */
using System;
using Android.Runtime;

namespace IO.Pelmerel.Plugin
{
	/// <summary>
	/// The base of the results the scan plugins report.
	/// </summary>
	[global::Android.Runtime.Register ("io/pelmerel/plugin/ScanResult", DoNotGenerateAcw=true)]
	public class ScanResult : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("io/pelmerel/plugin/ScanResult", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ScanResult); }
		}

		/// <summary>
		/// Protected, unlike ScanInfo's constructor, so only subclasses call it directly. It wraps
		/// an existing Java reference, and transfer decides whether this wrapper takes ownership of
		/// it.
		/// </summary>
		protected ScanResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
