/*
 * Gives managed code a PelmerelView peer for the Java view class of the same name, either by
 * wrapping a Java instance that already exists or by building a new one through the Java
 * constructor that matches the chosen overload. Both building constructors follow the same order:
 * pack the JNI arguments, create the Java object, bind it with SetHandle, then run the Java
 * constructor. The class handle and constructor method IDs live in static fields, so each is
 * looked up once and then shared by every instance.
 */
using System;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerel.Camera
{
	/// <summary>
	/// The camera view the module views build on: the camera (CameraOpened, CameraError) comes from CameraView,
	/// the cutout and SetConfigFromAsset from PelmerelBaseView.
	/// </summary>
	[global::Android.Runtime.Register ("at/zalnelix/pelmerel/camera/PelmerelView", DoNotGenerateAcw=true)]
	public class PelmerelView : global::AT.Zalnelix.Pelmerel.Camera.PelmerelBaseView {
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("at/zalnelix/pelmerel/camera/PelmerelView", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PelmerelView); }
		}

		protected PelmerelView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe PelmerelView (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes IntPtr.Zero, so Handle is nonzero here only if this peer was
			// already bound to a Java instance while being constructed; returning then keeps a
			// second Java view from being made.
			if (Handle != IntPtr.Zero)
				return;

			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (context);
			__args [1] = new JValue (attrs);
			// A managed subclass needs a Java object of its own registered Java type, not of
			// PelmerelView, so StartCreateInstance gets GetType() and the signature string and
			// finds the matching constructor itself.
			if (GetType () != typeof (PelmerelView)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args);
				return;
			}

			if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;)V");
			// Creation is split so that SetHandle binds the allocated but not yet initialised Java
			// object before FinishCreateInstance runs the Java constructor; callbacks made from
			// that constructor then already find this peer.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args);
		}

		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I;
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe PelmerelView (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs, int defStyleAttr) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (context);
			__args [1] = new JValue (attrs);
			__args [2] = new JValue (defStyleAttr);
			if (GetType () != typeof (PelmerelView)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", __args);
				return;
			}

			if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, __args);
		}
	}
}
