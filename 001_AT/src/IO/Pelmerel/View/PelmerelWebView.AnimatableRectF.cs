/*
 * Gives the Java nested class PelmerelWebView$AnimatableRectF a managed RectF subclass with no
 * members of its own, so Java objects of that class map to a matching managed type.
 */
using System;
using Android.Runtime;

namespace IO.Pelmerel.View {
	public partial class PelmerelWebView {
		// Metadata.xml XPath class reference: path="/api/package[@name='io.pelmerel.view']/class[@name='PelmerelWebView.AnimatableRectF']"
		[global::Android.Runtime.Register ("io/pelmerel/view/PelmerelWebView$AnimatableRectF", DoNotGenerateAcw=true)]
		public class AnimatableRectF : global::Android.Graphics.RectF {
			internal static IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					// FindClass looks the class up once and keeps the result in java_class_handle
					// for later calls.
					return JNIEnv.FindClass ("io/pelmerel/view/PelmerelWebView$AnimatableRectF", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (AnimatableRectF); }
			}

			protected AnimatableRectF (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
	}
}
