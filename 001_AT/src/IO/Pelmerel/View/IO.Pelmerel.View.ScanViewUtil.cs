/*
 * Lets C# call three static Java methods on the same class. Two take a Rect plus other values and
 * return a Rect; one takes two PelmerelImage objects, a list of PointF, offsets, a width and a
 * border, and returns a list of PointF. Each method looks up its static method ID once and packs
 * its arguments into a stack buffer in Java signature order. It then wraps the returned local
 * reference as a managed object. A public no-argument constructor creates the Java object,
 * although every other member is static.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace IO.Pelmerel.View {
	[global::Android.Runtime.Register ("io/pelmerel/view/ScanViewUtil", DoNotGenerateAcw=true)]
	public class ScanViewUtil : global::Java.Lang.Object {
		/// <summary>
		/// Holds the Java class reference for this class once FindClass has filled it in. The
		/// static calls below use it as their target.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("io/pelmerel/view/ScanViewUtil", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ScanViewUtil); }
		}

		/// <summary>
		/// Wraps a Java reference that already exists, with ownership decided by transfer, and
		/// creates no new object.
		/// </summary>
		protected ScanViewUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.pelmerel.view']/class[@name='ScanViewUtil']/constructor[@name='ScanViewUtil' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public ScanViewUtil () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An attached peer means the Java object already exists, so construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass is created through its own Java peer type, so overrides are
			// reachable from Java.
			if (GetType () != typeof (ScanViewUtil)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// Only the exact type caches this constructor ID, which is tied to class_ref.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Static method ID, cached after the first lookup. Static members have no subclass
		/// dispatch, so there is no virtual or non-virtual branch.
		/// </summary>
		static IntPtr id_getFrameRectFromViewRect_Landroid_graphics_Rect_Lat_zalnelix_pelmerel_camera_CameraView_;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='ScanViewUtil']/method[@name='getFrameRectFromViewRect' and count(parameter)=2 and parameter[1][@type='android.graphics.Rect'] and parameter[2][@type='at.zalnelix.pelmerel.camera.CameraView']]"
		[Register ("getFrameRectFromViewRect", "(Landroid/graphics/Rect;Lat/zalnelix/pelmerel/camera/CameraView;)Landroid/graphics/Rect;", "")]
		public static unsafe global::Android.Graphics.Rect GetFrameRectFromViewRect (global::Android.Graphics.Rect viewRect, global::AT.Zalnelix.Pelmerel.Camera.CameraView cameraView)
		{
			if (id_getFrameRectFromViewRect_Landroid_graphics_Rect_Lat_zalnelix_pelmerel_camera_CameraView_ == IntPtr.Zero)
				id_getFrameRectFromViewRect_Landroid_graphics_Rect_Lat_zalnelix_pelmerel_camera_CameraView_ = JNIEnv.GetStaticMethodID (class_ref, "getFrameRectFromViewRect", "(Landroid/graphics/Rect;Lat/zalnelix/pelmerel/camera/CameraView;)Landroid/graphics/Rect;");
			// Slot 0 is the Rect and slot 1 is the CameraView, matching the Java signature.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (viewRect);
			__args [1] = new JValue (cameraView);
			// The returned Rect's local reference is handed to the managed wrapper, which owns it
			// from then on.
			return global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getFrameRectFromViewRect_Landroid_graphics_Rect_Lat_zalnelix_pelmerel_camera_CameraView_, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// In the JNI signature, "IIF" means two ints and then a float. They map to p1, p2 and p3
		/// in that order.
		/// </summary>
		static IntPtr id_getViewRectFromFrameRect_Landroid_graphics_Rect_IIF;
		[Register ("getViewRectFromFrameRect", "(Landroid/graphics/Rect;IIF)Landroid/graphics/Rect;", "")]
		protected static unsafe global::Android.Graphics.Rect GetViewRectFromFrameRect (global::Android.Graphics.Rect p0, int p1, int p2, float p3)
		{
			if (id_getViewRectFromFrameRect_Landroid_graphics_Rect_IIF == IntPtr.Zero)
				id_getViewRectFromFrameRect_Landroid_graphics_Rect_IIF = JNIEnv.GetStaticMethodID (class_ref, "getViewRectFromFrameRect", "(Landroid/graphics/Rect;IIF)Landroid/graphics/Rect;");
			// Four slots, in signature order: Rect, int, int, float.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			return global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getViewRectFromFrameRect_Landroid_graphics_Rect_IIF, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Static method ID for the seven-parameter outline transform, resolved on first call.
		/// </summary>
		static IntPtr id_transformOutlineToPointListRelativeToFullFrame_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_util_List_FFLat_zalnelix_pelmerel_models_PelmerelImage_FI;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.view']/class[@name='ScanViewUtil']/method[@name='transformOutlineToPointListRelativeToFullFrame' and count(parameter)=7 and parameter[1][@type='at.zalnelix.pelmerel.models.PelmerelImage'] and parameter[2][@type='java.util.List&lt;android.graphics.PointF&gt;'] and parameter[3][@type='float'] and parameter[4][@type='float'] and parameter[5][@type='at.zalnelix.pelmerel.models.PelmerelImage'] and parameter[6][@type='float'] and parameter[7][@type='int']]"
		[Register ("transformOutlineToPointListRelativeToFullFrame", "(Lat/zalnelix/pelmerel/models/PelmerelImage;Ljava/util/List;FFLat/zalnelix/pelmerel/models/PelmerelImage;FI)Ljava/util/List;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::Android.Graphics.PointF> TransformOutlineToPointListRelativeToFullFrame (global::AT.Zalnelix.Pelmerel.Models.PelmerelImage fullFrame, global::System.Collections.Generic.IList<global::Android.Graphics.PointF> outlineCorners, float offsetX, float offsetY, global::AT.Zalnelix.Pelmerel.Models.PelmerelImage fullImage, float resizeWidth, int contourBorder)
		{
			if (id_transformOutlineToPointListRelativeToFullFrame_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_util_List_FFLat_zalnelix_pelmerel_models_PelmerelImage_FI == IntPtr.Zero)
				id_transformOutlineToPointListRelativeToFullFrame_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_util_List_FFLat_zalnelix_pelmerel_models_PelmerelImage_FI = JNIEnv.GetStaticMethodID (class_ref, "transformOutlineToPointListRelativeToFullFrame", "(Lat/zalnelix/pelmerel/models/PelmerelImage;Ljava/util/List;FFLat/zalnelix/pelmerel/models/PelmerelImage;FI)Ljava/util/List;");
			// The managed list is converted to a Java list local reference, because JNI can only
			// pass object references. The finally block below releases it.
			IntPtr native_outlineCorners = global::Android.Runtime.JavaList<global::Android.Graphics.PointF>.ToLocalJniHandle (outlineCorners);
			try {
				// Seven slots in signature order: image, list, float, float, image, float, int.
				// The two floats after the list are offsetX and offsetY, and the float before the
				// int is resizeWidth.
				JValue* __args = stackalloc JValue [7];
				__args [0] = new JValue (fullFrame);
				__args [1] = new JValue (native_outlineCorners);
				__args [2] = new JValue (offsetX);
				__args [3] = new JValue (offsetY);
				__args [4] = new JValue (fullImage);
				__args [5] = new JValue (resizeWidth);
				__args [6] = new JValue (contourBorder);
				// FromJniHandle with TransferLocalRef wraps the returned Java list and takes over
				// its local reference, so the caller gets a managed IList backed by the Java list.
				return global::Android.Runtime.JavaList<global::Android.Graphics.PointF>.FromJniHandle (JNIEnv.CallStaticObjectMethod  (class_ref, id_transformOutlineToPointListRelativeToFullFrame_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_util_List_FFLat_zalnelix_pelmerel_models_PelmerelImage_FI, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees only the temporary argument list, even if the Java call throws. The
				// returned list's reference was already taken over by the wrapper.
				JNIEnv.DeleteLocalRef (native_outlineCorners);
			}
		}
	}
}
