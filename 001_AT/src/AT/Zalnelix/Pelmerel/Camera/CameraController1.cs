/*
 * Exposes a Java camera controller object to C# and lets C# subclasses override its methods. Each
 * member takes one of two paths. A C# call looks up a JNI method ID once, caches it in a static
 * id_ field and invokes the Java method on Handle. A Java call enters through a static n_
 * callback, which finds the managed wrapper for the Java object and calls the matching C# member.
 * The cb_ fields hold those callbacks as delegates, returned by the Get...Handler methods named in
 * each Register attribute. ThresholdType decides whether a call dispatches virtually or goes to
 * this class's Java implementation.
 */
using System;
using System.Text;

using Android.Runtime;

namespace AT.Zalnelix.Pelmerel.Camera {
	/// <summary>
	/// The Register attribute binds this type to the Java class at that path. DoNotGenerateAcw
	/// means no Java wrapper class is produced for it, so the Java class must already exist for
	/// FindClass to succeed.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("at/zalnelix/pelmerel/camera/CameraController1", DoNotGenerateAcw=true)]
	public class CameraController1 : AT.Zalnelix.Pelmerel.Camera.CameraController {
		/// <summary>
		/// Cached handle to the Java class. It stays IntPtr.Zero until class_ref is first read;
		/// after that, FindClass has stored the handle here and later reads reuse it.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// JNI method IDs, one per bound Java method. Each is zero until the first C# call to that
		/// member looks it up against class_ref, and one lookup then serves every later call. The
		/// long names encode the JNI parameter types, which keeps the two getNewImage overloads
		/// apart.
		/// </summary>
		static IntPtr id_getCamera;
		static IntPtr id_hasNewImage;
		static IntPtr id_getLastImageWithFullSize;
		static IntPtr id_getLastImageWithFullSizeReceiver;
		static IntPtr id_getNewImage;
		static IntPtr id_callAutoFocus;
		static IntPtr id_getNewImage_IIIIZ;
		static IntPtr id_openCameraInBackground;
		static IntPtr id_openCameraReportError;
		static IntPtr id_releaseCamera;
		static IntPtr id_releaseCameraAndPreview;
		static IntPtr id_releaseCameraInBackground;
		static IntPtr id_resetPreviewCallback;
		static IntPtr id_setEpsonConfig_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_F;
		static IntPtr id_setFlashOn_Z;
		static IntPtr id_setFocusRegionToCutout_Landroid_content_Context_Landroid_graphics_RectF_FF;
		static IntPtr id_takeHighResolutionImage;
		/// <summary>
		/// Hides the base class_ref so that method lookups here resolve against this Java class,
		/// not its parent. Passing java_class_handle by ref lets FindClass fill the cache on first
		/// use.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("at/zalnelix/pelmerel/camera/CameraController1", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType set the boundary every call below tests. When GetType()
		/// equals ThresholdType, the object is exactly this class and the Java method is called
		/// virtually. Otherwise the object is a C# subclass, and the call goes nonvirtually to
		/// ThresholdClass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (CameraController1); }
		}

		/// <summary>
		/// Wraps an existing Java object and does not create one. The transfer argument tells the
		/// base wrapper whether it takes over javaReference and must release it, or only borrows
		/// it.
		/// </summary>
		protected CameraController1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Delegate for the getCamera callback. It is built on the first request and then kept, so
		/// the same instance is reused and stays referenced.
		/// </summary>
		static Delegate cb_getCamera;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on Camera, which lets Java's getCamera reach a C#
		/// override. JNINativeWrapper.CreateDelegate wraps n_GetCamera so it can be called from
		/// native code.
		/// </summary>
		static Delegate GetGetCameraHandler ()
		{
			// Null until the first request; after that, every request returns the stored delegate.
			if (cb_getCamera == null)
				cb_getCamera = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCamera);
			return cb_getCamera;
		}

		/// <summary>
		/// Entry point from Java. jnienv is the calling thread's JNI environment and native__this
		/// is the Java object.
		/// </summary>
		static IntPtr n_GetCamera (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer finds or creates the wrapper without taking ownership of the caller's
			// reference.
			global::AT.Zalnelix.Pelmerel.Camera.CameraController1 __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraController1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle returns a fresh local reference for Java to receive as the result,
			// rather than the wrapper's own handle. A null Camera becomes a zero handle.
			return JNIEnv.ToLocalJniHandle (__this.Camera);
		}
#pragma warning restore 0169

		/// <summary>
		/// Declared virtual, not override, so subclasses may replace it. The Java getter's
		/// android.hardware.Camera result is wrapped by GetObject.
		/// </summary>
		public virtual unsafe global::Android.Hardware.Camera Camera {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController1']/method[@name='getCamera' and count(parameter)=0]"
			[Register ("getCamera", "()Landroid/hardware/Camera;", "GetGetCameraHandler")]
			get {
				// A zero value means the ID has not been looked up yet. This check runs on every
				// get, but the lookup happens only once.
				if (id_getCamera == IntPtr.Zero)
					id_getCamera = JNIEnv.GetMethodID (class_ref, "getCamera", "()Landroid/hardware/Camera;");

				// If the object is exactly CameraController1, getCamera is called virtually so
				// Java dispatch applies. For a C# subclass, a virtual call would reach the
				// subclass override through n_GetCamera. If that override calls base, the call
				// would loop back here without end. The nonvirtual call avoids this by running
				// this class's Java body, and its method ID is looked up again on each such call.
				// TransferLocalRef hands the returned local reference to GetObject, which releases
				// it.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Hardware.Camera> (JNIEnv.CallObjectMethod  (Handle, id_getCamera), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Hardware.Camera> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCamera", "()Landroid/hardware/Camera;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback delegate for hasNewImage, created and cached the same way as cb_getCamera.
		/// </summary>
		static Delegate cb_hasNewImage;
#pragma warning disable 0169
		static Delegate GetHasNewImageHandler ()
		{
			if (cb_hasNewImage == null)
				cb_hasNewImage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasNewImage);
			return cb_hasNewImage;
		}

		/// <summary>
		/// Hands Java the managed HasNewImage value, so Java callers see a C# subclass's override.
		/// A bool needs no reference handling.
		/// </summary>
		static bool n_HasNewImage (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraController1 __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraController1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasNewImage;
		}
#pragma warning restore 0169

		/// <summary>
		/// Overrides the base member. The value comes straight from Java's hasNewImage, with the
		/// same virtual or nonvirtual choice as Camera.
		/// </summary>
		public override unsafe bool HasNewImage {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController1']/method[@name='hasNewImage' and count(parameter)=0]"
			[Register ("hasNewImage", "()Z", "GetHasNewImageHandler")]
			get {
				if (id_hasNewImage == IntPtr.Zero)
					id_hasNewImage = JNIEnv.GetMethodID (class_ref, "hasNewImage", "()Z");

				// The primitive result comes back as a plain bool, so unlike the object getters
				// nothing is wrapped or released.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_hasNewImage);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasNewImage", "()Z"));
			}
		}

		/// <summary>
		/// Callback delegate for getLastImageWithFullSize, cached after first creation.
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
		/// Returns a local reference to whatever the managed getter yields; a null image becomes a
		/// zero handle for Java.
		/// </summary>
		static IntPtr n_GetLastImageWithFullSize (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraController1 __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraController1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.LastImageWithFullSize);
		}
#pragma warning restore 0169

		/// <summary>
		/// The Java result is wrapped as a PelmerelImage. A null Java result gives a zero handle,
		/// so GetObject returns null.
		/// </summary>
		public override unsafe global::AT.Zalnelix.Pelmerel.Models.PelmerelImage LastImageWithFullSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController1']/method[@name='getLastImageWithFullSize' and count(parameter)=0]"
			[Register ("getLastImageWithFullSize", "()Lat/zalnelix/pelmerel/models/PelmerelImage;", "GetGetLastImageWithFullSizeHandler")]
			get {
				if (id_getLastImageWithFullSize == IntPtr.Zero)
					id_getLastImageWithFullSize = JNIEnv.GetMethodID (class_ref, "getLastImageWithFullSize", "()Lat/zalnelix/pelmerel/models/PelmerelImage;");

				// Same dispatch split as Camera. The local reference from either call is owned and
				// released by GetObject through TransferLocalRef.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Models.PelmerelImage> (JNIEnv.CallObjectMethod  (Handle, id_getLastImageWithFullSize), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Models.PelmerelImage> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLastImageWithFullSize", "()Lat/zalnelix/pelmerel/models/PelmerelImage;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback delegate for getLastImageWithFullSizeReceiver, cached after first creation.
		/// </summary>
		static Delegate cb_getLastImageWithFullSizeReceiver;
#pragma warning disable 0169
		static Delegate GetGetLastImageWithFullSizeReceiverHandler ()
		{
			if (cb_getLastImageWithFullSizeReceiver == null)
				cb_getLastImageWithFullSizeReceiver = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLastImageWithFullSizeReceiver);
			return cb_getLastImageWithFullSizeReceiver;
		}

		/// <summary>
		/// Like the other object getters, this returns a new local reference, so the wrapper's own
		/// reference is never handed to Java.
		/// </summary>
		static IntPtr n_GetLastImageWithFullSizeReceiver (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraController1 __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraController1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.LastImageWithFullSizeReceiver);
		}
#pragma warning restore 0169

		/// <summary>
		/// Overrides the base member and returns the Java ImageReceiver wrapped for C#.
		/// </summary>
		public override unsafe global::AT.Zalnelix.Pelmerel.Camera.ImageReceiver LastImageWithFullSizeReceiver {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController1']/method[@name='getLastImageWithFullSizeReceiver' and count(parameter)=0]"
			[Register ("getLastImageWithFullSizeReceiver", "()Lat/zalnelix/pelmerel/camera/ImageReceiver;", "GetGetLastImageWithFullSizeReceiverHandler")]
			get {
				if (id_getLastImageWithFullSizeReceiver == IntPtr.Zero)
					id_getLastImageWithFullSizeReceiver = JNIEnv.GetMethodID (class_ref, "getLastImageWithFullSizeReceiver", "()Lat/zalnelix/pelmerel/camera/ImageReceiver;");

				// Exact type: virtual Java call. Subclass: nonvirtual call pinned to
				// ThresholdClass.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.ImageReceiver> (JNIEnv.CallObjectMethod  (Handle, id_getLastImageWithFullSizeReceiver), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.ImageReceiver> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLastImageWithFullSizeReceiver", "()Lat/zalnelix/pelmerel/camera/ImageReceiver;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback delegate for the parameterless getNewImage. The five-argument overload has its
		/// own delegate because its JNI signature differs.
		/// </summary>
		static Delegate cb_getNewImage;
#pragma warning disable 0169
		static Delegate GetGetNewImageHandler ()
		{
			if (cb_getNewImage == null)
				cb_getNewImage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNewImage);
			return cb_getNewImage;
		}

		/// <summary>
		/// Bridges Java's parameterless getNewImage to the managed NewImage property, not to the
		/// GetNewImage method below.
		/// </summary>
		static IntPtr n_GetNewImage (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraController1 __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraController1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.NewImage);
		}
#pragma warning restore 0169

		/// <summary>
		/// This parameterless form is a property. The cropping overload below is a method, and each
		/// has its own method ID and callback.
		/// </summary>
		public override unsafe global::AT.Zalnelix.Pelmerel.Models.PelmerelYuvImage NewImage {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController1']/method[@name='getNewImage' and count(parameter)=0]"
			[Register ("getNewImage", "()Lat/zalnelix/pelmerel/models/PelmerelYuvImage;", "GetGetNewImageHandler")]
			get {
				if (id_getNewImage == IntPtr.Zero)
					id_getNewImage = JNIEnv.GetMethodID (class_ref, "getNewImage", "()Lat/zalnelix/pelmerel/models/PelmerelYuvImage;");

				// The returned PelmerelYuvImage is wrapped with TransferLocalRef, so the wrapper
				// owns and frees the local reference.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Models.PelmerelYuvImage> (JNIEnv.CallObjectMethod  (Handle, id_getNewImage), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Models.PelmerelYuvImage> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNewImage", "()Lat/zalnelix/pelmerel/models/PelmerelYuvImage;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Void Java methods use Action delegates that take only the environment and object
		/// pointers, since nothing is returned.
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
		/// Forwards Java's callAutoFocus to the managed CallAutoFocus, so a C# override runs when
		/// Java calls it.
		/// </summary>
		static void n_CallAutoFocus (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraController1 __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraController1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CallAutoFocus ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController1']/method[@name='callAutoFocus' and count(parameter)=0]"
		[Register ("callAutoFocus", "()V", "GetCallAutoFocusHandler")]
		public unsafe override void CallAutoFocus ()
		{
			// Same lookup-then-dispatch steps as the getters, but with CallVoidMethod because
			// callAutoFocus returns nothing.
			if (id_callAutoFocus == IntPtr.Zero)
				id_callAutoFocus = JNIEnv.GetMethodID (class_ref, "callAutoFocus", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_callAutoFocus);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "callAutoFocus", "()V"));
		}

		/// <summary>
		/// The delegate lists the five Java parameters after jnienv and native__this, in (IIIIZ)
		/// order: four ints, then a boolean.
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
		/// Java passes primitives by value, so the crop values and flag reach the managed
		/// GetNewImage unchanged.
		/// </summary>
		static IntPtr n_GetNewImage_IIIIZ (IntPtr jnienv, IntPtr native__this, int cropX, int cropY, int cropWidth, int cropHeight, bool isGrayOnly)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraController1 __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraController1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetNewImage (cropX, cropY, cropWidth, cropHeight, isGrayOnly));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController1']/method[@name='getNewImage' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='boolean']]"
		[Register ("getNewImage", "(IIIIZ)Lat/zalnelix/pelmerel/models/PelmerelYuvImage;", "GetGetNewImage_IIIIZHandler")]
		public unsafe override global::AT.Zalnelix.Pelmerel.Models.PelmerelYuvImage GetNewImage (int cropX, int cropY, int cropWidth, int cropHeight, bool isGrayOnly)
		{
			if (id_getNewImage_IIIIZ == IntPtr.Zero)
				id_getNewImage_IIIIZ = JNIEnv.GetMethodID (class_ref, "getNewImage", "(IIIIZ)Lat/zalnelix/pelmerel/models/PelmerelYuvImage;");
			// Arguments go into a JValue array on the stack, one slot per Java parameter in
			// signature order. The array needs no freeing and lasts until this method returns,
			// which is after the Java call. For GetNewImage(10, 20, 300, 200, true), the slots
			// hold 10, 20, 300, 200 and true, and Java receives cropX=10, cropY=20, cropWidth=300,
			// cropHeight=200 and isGrayOnly=true. No ranges are checked here.
			JValue *__args = stackalloc JValue [5];
			__args [0] = new JValue (cropX);
			__args [1] = new JValue (cropY);
			__args [2] = new JValue (cropWidth);
			__args [3] = new JValue (cropHeight);
			__args [4] = new JValue (isGrayOnly);
			// Both branches pass the same __args. Slot order must match the signature string, or
			// Java reads the values in the wrong places.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Models.PelmerelYuvImage> (JNIEnv.CallObjectMethod  (Handle, id_getNewImage_IIIIZ, __args), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Models.PelmerelYuvImage> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNewImage", "(IIIIZ)Lat/zalnelix/pelmerel/models/PelmerelYuvImage;"), __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Callback delegate for openCameraInBackground.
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
		/// Lets Java's openCameraInBackground reach a C# override of OpenCameraInBackground.
		/// </summary>
		static void n_OpenCameraInBackground (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraController1 __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraController1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OpenCameraInBackground ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController1']/method[@name='openCameraInBackground' and count(parameter)=0]"
		[Register ("openCameraInBackground", "()V", "GetOpenCameraInBackgroundHandler")]
		public unsafe override void OpenCameraInBackground ()
		{
			// This wrapper waits only until the Java method returns. Anything that method starts
			// elsewhere is outside this call.
			if (id_openCameraInBackground == IntPtr.Zero)
				id_openCameraInBackground = JNIEnv.GetMethodID (class_ref, "openCameraInBackground", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_openCameraInBackground);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "openCameraInBackground", "()V"));
		}

		/// <summary>
		/// Callback delegate for openCameraReportError.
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
		/// Forwards Java's openCameraReportError to the managed override, if a subclass provides
		/// one.
		/// </summary>
		static void n_OpenCameraReportError (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraController1 __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraController1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OpenCameraReportError ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController1']/method[@name='openCameraReportError' and count(parameter)=0]"
		[Register ("openCameraReportError", "()V", "GetOpenCameraReportErrorHandler")]
		public unsafe override void OpenCameraReportError ()
		{
			// No arguments and no result, so only the method ID and the dispatch choice are
			// needed.
			if (id_openCameraReportError == IntPtr.Zero)
				id_openCameraReportError = JNIEnv.GetMethodID (class_ref, "openCameraReportError", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_openCameraReportError);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "openCameraReportError", "()V"));
		}

		/// <summary>
		/// Callback delegate for releaseCamera.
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
		/// Routes Java's releaseCamera into the managed ReleaseCamera.
		/// </summary>
		static void n_ReleaseCamera (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraController1 __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraController1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ReleaseCamera ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController1']/method[@name='releaseCamera' and count(parameter)=0]"
		[Register ("releaseCamera", "()V", "GetReleaseCameraHandler")]
		public unsafe override void ReleaseCamera ()
		{
			// Cached ID on the exact-type path; the subclass path resolves the ID from
			// ThresholdClass on every call.
			if (id_releaseCamera == IntPtr.Zero)
				id_releaseCamera = JNIEnv.GetMethodID (class_ref, "releaseCamera", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_releaseCamera);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "releaseCamera", "()V"));
		}

		/// <summary>
		/// Callback delegate for releaseCameraAndPreview, separate from the one for releaseCamera.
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
		/// Routes Java's releaseCameraAndPreview into the managed override.
		/// </summary>
		static void n_ReleaseCameraAndPreview (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraController1 __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraController1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ReleaseCameraAndPreview ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController1']/method[@name='releaseCameraAndPreview' and count(parameter)=0]"
		[Register ("releaseCameraAndPreview", "()V", "GetReleaseCameraAndPreviewHandler")]
		public unsafe override void ReleaseCameraAndPreview ()
		{
			// A distinct Java method from releaseCamera, with its own cached ID; each wrapper
			// calls only its own method.
			if (id_releaseCameraAndPreview == IntPtr.Zero)
				id_releaseCameraAndPreview = JNIEnv.GetMethodID (class_ref, "releaseCameraAndPreview", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_releaseCameraAndPreview);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "releaseCameraAndPreview", "()V"));
		}

		/// <summary>
		/// Callback delegate for releaseCameraInBackground.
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
		/// Routes Java's releaseCameraInBackground into the managed override.
		/// </summary>
		static void n_ReleaseCameraInBackground (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraController1 __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraController1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ReleaseCameraInBackground ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController1']/method[@name='releaseCameraInBackground' and count(parameter)=0]"
		[Register ("releaseCameraInBackground", "()V", "GetReleaseCameraInBackgroundHandler")]
		public unsafe override void ReleaseCameraInBackground ()
		{
			// As with the open call, this returns when the Java method returns.
			if (id_releaseCameraInBackground == IntPtr.Zero)
				id_releaseCameraInBackground = JNIEnv.GetMethodID (class_ref, "releaseCameraInBackground", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_releaseCameraInBackground);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "releaseCameraInBackground", "()V"));
		}

		/// <summary>
		/// Callback delegate for resetPreviewCallback.
		/// </summary>
		static Delegate cb_resetPreviewCallback;
#pragma warning disable 0169
		static Delegate GetResetPreviewCallbackHandler ()
		{
			if (cb_resetPreviewCallback == null)
				cb_resetPreviewCallback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ResetPreviewCallback);
			return cb_resetPreviewCallback;
		}

		/// <summary>
		/// Routes Java's resetPreviewCallback into the managed ResetPreviewCallback.
		/// </summary>
		static void n_ResetPreviewCallback (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraController1 __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraController1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ResetPreviewCallback ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController1']/method[@name='resetPreviewCallback' and count(parameter)=0]"
		[Register ("resetPreviewCallback", "()V", "GetResetPreviewCallbackHandler")]
		public unsafe virtual void ResetPreviewCallback ()
		{
			// ResetPreviewCallback is declared virtual rather than override. Its lookup and
			// dispatch follow the same steps as the other void wrappers.
			if (id_resetPreviewCallback == IntPtr.Zero)
				id_resetPreviewCallback = JNIEnv.GetMethodID (class_ref, "resetPreviewCallback", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_resetPreviewCallback);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "resetPreviewCallback", "()V"));
		}

		/// <summary>
		/// Callback delegate for the config setter that takes four strings and a float. The strings
		/// arrive as IntPtr Java references and the float as a plain value.
		/// </summary>
		static Delegate cb_setEpsonConfig_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_F;
#pragma warning disable 0169
		static Delegate GetSetEpsonConfig_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_FHandler ()
		{
			if (cb_setEpsonConfig_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_F == null)
				cb_setEpsonConfig_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, float>) n_SetEpsonConfig_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_F);
			return cb_setEpsonConfig_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_F;
		}

		/// <summary>
		/// Each string reference is read into a C# string with DoNotTransfer, because the
		/// references belong to the Java caller. A null Java string gives a null C# string.
		/// </summary>
		static void n_SetEpsonConfig_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_F (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, float p4)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraController1 __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraController1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.SetEpsonConfig (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController1']/method[@name='setEpsonConfig' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='float']]"
		[Register ("setEpsonConfig", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;F)V", "GetSetEpsonConfig_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_FHandler")]
		protected virtual unsafe void SetEpsonConfig (string p0, string p1, string p2, string p3, float p4)
		{
			// The method is protected, so from C# only this class and its subclasses can call it,
			// while Java calls reach an override through the callback above.
			if (id_setEpsonConfig_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_F == IntPtr.Zero)
				id_setEpsonConfig_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_F = JNIEnv.GetMethodID (class_ref, "setEpsonConfig", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;F)V");
			// Each C# string is copied into a new Java string and held as a local reference before
			// the call. A null string gives a zero handle, which Java sees as null.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			// The try block makes sure all four local references are deleted even when the Java
			// call throws. This keeps repeated calls from filling the local reference table.
			try {
				JValue *__args = stackalloc JValue [5];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				__args [3] = new JValue (native_p3);
				// The float goes in the fifth slot, after the four string handles, to match the F
				// at the end of the signature.
				__args [4] = new JValue (p4);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setEpsonConfig_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_F, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEpsonConfig", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;F)V"), __args);
			} finally {
				// These references were created in this method, so this method deletes them, in
				// the finally block, once the call is done.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
				JNIEnv.DeleteLocalRef (native_p3);
			}
		}

		/// <summary>
		/// Callback delegate for setFlashOn.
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
		/// Java's boolean arrives as a C# bool and is passed straight to SetFlashOn.
		/// </summary>
		static void n_SetFlashOn_Z (IntPtr jnienv, IntPtr native__this, bool isOn)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraController1 __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraController1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetFlashOn (isOn);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController1']/method[@name='setFlashOn' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setFlashOn", "(Z)V", "GetSetFlashOn_ZHandler")]
		public override unsafe void SetFlashOn (bool isOn)
		{
			if (id_setFlashOn_Z == IntPtr.Zero)
				id_setFlashOn_Z = JNIEnv.GetMethodID (class_ref, "setFlashOn", "(Z)V");
			// A one-slot argument array for the single boolean, in the (Z) position.
			JValue *__args = stackalloc JValue [1];
			__args [0] = new JValue (isOn);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setFlashOn_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFlashOn", "(Z)V"), __args);
		}

		/// <summary>
		/// Callback delegate for setFocusRegionToCutout.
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
		/// context and cutOutRect arrive as Java references and are wrapped with DoNotTransfer, so
		/// the wrappers do not delete the caller's references. The two floats pass unchanged.
		/// </summary>
		static void n_SetFocusRegionToCutout_Landroid_content_Context_Landroid_graphics_RectF_FF (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_cutOutRect, float surfaceWidth, float surfaceHeight)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraController1 __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraController1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.RectF cutOutRect = global::Java.Lang.Object.GetObject<global::Android.Graphics.RectF> (native_cutOutRect, JniHandleOwnership.DoNotTransfer);
			__this.SetFocusRegionToCutout (context, cutOutRect, surfaceWidth, surfaceHeight);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController1']/method[@name='setFocusRegionToCutout' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.graphics.RectF'] and parameter[3][@type='float'] and parameter[4][@type='float']]"
		[Register ("setFocusRegionToCutout", "(Landroid/content/Context;Landroid/graphics/RectF;FF)V", "GetSetFocusRegionToCutout_Landroid_content_Context_Landroid_graphics_RectF_FFHandler")]
		public override unsafe void SetFocusRegionToCutout (global::Android.Content.Context context, global::Android.Graphics.RectF cutOutRect, float surfaceWidth, float surfaceHeight)
		{
			if (id_setFocusRegionToCutout_Landroid_content_Context_Landroid_graphics_RectF_FF == IntPtr.Zero)
				id_setFocusRegionToCutout_Landroid_content_Context_Landroid_graphics_RectF_FF = JNIEnv.GetMethodID (class_ref, "setFocusRegionToCutout", "(Landroid/content/Context;Landroid/graphics/RectF;FF)V");
			// The Java objects are passed by their existing handles through JValue, so no new
			// references are made and nothing needs deleting, unlike the string arguments of the
			// config setter. The slots follow the signature: Context, RectF, then the surface
			// width and height.
			JValue *__args = stackalloc JValue [4];
			__args [0] = new JValue (context);
			__args [1] = new JValue (cutOutRect);
			__args [2] = new JValue (surfaceWidth);
			__args [3] = new JValue (surfaceHeight);
			// Same dispatch split as the other wrappers, passing all four slots.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setFocusRegionToCutout_Landroid_content_Context_Landroid_graphics_RectF_FF, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFocusRegionToCutout", "(Landroid/content/Context;Landroid/graphics/RectF;FF)V"), __args);
		}

		/// <summary>
		/// Callback delegate for takeHighResolutionImage.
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
		/// Routes Java's takeHighResolutionImage into the managed override.
		/// </summary>
		static void n_TakeHighResolutionImage (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraController1 __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraController1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TakeHighResolutionImage ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController1']/method[@name='takeHighResolutionImage' and count(parameter)=0]"
		[Register ("takeHighResolutionImage", "()V", "GetTakeHighResolutionImageHandler")]
		public unsafe override void TakeHighResolutionImage ()
		{
			// The ID is looked up on the first call; the exact-type path reuses it, while the
			// subclass path looks it up again each time.
			if (id_takeHighResolutionImage == IntPtr.Zero)
				id_takeHighResolutionImage = JNIEnv.GetMethodID (class_ref, "takeHighResolutionImage", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_takeHighResolutionImage);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "takeHighResolutionImage", "()V"));
		}
	}
}
