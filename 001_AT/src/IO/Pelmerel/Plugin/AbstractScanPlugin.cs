using System;
using Android.Runtime;

namespace IO.Pelmerel.Plugin
{
	/// <summary>
	/// The base of the scan plugins: a plugin runs on the camera images and reports its output through OnFinishedWithOutput.
	/// </summary>
	[global::Android.Runtime.Register ("io/pelmerel/plugin/AbstractScanPlugin", DoNotGenerateAcw=true)]
	public abstract class AbstractScanPlugin : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("io/pelmerel/plugin/AbstractScanPlugin", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AbstractScanPlugin); }
		}

		protected AbstractScanPlugin (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("onFinishedWithOutput", "(Ljava/lang/Object;)V", "GetOnFinishedWithOutput_Ljava_lang_Object_Handler")]
		protected abstract void OnFinishedWithOutput (global::Java.Lang.Object p0);
	}
}
