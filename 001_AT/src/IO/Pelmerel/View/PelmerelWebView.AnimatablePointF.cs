/*
 * Gives the Java nested class PelmerelWebView$AnimatablePointF a managed PointF subclass with no
 * members of its own, so Java lists of these points, as in SetAnimatableShapeRelativeToCutout, map
 * to a matching managed type.
 */
using System;
using Android.Runtime;

namespace IO.Pelmerel.View {
	public partial class PelmerelWebView {
		// Metadata.xml XPath class reference: path="/api/package[@name='io.pelmerel.view']/class[@name='PelmerelWebView.AnimatablePointF']"
		[global::Android.Runtime.Register ("io/pelmerel/view/PelmerelWebView$AnimatablePointF", DoNotGenerateAcw=true)]
		public class AnimatablePointF : global::Android.Graphics.PointF {
			internal static IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("io/pelmerel/view/PelmerelWebView$AnimatablePointF", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (AnimatablePointF); }
			}

			/// <summary>
			/// Called by the runtime to wrap an existing Java object; it creates no new Java
			/// instance.
			/// </summary>
			protected AnimatablePointF (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
	}
}
