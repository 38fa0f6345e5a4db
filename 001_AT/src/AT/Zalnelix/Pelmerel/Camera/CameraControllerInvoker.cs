/*
 * Lets the binding runtime wrap a Java CameraController object in a concrete managed type and
 * forward each overridden member to the Java method across JNI. Every member follows the same
 * path. On first use it looks up the Java method ID by name and signature against class_ref and
 * caches it in a static field. It then calls that method on Handle, the wrapped Java object.
 * Arguments go into a stack-allocated JValue array in signature order, and object results are
 * wrapped by GetObject, which takes ownership of the returned local reference.
 */
using System;


using Android.Runtime;

namespace AT.Zalnelix.Pelmerel.Camera {

	// Metadata.xml XPath class reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController']"
	[global::Android.Runtime.Register ("at/zalnelix/pelmerel/camera/CameraController", DoNotGenerateAcw=true)]
	internal class CameraControllerInvoker : global::AT.Zalnelix.Pelmerel.Camera.CameraController {

		/// <summary>
		/// The runtime uses this constructor to wrap an existing Java instance, and transfer tells
		/// the base class how to treat the incoming reference.
		/// </summary>
		public CameraControllerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Each static ID field starts as IntPtr.Zero and is filled on first use. It is shared by
		/// all instances because a JNI method ID stays valid for the class, not for one object.
		/// </summary>
		static IntPtr id_hasNewImage;
		public override unsafe bool HasNewImage {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController']/method[@name='hasNewImage' and count(parameter)=0]"
			[Register ("hasNewImage", "()Z", "GetHasNewImageHandler")]
			get {
				// The zero check makes the lookup by name and signature run only once, and later
				// calls reuse the cached ID.
				if (id_hasNewImage == IntPtr.Zero)
					id_hasNewImage = JNIEnv.GetMethodID (class_ref, "hasNewImage", "()Z");
				// The signature "()Z" means no arguments and a Java boolean result, which
				// CallBooleanMethod returns directly as a C# bool.
				return JNIEnv.CallBooleanMethod  (Handle, id_hasNewImage);
			}
		}

		static IntPtr id_getLastImageWithFullSize;
		public unsafe override global::AT.Zalnelix.Pelmerel.Models.PelmerelImage LastImageWithFullSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController']/method[@name='getLastImageWithFullSize' and count(parameter)=0]"
			[Register ("getLastImageWithFullSize", "()Lat/zalnelix/pelmerel/models/PelmerelImage;", "GetGetLastImageWithFullSizeHandler")]
			get {
				// The descriptor must match the Java return type exactly, including the full
				// package path of PelmerelImage, or GetMethodID will not find the method.
				if (id_getLastImageWithFullSize == IntPtr.Zero)
					id_getLastImageWithFullSize = JNIEnv.GetMethodID (class_ref, "getLastImageWithFullSize", "()Lat/zalnelix/pelmerel/models/PelmerelImage;");
				// TransferLocalRef hands the JNI local reference from CallObjectMethod to the
				// wrapper, so the reference is released when the wrapper is made rather than left
				// in the local frame.
				return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Models.PelmerelImage> (JNIEnv.CallObjectMethod  (Handle, id_getLastImageWithFullSize), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getLastImageWithFullSizeReceiver;
		public unsafe override global::AT.Zalnelix.Pelmerel.Camera.ImageReceiver LastImageWithFullSizeReceiver {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController']/method[@name='getLastImageWithFullSizeReceiver' and count(parameter)=0]"
			[Register ("getLastImageWithFullSizeReceiver", "()Lat/zalnelix/pelmerel/camera/ImageReceiver;", "GetGetLastImageWithFullSizeReceiverHandler")]
			get {
				if (id_getLastImageWithFullSizeReceiver == IntPtr.Zero)
					id_getLastImageWithFullSizeReceiver = JNIEnv.GetMethodID (class_ref, "getLastImageWithFullSizeReceiver", "()Lat/zalnelix/pelmerel/camera/ImageReceiver;");
				// Same pattern as the image getter, but the result is wrapped as an ImageReceiver.
				return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.ImageReceiver> (JNIEnv.CallObjectMethod  (Handle, id_getLastImageWithFullSizeReceiver), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getNewImage;
		/// <summary>
		/// This getter is marked Obsolete, so callers get a compiler warning, yet it still calls
		/// the zero-argument Java getNewImage.
		/// </summary>
		[global::System.Obsolete (@"deprecated")]
		public unsafe override global::AT.Zalnelix.Pelmerel.Models.PelmerelYuvImage NewImage {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController']/method[@name='getNewImage' and count(parameter)=0]"
			[Register ("getNewImage", "()Lat/zalnelix/pelmerel/models/PelmerelYuvImage;", "GetGetNewImageHandler")]
			get {
				if (id_getNewImage == IntPtr.Zero)
					id_getNewImage = JNIEnv.GetMethodID (class_ref, "getNewImage", "()Lat/zalnelix/pelmerel/models/PelmerelYuvImage;");
				return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Models.PelmerelYuvImage> (JNIEnv.CallObjectMethod  (Handle, id_getNewImage), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_callAutoFocus;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController']/method[@name='callAutoFocus' and count(parameter)=0]"
		[Register ("callAutoFocus", "()V", "GetCallAutoFocusHandler")]
		public override unsafe void CallAutoFocus ()
		{
			if (id_callAutoFocus == IntPtr.Zero)
				id_callAutoFocus = JNIEnv.GetMethodID (class_ref, "callAutoFocus", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_callAutoFocus);
		}

		/// <summary>
		/// This field is separate from id_getNewImage because the Java overload with five
		/// parameters has its own signature and therefore its own method ID.
		/// </summary>
		static IntPtr id_getNewImage_IIIIZ;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController']/method[@name='getNewImage' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='boolean']]"
		[Register ("getNewImage", "(IIIIZ)Lat/zalnelix/pelmerel/models/PelmerelYuvImage;", "GetGetNewImage_IIIIZHandler")]
		public override unsafe global::AT.Zalnelix.Pelmerel.Models.PelmerelYuvImage GetNewImage (int cropX, int cropY, int cropWidth, int cropHeight, bool isGrayOnly)
		{
			if (id_getNewImage_IIIIZ == IntPtr.Zero)
				id_getNewImage_IIIIZ = JNIEnv.GetMethodID (class_ref, "getNewImage", "(IIIIZ)Lat/zalnelix/pelmerel/models/PelmerelYuvImage;");
			// Five slots, one per Java parameter. stackalloc keeps them off the heap, and they
			// only need to live for the duration of the call below.
			JValue* __args = stackalloc JValue [5];
			// Slot order must follow the signature "(IIIIZ)". For example, a crop at (10, 20)
			// sized 100×50 with grayscale fills the slots 10, 20, 100, 50, true. Swapping any two
			// int arguments would silently pass them to the wrong Java parameters, because all
			// four have the same JNI type.
			__args [0] = new JValue (cropX);
			__args [1] = new JValue (cropY);
			__args [2] = new JValue (cropWidth);
			__args [3] = new JValue (cropHeight);
			__args [4] = new JValue (isGrayOnly);
			// The arguments pointer is passed with the cached ID, and the returned
			// PelmerelYuvImage reference is wrapped with the same ownership transfer as the
			// getters.
			return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Models.PelmerelYuvImage> (JNIEnv.CallObjectMethod  (Handle, id_getNewImage_IIIIZ, __args), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_openCameraInBackground;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController']/method[@name='openCameraInBackground' and count(parameter)=0]"
		[Register ("openCameraInBackground", "()V", "GetOpenCameraInBackgroundHandler")]
		public override unsafe void OpenCameraInBackground ()
		{
			if (id_openCameraInBackground == IntPtr.Zero)
				id_openCameraInBackground = JNIEnv.GetMethodID (class_ref, "openCameraInBackground", "()V");
			// Methods with a "()V" signature take no arguments and return nothing, so no JValue
			// array is built.
			JNIEnv.CallVoidMethod  (Handle, id_openCameraInBackground);
		}

		static IntPtr id_openCameraReportError;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController']/method[@name='openCameraReportError' and count(parameter)=0]"
		[Register ("openCameraReportError", "()V", "GetOpenCameraReportErrorHandler")]
		public override unsafe void OpenCameraReportError ()
		{
			if (id_openCameraReportError == IntPtr.Zero)
				id_openCameraReportError = JNIEnv.GetMethodID (class_ref, "openCameraReportError", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_openCameraReportError);
		}

		static IntPtr id_releaseCamera;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController']/method[@name='releaseCamera' and count(parameter)=0]"
		[Register ("releaseCamera", "()V", "GetReleaseCameraHandler")]
		public override unsafe void ReleaseCamera ()
		{
			if (id_releaseCamera == IntPtr.Zero)
				id_releaseCamera = JNIEnv.GetMethodID (class_ref, "releaseCamera", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_releaseCamera);
		}

		static IntPtr id_releaseCameraAndPreview;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController']/method[@name='releaseCameraAndPreview' and count(parameter)=0]"
		[Register ("releaseCameraAndPreview", "()V", "GetReleaseCameraAndPreviewHandler")]
		public override unsafe void ReleaseCameraAndPreview ()
		{
			if (id_releaseCameraAndPreview == IntPtr.Zero)
				id_releaseCameraAndPreview = JNIEnv.GetMethodID (class_ref, "releaseCameraAndPreview", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_releaseCameraAndPreview);
		}

		static IntPtr id_releaseCameraInBackground;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController']/method[@name='releaseCameraInBackground' and count(parameter)=0]"
		[Register ("releaseCameraInBackground", "()V", "GetReleaseCameraInBackgroundHandler")]
		public override unsafe void ReleaseCameraInBackground ()
		{
			if (id_releaseCameraInBackground == IntPtr.Zero)
				id_releaseCameraInBackground = JNIEnv.GetMethodID (class_ref, "releaseCameraInBackground", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_releaseCameraInBackground);
		}

		static IntPtr id_setFlashOn_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController']/method[@name='setFlashOn' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setFlashOn", "(Z)V", "GetSetFlashOn_ZHandler")]
		public override unsafe void SetFlashOn (bool isOn)
		{
			if (id_setFlashOn_Z == IntPtr.Zero)
				id_setFlashOn_Z = JNIEnv.GetMethodID (class_ref, "setFlashOn", "(Z)V");
			// One slot holds the boolean, matching the "(Z)V" signature.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (isOn);
			JNIEnv.CallVoidMethod  (Handle, id_setFlashOn_Z, __args);
		}

		static IntPtr id_setFocusRegionToCutout_Landroid_content_Context_Landroid_graphics_RectF_FF;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController']/method[@name='setFocusRegionToCutout' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.graphics.RectF'] and parameter[3][@type='float'] and parameter[4][@type='float']]"
		[Register ("setFocusRegionToCutout", "(Landroid/content/Context;Landroid/graphics/RectF;FF)V", "GetSetFocusRegionToCutout_Landroid_content_Context_Landroid_graphics_RectF_FFHandler")]
		public override unsafe void SetFocusRegionToCutout (global::Android.Content.Context context, global::Android.Graphics.RectF cutOutRect, float surfaceWidth, float surfaceHeight)
		{
			if (id_setFocusRegionToCutout_Landroid_content_Context_Landroid_graphics_RectF_FF == IntPtr.Zero)
				id_setFocusRegionToCutout_Landroid_content_Context_Landroid_graphics_RectF_FF = JNIEnv.GetMethodID (class_ref, "setFocusRegionToCutout", "(Landroid/content/Context;Landroid/graphics/RectF;FF)V");
			JValue* __args = stackalloc JValue [4];
			// The Context and RectF slots carry the Java object references behind the managed
			// wrappers. The two float slots match the "FF" at the end of the signature, with
			// surface width before height.
			__args [0] = new JValue (context);
			__args [1] = new JValue (cutOutRect);
			__args [2] = new JValue (surfaceWidth);
			__args [3] = new JValue (surfaceHeight);
			JNIEnv.CallVoidMethod  (Handle, id_setFocusRegionToCutout_Landroid_content_Context_Landroid_graphics_RectF_FF, __args);
		}

		static IntPtr id_takeHighResolutionImage;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController']/method[@name='takeHighResolutionImage' and count(parameter)=0]"
		[Register ("takeHighResolutionImage", "()V", "GetTakeHighResolutionImageHandler")]
		public override unsafe void TakeHighResolutionImage ()
		{
			if (id_takeHighResolutionImage == IntPtr.Zero)
				id_takeHighResolutionImage = JNIEnv.GetMethodID (class_ref, "takeHighResolutionImage", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_takeHighResolutionImage);
		}

		/// <summary>
		/// This property reports the invoker's own type to the base Java.Lang.Object machinery.
		/// </summary>
		protected override Type ThresholdType {
			get { return typeof (CameraControllerInvoker); }
		}

	}
}
