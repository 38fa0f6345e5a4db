/*
 * Exposes a Java camera controller class and its nested State enum to managed code by forwarding
 * each property and method across JNI to the Java object behind Handle. Each member lazily looks
 * up a JNI method or field ID, caches it in a static field, then makes a virtual call when the
 * instance is exactly CameraController2 and a nonvirtual call against this Java class when it is a
 * managed subclass. Calls also run the other way through the cb_ delegates and n_ methods: when
 * Java invokes an overridden method, the n_ method finds the managed object for the Java reference
 * and calls its managed member. All instances share the static ID and delegate caches, and every
 * ID lookup reads class_ref first, so the class is always resolved before any method or field is
 * looked up.
 */
using System;
using Android.Runtime;
namespace AT.Zalnelix.Pelmerel.Camera {
	// Metadata.xml XPath class reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController2']"
	[global::Android.Runtime.RegisterAttribute ("at/zalnelix/pelmerel/camera/CameraController2", DoNotGenerateAcw=true)]
	public class CameraController2 : global::AT.Zalnelix.Pelmerel.Camera.CameraController {
		/// <summary>
		/// Holds the JNI class reference once FindClass has resolved it; zero means it has not been
		/// resolved yet. Every instance and every method ID lookup in this class shares it.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// FindClass receives java_class_handle by ref, so the first read resolves the Java class
		/// and stores it there, and later reads return the stored reference. The new modifier hides
		/// any inherited class_ref, so lookups made here bind to this class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("at/zalnelix/pelmerel/camera/CameraController2", ref java_class_handle);
			}
		}

		/// <summary>
		/// Names the Java class that each nonvirtual branch targets. Returning this class's own
		/// reference means a call from a managed subclass runs the implementation this Java class
		/// provides, not one further down the hierarchy.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each member compares GetType() with this value. An exact match means the object is this
		/// wrapper itself, so a plain virtual JNI call is right. Any other type is a managed
		/// subclass, and for that case a virtual call could dispatch back into the subclass's
		/// override and recurse.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (CameraController2); }
		}

		/// <summary>
		/// Wraps an existing Java object reference. The transfer value says whether this wrapper
		/// takes over that reference or leaves it with the caller; the runtime can use this
		/// constructor when a Java instance of this class first reaches managed code.
		/// </summary>
		protected CameraController2 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached delegate that JNI calls for Java-to-managed calls of hasNewImage. It is created
		/// on first request and then reused, and the static field keeps it reachable while native
		/// code may still call through it.
		/// </summary>
		static Delegate cb_hasNewImage;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on HasNewImage names this handler, and the handler is looked up
		/// by that string when a managed subclass overriding the property is registered. Renaming
		/// it without also changing the attribute breaks that lookup.
		/// </summary>
		static Delegate GetHasNewImageHandler ()
		{
			if (cb_hasNewImage == null)
				cb_hasNewImage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasNewImage);
			return cb_hasNewImage;
		}

		/// <summary>
		/// Entry point for Java calls. native__this is the Java object; it is looked up with
		/// DoNotTransfer because the reference belongs to the JNI caller and must not be released
		/// here. The managed getter supplies the value, and that getter may be a subclass override.
		/// </summary>
		static bool n_HasNewImage (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<CameraController2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).HasNewImage;
		}
#pragma warning restore 0169

		/// <summary>
		/// JNI method ID for hasNewImage with signature ()Z, meaning no parameters and a Java
		/// boolean result. It stays zero until the first read of HasNewImage.
		/// </summary>
		static IntPtr id_hasNewImage;
		public override bool HasNewImage {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController2']/method[@name='hasNewImage' and count(parameter)=0]"
			[Register ("hasNewImage", "()Z", "GetHasNewImageHandler")]
			get {
				// The ID is looked up against class_ref, so it belongs to this class. If two
				// threads race here, both look it up and each stores the same ID.
				if (id_hasNewImage == IntPtr.Zero)
					id_hasNewImage = JNIEnv.GetMethodID (class_ref, "hasNewImage", "()Z");
				// On the subclass path the method ID is fetched from ThresholdClass on every call
				// and the cached one is not used, so each call on that path pays for a lookup.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_hasNewImage);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasNewImage", "()Z"));
			}
		}

		/// <summary>
		/// Cached delegate for getLastImageWithFullSize, built the same way as the hasNewImage one
		/// but typed to return a JNI reference instead of a bool.
		/// </summary>
		static Delegate cb_getLastImageWithFullSize;
#pragma warning disable 0169
		static Delegate GetGetLastImageWithFullSizeHandler ()
		{
			if (cb_getLastImageWithFullSize == null)
				cb_getLastImageWithFullSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLastImageWithFullSize);
			return cb_getLastImageWithFullSize;
		}

		/// <summary>
		/// A managed object cannot go back to Java as it is, so ToLocalJniHandle turns the returned
		/// PelmerelImage into a local JNI reference that Java receives as the method result.
		/// </summary>
		static IntPtr n_GetLastImageWithFullSize (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Camera.CameraController2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).LastImageWithFullSize);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getLastImageWithFullSize. The signature string names the exact Java return
		/// type; a mismatch with the Java declaration makes GetMethodID fail.
		/// </summary>
		static IntPtr id_getLastImageWithFullSize;
		public override global::AT.Zalnelix.Pelmerel.Models.PelmerelImage LastImageWithFullSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController2']/method[@name='getLastImageWithFullSize' and count(parameter)=0]"
			[Register ("getLastImageWithFullSize", "()Lat/zalnelix/pelmerel/models/PelmerelImage;", "GetGetLastImageWithFullSizeHandler")]
			get {
				if (id_getLastImageWithFullSize == IntPtr.Zero)
					id_getLastImageWithFullSize = JNIEnv.GetMethodID (class_ref, "getLastImageWithFullSize", "()Lat/zalnelix/pelmerel/models/PelmerelImage;");
				// TransferLocalRef gives the new wrapper ownership of the local reference that
				// CallObjectMethod returns. The reference is then released through the wrapper and
				// is not left in the JNI local frame.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Models.PelmerelImage> (JNIEnv.CallObjectMethod  (Handle, id_getLastImageWithFullSize), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Models.PelmerelImage> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLastImageWithFullSize", "()Lat/zalnelix/pelmerel/models/PelmerelImage;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached Java-to-managed delegate for getLastImageWithFullSizeReceiver. Like the other
		/// handlers, it is created once and then reused for all instances.
		/// </summary>
		static Delegate cb_getLastImageWithFullSizeReceiver;
#pragma warning disable 0169
		static Delegate GetGetLastImageWithFullSizeReceiverHandler ()
		{
			if (cb_getLastImageWithFullSizeReceiver == null)
				cb_getLastImageWithFullSizeReceiver = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLastImageWithFullSizeReceiver);
			return cb_getLastImageWithFullSizeReceiver;
		}

		static IntPtr n_GetLastImageWithFullSizeReceiver (IntPtr jnienv, IntPtr native__this)
		{
			// The controller is looked up without taking ownership of native__this. The
			// ImageReceiver it returns is handed back to Java as a fresh local reference.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<CameraController2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).LastImageWithFullSizeReceiver);
		}
#pragma warning restore 0169

		static IntPtr id_getLastImageWithFullSizeReceiver;
		public override global::AT.Zalnelix.Pelmerel.Camera.ImageReceiver LastImageWithFullSizeReceiver {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController2']/method[@name='getLastImageWithFullSizeReceiver' and count(parameter)=0]"
			[Register ("getLastImageWithFullSizeReceiver", "()Lat/zalnelix/pelmerel/camera/ImageReceiver;", "GetGetLastImageWithFullSizeReceiverHandler")]
			get {
				if (id_getLastImageWithFullSizeReceiver == IntPtr.Zero)
					id_getLastImageWithFullSizeReceiver = JNIEnv.GetMethodID (class_ref, "getLastImageWithFullSizeReceiver", "()Lat/zalnelix/pelmerel/camera/ImageReceiver;");
				// Both branches return an ImageReceiver wrapper that owns the local reference from
				// the call. Only the choice of virtual or nonvirtual dispatch differs between
				// them.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Camera.ImageReceiver> (JNIEnv.CallObjectMethod  (Handle, id_getLastImageWithFullSizeReceiver), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Camera.ImageReceiver> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLastImageWithFullSizeReceiver", "()Lat/zalnelix/pelmerel/camera/ImageReceiver;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate for the parameterless getNewImage. The overload that takes crop arguments has
		/// its own cb_getNewImage_IIIIZ cache, because JNI tells overloads apart only by their
		/// signatures.
		/// </summary>
		static Delegate cb_getNewImage;
#pragma warning disable 0169
		static Delegate GetGetNewImageHandler ()
		{
			if (cb_getNewImage == null)
				cb_getNewImage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNewImage);
			return cb_getNewImage;
		}

		static IntPtr n_GetNewImage (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<CameraController2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).NewImage);
		}
#pragma warning restore 0169

		/// <summary>
		/// ID for the parameterless getNewImage. It is a different method ID from
		/// id_getNewImage_IIIIZ even though both use the Java name getNewImage.
		/// </summary>
		static IntPtr id_getNewImage;
		public override global::AT.Zalnelix.Pelmerel.Models.PelmerelYuvImage NewImage {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController2']/method[@name='getNewImage' and count(parameter)=0]"
			[Register ("getNewImage", "()Lat/zalnelix/pelmerel/models/PelmerelYuvImage;", "GetGetNewImageHandler")]
			get {
				if (id_getNewImage == IntPtr.Zero)
					id_getNewImage = JNIEnv.GetMethodID (class_ref, "getNewImage", "()Lat/zalnelix/pelmerel/models/PelmerelYuvImage;");
				// The result is wrapped as a PelmerelYuvImage that takes ownership of the returned
				// local reference, the same as in the crop overload below.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Models.PelmerelYuvImage> (JNIEnv.CallObjectMethod  (Handle, id_getNewImage), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Models.PelmerelYuvImage> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNewImage", "()Lat/zalnelix/pelmerel/models/PelmerelYuvImage;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// callAutoFocus returns void, so its delegate is an Action and there is no result to
		/// convert back for Java.
		/// </summary>
		static Delegate cb_callAutoFocus;
#pragma warning disable 0169
		static Delegate GetCallAutoFocusHandler ()
		{
			if (cb_callAutoFocus == null)
				cb_callAutoFocus = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CallAutoFocus);
			return cb_callAutoFocus;
		}

		/// <summary>
		/// Runs the managed CallAutoFocus on the object found for native__this; for a managed
		/// subclass this reaches its override.
		/// </summary>
		static void n_CallAutoFocus (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<CameraController2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CallAutoFocus ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for callAutoFocus with signature ()V, filled on the first call.
		/// </summary>
		static IntPtr id_callAutoFocus;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController2']/method[@name='callAutoFocus' and count(parameter)=0]"
		[Register ("callAutoFocus", "()V", "GetCallAutoFocusHandler")]
		public override void CallAutoFocus ()
		{
			if (id_callAutoFocus == IntPtr.Zero)
				id_callAutoFocus = JNIEnv.GetMethodID (class_ref, "callAutoFocus", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_callAutoFocus);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "callAutoFocus", "()V"));
		}

		/// <summary>
		/// The delegate's parameters are the JNI environment, the Java object, four ints and a
		/// bool, in the same order as the Java signature (IIIIZ).
		/// </summary>
		static Delegate cb_getNewImage_IIIIZ;
#pragma warning disable 0169
		static Delegate GetGetNewImage_IIIIZHandler ()
		{
			if (cb_getNewImage_IIIIZ == null)
				cb_getNewImage_IIIIZ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, int, bool, IntPtr>) n_GetNewImage_IIIIZ);
			return cb_getNewImage_IIIIZ;
		}

		/// <summary>
		/// Java passes the crop values and the grey flag as primitives, so they arrive already
		/// converted and go straight to GetNewImage. Only the returned image needs turning into a
		/// local reference.
		/// </summary>
		static IntPtr n_GetNewImage_IIIIZ (IntPtr jnienv, IntPtr native__this, int cropX, int cropY, int cropWidth, int cropHeight, bool isGreyOnly)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<CameraController2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetNewImage (cropX, cropY, cropWidth, cropHeight, isGreyOnly));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the five-argument getNewImage. Its signature string is what tells it apart
		/// from the parameterless overload.
		/// </summary>
		static IntPtr id_getNewImage_IIIIZ;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController2']/method[@name='getNewImage' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='boolean']]"
		[Register ("getNewImage", "(IIIIZ)Lat/zalnelix/pelmerel/models/PelmerelYuvImage;", "GetGetNewImage_IIIIZHandler")]
		public override unsafe global::AT.Zalnelix.Pelmerel.Models.PelmerelYuvImage GetNewImage (int cropX, int cropY, int cropWidth, int cropHeight, bool isGreyOnly)
		{
			if (id_getNewImage_IIIIZ == IntPtr.Zero)
				id_getNewImage_IIIIZ = JNIEnv.GetMethodID (class_ref, "getNewImage", "(IIIIZ)Lat/zalnelix/pelmerel/models/PelmerelYuvImage;");
			// The five arguments sit in a stack buffer that lasts only for this call. JNI reads
			// the slots by position, so their order must follow the Java parameter order.
			JValue* __args = stackalloc JValue [5];
			// Example: GetNewImage(10, 20, 640, 480, true) puts the ints 10, 20, 640 and 480 in
			// slots 0 to 3 and boolean true in slot 4, which matches (IIIIZ).
			__args [0] = new JValue (cropX);
			__args [1] = new JValue (cropY);
			__args [2] = new JValue (cropWidth);
			__args [3] = new JValue (cropHeight);
			__args [4] = new JValue (isGreyOnly);
			// Both branches pass the same argument buffer and differ only in how the method is
			// dispatched.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Models.PelmerelYuvImage> (JNIEnv.CallObjectMethod  (Handle, id_getNewImage_IIIIZ, __args), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Models.PelmerelYuvImage> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNewImage", "(IIIIZ)Lat/zalnelix/pelmerel/models/PelmerelYuvImage;"), __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for openCameraInBackground, a void method with no arguments.
		/// </summary>
		static Delegate cb_openCameraInBackground;
#pragma warning disable 0169
		static Delegate GetOpenCameraInBackgroundHandler ()
		{
			if (cb_openCameraInBackground == null)
				cb_openCameraInBackground = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OpenCameraInBackground);
			return cb_openCameraInBackground;
		}

		/// <summary>
		/// Forwards a Java call of openCameraInBackground to the managed method on the object found
		/// for native__this.
		/// </summary>
		static void n_OpenCameraInBackground (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<CameraController2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OpenCameraInBackground ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for openCameraInBackground, looked up on first use.
		/// </summary>
		static IntPtr id_openCameraInBackground;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController2']/method[@name='openCameraInBackground' and count(parameter)=0]"
		[Register ("openCameraInBackground", "()V", "GetOpenCameraInBackgroundHandler")]
		public override void OpenCameraInBackground ()
		{
			if (id_openCameraInBackground == IntPtr.Zero)
				id_openCameraInBackground = JNIEnv.GetMethodID (class_ref, "openCameraInBackground", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_openCameraInBackground);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "openCameraInBackground", "()V"));
		}

		/// <summary>
		/// Cached delegate for openCameraReportError, built the same way as the other void
		/// handlers.
		/// </summary>
		static Delegate cb_openCameraReportError;
#pragma warning disable 0169
		static Delegate GetOpenCameraReportErrorHandler ()
		{
			if (cb_openCameraReportError == null)
				cb_openCameraReportError = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OpenCameraReportError);
			return cb_openCameraReportError;
		}

		/// <summary>
		/// Forwards a Java call of openCameraReportError to the managed object without taking
		/// ownership of the caller's reference.
		/// </summary>
		static void n_OpenCameraReportError (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<CameraController2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OpenCameraReportError ();
		}
#pragma warning restore 0169

		static IntPtr id_openCameraReportError;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController2']/method[@name='openCameraReportError' and count(parameter)=0]"
		[Register ("openCameraReportError", "()V", "GetOpenCameraReportErrorHandler")]
		public override void OpenCameraReportError ()
		{
			if (id_openCameraReportError == IntPtr.Zero)
				id_openCameraReportError = JNIEnv.GetMethodID (class_ref, "openCameraReportError", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_openCameraReportError);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "openCameraReportError", "()V"));
		}

		/// <summary>
		/// Delegate for releaseCamera. It and the two other release variants below are separate
		/// Java methods, so each has its own delegate and ID cache.
		/// </summary>
		static Delegate cb_releaseCamera;
#pragma warning disable 0169
		static Delegate GetReleaseCameraHandler ()
		{
			if (cb_releaseCamera == null)
				cb_releaseCamera = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ReleaseCamera);
			return cb_releaseCamera;
		}

		/// <summary>
		/// Forwards a Java call of releaseCamera to the managed method on the object found for
		/// native__this.
		/// </summary>
		static void n_ReleaseCamera (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<CameraController2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ReleaseCamera ();
		}
#pragma warning restore 0169

		static IntPtr id_releaseCamera;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController2']/method[@name='releaseCamera' and count(parameter)=0]"
		[Register ("releaseCamera", "()V", "GetReleaseCameraHandler")]
		public override void ReleaseCamera ()
		{
			if (id_releaseCamera == IntPtr.Zero)
				id_releaseCamera = JNIEnv.GetMethodID (class_ref, "releaseCamera", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_releaseCamera);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "releaseCamera", "()V"));
		}

		/// <summary>
		/// Delegate for releaseCameraAndPreview, cached separately from the releaseCamera delegate.
		/// </summary>
		static Delegate cb_releaseCameraAndPreview;
#pragma warning disable 0169
		static Delegate GetReleaseCameraAndPreviewHandler ()
		{
			if (cb_releaseCameraAndPreview == null)
				cb_releaseCameraAndPreview = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ReleaseCameraAndPreview);
			return cb_releaseCameraAndPreview;
		}

		/// <summary>
		/// Forwards a Java call of releaseCameraAndPreview to the managed object found for
		/// native__this.
		/// </summary>
		static void n_ReleaseCameraAndPreview (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<CameraController2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ReleaseCameraAndPreview ();
		}
#pragma warning restore 0169

		static IntPtr id_releaseCameraAndPreview;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController2']/method[@name='releaseCameraAndPreview' and count(parameter)=0]"
		[Register ("releaseCameraAndPreview", "()V", "GetReleaseCameraAndPreviewHandler")]
		public override void ReleaseCameraAndPreview ()
		{
			if (id_releaseCameraAndPreview == IntPtr.Zero)
				id_releaseCameraAndPreview = JNIEnv.GetMethodID (class_ref, "releaseCameraAndPreview", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_releaseCameraAndPreview);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "releaseCameraAndPreview", "()V"));
		}

		/// <summary>
		/// Delegate for releaseCameraInBackground, cached once per process.
		/// </summary>
		static Delegate cb_releaseCameraInBackground;
#pragma warning disable 0169
		static Delegate GetReleaseCameraInBackgroundHandler ()
		{
			if (cb_releaseCameraInBackground == null)
				cb_releaseCameraInBackground = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ReleaseCameraInBackground);
			return cb_releaseCameraInBackground;
		}

		/// <summary>
		/// Forwards a Java call of releaseCameraInBackground to the managed method.
		/// </summary>
		static void n_ReleaseCameraInBackground (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<CameraController2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ReleaseCameraInBackground ();
		}
#pragma warning restore 0169

		static IntPtr id_releaseCameraInBackground;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController2']/method[@name='releaseCameraInBackground' and count(parameter)=0]"
		[Register ("releaseCameraInBackground", "()V", "GetReleaseCameraInBackgroundHandler")]
		public override void ReleaseCameraInBackground ()
		{
			if (id_releaseCameraInBackground == IntPtr.Zero)
				id_releaseCameraInBackground = JNIEnv.GetMethodID (class_ref, "releaseCameraInBackground", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_releaseCameraInBackground);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "releaseCameraInBackground", "()V"));
		}

		/// <summary>
		/// Delegate for setFlashOn. Its Action type carries the single bool argument after the JNI
		/// environment and the object reference.
		/// </summary>
		static Delegate cb_setFlashOn_Z;
#pragma warning disable 0169
		static Delegate GetSetFlashOn_ZHandler ()
		{
			if (cb_setFlashOn_Z == null)
				cb_setFlashOn_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetFlashOn_Z);
			return cb_setFlashOn_Z;
		}

		/// <summary>
		/// isOn arrives already converted from a Java boolean and is passed on unchanged to the
		/// managed SetFlashOn.
		/// </summary>
		static void n_SetFlashOn_Z (IntPtr jnienv, IntPtr native__this, bool isOn)
		{
			global::Java.Lang.Object.GetObject<CameraController2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetFlashOn (isOn);
		}
#pragma warning restore 0169

		static IntPtr id_setFlashOn_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController2']/method[@name='setFlashOn' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setFlashOn", "(Z)V", "GetSetFlashOn_ZHandler")]
		public override unsafe void SetFlashOn (bool isOn)
		{
			if (id_setFlashOn_Z == IntPtr.Zero)
				id_setFlashOn_Z = JNIEnv.GetMethodID (class_ref, "setFlashOn", "(Z)V");
			// A one-slot buffer holds isOn as a JNI boolean, matching the (Z)V signature.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (isOn);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setFlashOn_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFlashOn", "(Z)V"), __args);
		}

		/// <summary>
		/// The long name encodes the Java parameter types Context, RectF, float and float, so this
		/// cache stays distinct from any other method named setFocusRegionToCutout.
		/// </summary>
		static Delegate cb_setFocusRegionToCutout_Landroid_content_Context_Landroid_graphics_RectF_FF;
#pragma warning disable 0169
		static Delegate GetSetFocusRegionToCutout_Landroid_content_Context_Landroid_graphics_RectF_FFHandler ()
		{
			if (cb_setFocusRegionToCutout_Landroid_content_Context_Landroid_graphics_RectF_FF == null)
				cb_setFocusRegionToCutout_Landroid_content_Context_Landroid_graphics_RectF_FF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, float, float>) n_SetFocusRegionToCutout_Landroid_content_Context_Landroid_graphics_RectF_FF);
			return cb_setFocusRegionToCutout_Landroid_content_Context_Landroid_graphics_RectF_FF;
		}

		/// <summary>
		/// Object arguments arrive as raw JNI references and the floats arrive as primitives, so
		/// only context and cutOutRect need to be wrapped before the managed call.
		/// </summary>
		static void n_SetFocusRegionToCutout_Landroid_content_Context_Landroid_graphics_RectF_FF (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_cutOutRect, float surfaceWidth, float surfaceHeight)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraController2 __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraController2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both object arguments are wrapped with DoNotTransfer, because the Java caller still
			// owns those references.
			global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.RectF cutOutRect = global::Java.Lang.Object.GetObject<global::Android.Graphics.RectF> (native_cutOutRect, JniHandleOwnership.DoNotTransfer);
			__this.SetFocusRegionToCutout (context, cutOutRect, surfaceWidth, surfaceHeight);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for setFocusRegionToCutout, looked up with its full signature.
		/// </summary>
		static IntPtr id_setFocusRegionToCutout_Landroid_content_Context_Landroid_graphics_RectF_FF;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController2']/method[@name='setFocusRegionToCutout' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.graphics.RectF'] and parameter[3][@type='float'] and parameter[4][@type='float']]"
		[Register ("setFocusRegionToCutout", "(Landroid/content/Context;Landroid/graphics/RectF;FF)V", "GetSetFocusRegionToCutout_Landroid_content_Context_Landroid_graphics_RectF_FFHandler")]
		public override unsafe void SetFocusRegionToCutout (global::Android.Content.Context context, global::Android.Graphics.RectF cutOutRect, float surfaceWidth, float surfaceHeight)
		{
			if (id_setFocusRegionToCutout_Landroid_content_Context_Landroid_graphics_RectF_FF == IntPtr.Zero)
				id_setFocusRegionToCutout_Landroid_content_Context_Landroid_graphics_RectF_FF = JNIEnv.GetMethodID (class_ref, "setFocusRegionToCutout", "(Landroid/content/Context;Landroid/graphics/RectF;FF)V");
			// Four slots are used, in the Java parameter order: Context, RectF, width, height.
			JValue* __args = stackalloc JValue [4];
			// Object arguments go in as their JNI handles; context and cutOutRect stay owned by
			// the caller.
			__args [0] = new JValue (context);
			__args [1] = new JValue (cutOutRect);
			// The surface sizes are passed to Java as floats with no scaling or rounding here.
			__args [2] = new JValue (surfaceWidth);
			__args [3] = new JValue (surfaceHeight);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setFocusRegionToCutout_Landroid_content_Context_Landroid_graphics_RectF_FF, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFocusRegionToCutout", "(Landroid/content/Context;Landroid/graphics/RectF;FF)V"), __args);
		}

		/// <summary>
		/// Cached delegate for takeHighResolutionImage, a void method with no arguments.
		/// </summary>
		static Delegate cb_takeHighResolutionImage;
#pragma warning disable 0169
		static Delegate GetTakeHighResolutionImageHandler ()
		{
			if (cb_takeHighResolutionImage == null)
				cb_takeHighResolutionImage = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_TakeHighResolutionImage);
			return cb_takeHighResolutionImage;
		}

		/// <summary>
		/// Forwards a Java call of takeHighResolutionImage to the managed method on the object
		/// found for native__this.
		/// </summary>
		static void n_TakeHighResolutionImage (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<CameraController2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TakeHighResolutionImage ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for takeHighResolutionImage, filled on the first call.
		/// </summary>
		static IntPtr id_takeHighResolutionImage;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController2']/method[@name='takeHighResolutionImage' and count(parameter)=0]"
		[Register ("takeHighResolutionImage", "()V", "GetTakeHighResolutionImageHandler")]
		public override void TakeHighResolutionImage ()
		{
			if (id_takeHighResolutionImage == IntPtr.Zero)
				id_takeHighResolutionImage = JNIEnv.GetMethodID (class_ref, "takeHighResolutionImage", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_takeHighResolutionImage);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "takeHighResolutionImage", "()V"));
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController2.State']"
		[global::Android.Runtime.RegisterAttribute ("at/zalnelix/pelmerel/camera/CameraController2$State", DoNotGenerateAcw=true)]
		public sealed class State : global::Java.Lang.Enum {
			/// <summary>
			/// Each constant property caches only the static field ID. It reads the Java enum field
			/// again on every access and wraps what it gets.
			/// </summary>
			[Register ("PICTURE_TAKEN")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraController2.State PictureTaken {
				get {
					// class_ref here is State's own, declared below, which hides the outer class's
					// class_ref, so the field is looked up on the enum class.
					if (PICTURE_TAKEN_jfieldId == IntPtr.Zero)
						PICTURE_TAKEN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PICTURE_TAKEN", "Lat/zalnelix/pelmerel/camera/CameraController2$State;");
					// TransferLocalRef makes the returned wrapper own the local reference that
					// GetStaticObjectField produced.
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraController2.State> (JNIEnv.GetStaticObjectField (class_ref, PICTURE_TAKEN_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}
			/// <summary>
			/// Field ID for PICTURE_TAKEN; it stays zero until the property is first read.
			/// </summary>
			static IntPtr PICTURE_TAKEN_jfieldId;

			[Register ("PREVIEW")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraController2.State Preview {
				get {
					if (PREVIEW_jfieldId == IntPtr.Zero)
						PREVIEW_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PREVIEW", "Lat/zalnelix/pelmerel/camera/CameraController2$State;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraController2.State> (JNIEnv.GetStaticObjectField (class_ref, PREVIEW_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}
			/// <summary>
			/// Field ID for PREVIEW, filled on first access in the same way.
			/// </summary>
			static IntPtr PREVIEW_jfieldId;

			[Register ("WAITING_LOCK")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraController2.State WaitingLock {
				get {
					if (WAITING_LOCK_jfieldId == IntPtr.Zero)
						WAITING_LOCK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "WAITING_LOCK", "Lat/zalnelix/pelmerel/camera/CameraController2$State;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraController2.State> (JNIEnv.GetStaticObjectField (class_ref, WAITING_LOCK_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}
			/// <summary>
			/// Field ID for WAITING_LOCK, filled on first access.
			/// </summary>
			static IntPtr WAITING_LOCK_jfieldId;

			[Register ("WAITING_NON_PRECAPTURE")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraController2.State WaitingNonPrecapture {
				get {
					if (WAITING_NON_PRECAPTURE_jfieldId == IntPtr.Zero)
						WAITING_NON_PRECAPTURE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "WAITING_NON_PRECAPTURE", "Lat/zalnelix/pelmerel/camera/CameraController2$State;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraController2.State> (JNIEnv.GetStaticObjectField (class_ref, WAITING_NON_PRECAPTURE_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}
			/// <summary>
			/// Field ID for WAITING_NON_PRECAPTURE, filled on first access.
			/// </summary>
			static IntPtr WAITING_NON_PRECAPTURE_jfieldId;

			[Register ("WAITING_PRECAPTURE")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraController2.State WaitingPrecapture {
				get {
					if (WAITING_PRECAPTURE_jfieldId == IntPtr.Zero)
						WAITING_PRECAPTURE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "WAITING_PRECAPTURE", "Lat/zalnelix/pelmerel/camera/CameraController2$State;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraController2.State> (JNIEnv.GetStaticObjectField (class_ref, WAITING_PRECAPTURE_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}
			/// <summary>
			/// Field ID for WAITING_PRECAPTURE, filled on first access.
			/// </summary>
			static IntPtr WAITING_PRECAPTURE_jfieldId;
			/// <summary>
			/// State's own class handle, kept apart from the outer class's java_class_handle; the
			/// new modifier hides the inherited name.
			/// </summary>
			internal static new IntPtr java_class_handle;
			/// <summary>
			/// Resolves the nested Java class by its binary name, which uses $ between the outer
			/// and inner class as JNI requires.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("at/zalnelix/pelmerel/camera/CameraController2$State", ref java_class_handle);
				}
			}

			/// <summary>
			/// Nonvirtual dispatch for State targets the enum class itself.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Exact type match for the enum wrapper. Because State is sealed, every instance
			/// matches this type.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (State); }
			}

			/// <summary>
			/// Wraps an existing enum constant reference. It is internal, so code outside this
			/// assembly gets State values only from the properties, ValueOf or Values.
			/// </summary>
			internal State (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController2.State']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/camera/CameraController2$State;", "")]
			public static unsafe new global::AT.Zalnelix.Pelmerel.Camera.CameraController2.State ValueOf (string name)
			{
				// valueOf is static on the enum class, so a static method ID is looked up.
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/camera/CameraController2$State;");
				// NewString creates a local Java string that this method owns and must release.
				IntPtr native_name = JNIEnv.NewString (name);
				// The finally block deletes the string reference even when the Java call throws,
				// for example when name matches no constant.
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_name);
					// The returned constant is wrapped with ownership of its local reference
					// before the string argument is released.
					global::AT.Zalnelix.Pelmerel.Camera.CameraController2.State __ret = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraController2.State> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}
			/// <summary>
			/// Static method ID for valueOf, shared by all calls to ValueOf.
			/// </summary>
			static IntPtr id_valueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController2.State']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lat/zalnelix/pelmerel/camera/CameraController2$State;", "")]
			public static unsafe new global::AT.Zalnelix.Pelmerel.Camera.CameraController2.State[] Values ()
			{
				// values is also static, so its ID comes from GetStaticMethodID on the enum class.
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lat/zalnelix/pelmerel/camera/CameraController2$State;");
				// GetArray turns the returned Java array into a managed State[] with one wrapper
				// per element, and TransferLocalRef lets it release the array reference.
				return (global::AT.Zalnelix.Pelmerel.Camera.CameraController2.State[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::AT.Zalnelix.Pelmerel.Camera.CameraController2.State));
			}
			/// <summary>
			/// Method ID for values, filled on the first call to Values.
			/// </summary>
			static IntPtr id_values;
		}
	}
}
