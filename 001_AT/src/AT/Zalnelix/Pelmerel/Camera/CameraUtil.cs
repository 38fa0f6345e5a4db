/*
 * Exposes a Java camera helper class and its nested aspect-ratio enum to managed code through JNI.
 * Each static method looks up a JNI method or field ID on first use and caches it. Each call then
 * packs its arguments into a stack-allocated JValue array, calls the Java static method through
 * class_ref, and wraps any returned Java object in a managed peer. Lists, arrays and strings
 * become temporary Java local references, which are deleted in finally blocks whether the call
 * returns or throws. All the camera logic runs on the Java side; the managed code here only
 * marshals arguments and results.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerel.Camera
{
	// Metadata.xml XPath class reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraUtil']"
	[Register ("at/zalnelix/pelmerel/camera/CameraUtil", DoNotGenerateAcw=true)]
	public class CameraUtil : global::Java.Lang.Object {
		/// <summary>
		/// Cached JNI class reference, zero until class_ref is first read; FindClass stores the
		/// handle here so later reads reuse it.
		/// </summary>
		internal   static IntPtr java_class_handle;
		/// <summary>
		/// Resolves the Java class by its JNI name on first access and returns the cached handle
		/// afterwards. Every method ID lookup below goes through it, so the Java class must be
		/// loadable at runtime.
		/// </summary>
		internal   static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("at/zalnelix/pelmerel/camera/CameraUtil", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the Java.Lang.Object base which Java class this wrapper corresponds to; it is
		/// paired with ThresholdType below.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (CameraUtil); }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer states whether this peer takes ownership of
		/// the handle or leaves it with the caller.
		/// </summary>
		protected CameraUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the no-argument Java constructor, looked up on the first direct
		/// construction of CameraUtil and reused after that.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraUtil']/constructor[@name='CameraUtil' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public CameraUtil () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the base constructor already bound this peer to a Java
			// object, so no second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass needs a Java instance of its own registered Java type rather than
			// plain CameraUtil. So the instance is created from GetType() and its signature
			// instead of the cached constructor ID.
			if (GetType () != typeof (CameraUtil)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				// SetHandle runs first so the peer owns the local reference returned by
				// StartCreateInstance; FinishCreateInstance then runs the Java constructor on that
				// object.
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// For the exact CameraUtil type, the constructor ID is cached once and the object is
			// allocated and constructed through class_ref.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

	/// <summary>
	/// Method ID for the four-argument picture-size lookup; it stays zero until the first call.
	/// </summary>
	static IntPtr id_getBestFittingPictureSize_Ljava_util_List_IILjava_util_List_;
	// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraUtil']/method[@name='getBestFittingPictureSize' and count(parameter)=4 and parameter[1][@type='java.util.List&lt;at.zalnelix.pelmerel.camera.CameraSize&gt;'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='java.util.List&lt;at.zalnelix.pelmerel.camera.CameraUtil.AspectRatio&gt;']]"
	[Register ("getBestFittingPictureSize", "(Ljava/util/List;IILjava/util/List;)Lat/zalnelix/pelmerel/camera/CameraSize;", "")]
	public static unsafe global::AT.Zalnelix.Pelmerel.Camera.CameraSize GetBestFittingPictureSize (global::System.Collections.Generic.IList<global::AT.Zalnelix.Pelmerel.Camera.CameraSize> pictureSizes, int preferredPictureWidth, int preferredPictureHeight, global::System.Collections.Generic.IList<global::AT.Zalnelix.Pelmerel.Camera.CameraUtil.AspectRatio> preferredAspectRatios)
	{
		// Looked up only once. The signature string must match the Java method exactly, or
		// GetStaticMethodID cannot find it.
		if (id_getBestFittingPictureSize_Ljava_util_List_IILjava_util_List_ == IntPtr.Zero)
			id_getBestFittingPictureSize_Ljava_util_List_IILjava_util_List_ = JNIEnv.GetStaticMethodID (class_ref, "getBestFittingPictureSize", "(Ljava/util/List;IILjava/util/List;)Lat/zalnelix/pelmerel/camera/CameraSize;");
		// Both managed lists become Java list local references for the call. The finally block
		// frees them, so a throwing call does not leak them.
		IntPtr native_pictureSizes = global::Android.Runtime.JavaList<global::AT.Zalnelix.Pelmerel.Camera.CameraSize>.ToLocalJniHandle (pictureSizes);
		IntPtr native_preferredAspectRatios = global::Android.Runtime.JavaList<global::AT.Zalnelix.Pelmerel.Camera.CameraUtil.AspectRatio>.ToLocalJniHandle (preferredAspectRatios);
		try {
			// Slots follow the JNI signature order: sizes list, preferred width, preferred height,
			// aspect-ratio list. For example, (sizes, 1920, 1080, ratios) fills slots 0 to 3 in
			// that order.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (native_pictureSizes);
			__args [1] = new JValue (preferredPictureWidth);
			__args [2] = new JValue (preferredPictureHeight);
			__args [3] = new JValue (native_preferredAspectRatios);
			// The returned local reference goes to GetObject with TransferLocalRef, so the managed
			// CameraSize owns it; a null Java result gives a null managed value.
			return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraSize> (JNIEnv.CallStaticObjectMethod (class_ref, id_getBestFittingPictureSize_Ljava_util_List_IILjava_util_List_, __args), JniHandleOwnership.TransferLocalRef);
		} finally {
			JNIEnv.DeleteLocalRef (native_pictureSizes);
			JNIEnv.DeleteLocalRef (native_preferredAspectRatios);
		}
	}

	/// <summary>
	/// Method ID for the frame-rate range lookup, cached after the first call.
	/// </summary>
	static IntPtr id_getBiggestFittingPreviewFps_arrayLat_zalnelix_pelmerel_camera_CameraFeatures_FpsRange_II;
	// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraUtil']/method[@name='getBiggestFittingPreviewFps' and count(parameter)=3 and parameter[1][@type='at.zalnelix.pelmerel.camera.CameraFeatures.FpsRange[]'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
	[Register ("getBiggestFittingPreviewFps", "([Lat/zalnelix/pelmerel/camera/CameraFeatures$FpsRange;II)Lat/zalnelix/pelmerel/camera/CameraFeatures$FpsRange;", "")]
	public static unsafe global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FpsRange GetBiggestFittingPreviewFps (global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FpsRange[] supportedFps, int minFps, int maxFps)
	{
		if (id_getBiggestFittingPreviewFps_arrayLat_zalnelix_pelmerel_camera_CameraFeatures_FpsRange_II == IntPtr.Zero)
			id_getBiggestFittingPreviewFps_arrayLat_zalnelix_pelmerel_camera_CameraFeatures_FpsRange_II = JNIEnv.GetStaticMethodID (class_ref, "getBiggestFittingPreviewFps", "([Lat/zalnelix/pelmerel/camera/CameraFeatures$FpsRange;II)Lat/zalnelix/pelmerel/camera/CameraFeatures$FpsRange;");
		// The managed array is copied into a new Java array, and the Java method sees and may
		// change that copy.
		IntPtr native_supportedFps = JNIEnv.NewArray (supportedFps);
		try {
			JValue* __args = stackalloc JValue [3];
			// Slots follow the signature: the FpsRange array first, then minFps and maxFps as
			// plain ints, for example (ranges, 15, 30).
			__args [0] = new JValue (native_supportedFps);
			__args [1] = new JValue (minFps);
			__args [2] = new JValue (maxFps);
			return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FpsRange> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getBiggestFittingPreviewFps_arrayLat_zalnelix_pelmerel_camera_CameraFeatures_FpsRange_II, __args), JniHandleOwnership.TransferLocalRef);
		} finally {
			// For a non-null array, the Java array's elements are copied back into supportedFps
			// before the local reference is deleted. The managed array therefore reflects the Java
			// array as it stood after the call. With a null array neither step runs.
			if (supportedFps != null) {
				JNIEnv.CopyArray (native_supportedFps, supportedFps);
				JNIEnv.DeleteLocalRef (native_supportedFps);
			}
		}
	}

	/// <summary>
	/// Method ID for the preview-size lookup bounded by maxWidth and maxHeight, cached after first
	/// use.
	/// </summary>
	static IntPtr id_getBiggestFittingPreviewSize_Ljava_util_List_II;
	// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraUtil']/method[@name='getBiggestFittingPreviewSize' and count(parameter)=3 and parameter[1][@type='java.util.List&lt;at.zalnelix.pelmerel.camera.CameraSize&gt;'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
	[Register ("getBiggestFittingPreviewSize", "(Ljava/util/List;II)Lat/zalnelix/pelmerel/camera/CameraSize;", "")]
	public static unsafe global::AT.Zalnelix.Pelmerel.Camera.CameraSize GetBiggestFittingPreviewSize (global::System.Collections.Generic.IList<global::AT.Zalnelix.Pelmerel.Camera.CameraSize> sizes, int maxWidth, int maxHeight)
	{
		if (id_getBiggestFittingPreviewSize_Ljava_util_List_II == IntPtr.Zero)
			id_getBiggestFittingPreviewSize_Ljava_util_List_II = JNIEnv.GetStaticMethodID (class_ref, "getBiggestFittingPreviewSize", "(Ljava/util/List;II)Lat/zalnelix/pelmerel/camera/CameraSize;");
		// The sizes list is passed as a temporary Java list and deleted in finally after the call
		// returns or throws.
		IntPtr native_sizes = global::Android.Runtime.JavaList<global::AT.Zalnelix.Pelmerel.Camera.CameraSize>.ToLocalJniHandle (sizes);
		try {
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_sizes);
			__args [1] = new JValue (maxWidth);
			__args [2] = new JValue (maxHeight);
			// Ownership of the returned CameraSize reference moves to the managed wrapper through
			// TransferLocalRef.
			return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraSize> (JNIEnv.CallStaticObjectMethod (class_ref, id_getBiggestFittingPreviewSize_Ljava_util_List_II, __args), JniHandleOwnership.TransferLocalRef);
		} finally {
			JNIEnv.DeleteLocalRef (native_sizes);
		}
	}

	/// <summary>
	/// Method ID for the overload that takes camera characteristics instead of a camera ID. Each
	/// overload keeps its own cached ID because their JNI signatures differ.
	/// </summary>
	static IntPtr id_getCameraDisplayRotation_Landroid_content_Context_Landroid_hardware_camera2_CameraCharacteristics_;
	// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraUtil']/method[@name='getCameraDisplayRotation' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.hardware.camera2.CameraCharacteristics']]"
	[Register ("getCameraDisplayRotation", "(Landroid/content/Context;Landroid/hardware/camera2/CameraCharacteristics;)I", "")]
	public static unsafe int GetCameraDisplayRotation (global::Android.Content.Context context, global::Android.Hardware.Camera2.CameraCharacteristics cameraCharacteristics)
	{
		if (id_getCameraDisplayRotation_Landroid_content_Context_Landroid_hardware_camera2_CameraCharacteristics_ == IntPtr.Zero)
			id_getCameraDisplayRotation_Landroid_content_Context_Landroid_hardware_camera2_CameraCharacteristics_ = JNIEnv.GetStaticMethodID (class_ref, "getCameraDisplayRotation", "(Landroid/content/Context;Landroid/hardware/camera2/CameraCharacteristics;)I");
		try {
			JValue* __args = stackalloc JValue [2];
			// Context and characteristics are passed as their existing Java handles and the caller
			// keeps ownership, so the finally block has nothing to release.
			__args [0] = new JValue (context);
			__args [1] = new JValue (cameraCharacteristics);
			// The int result comes straight from Java with no conversion or range check on this
			// side.
			int __ret = JNIEnv.CallStaticIntMethod (class_ref, id_getCameraDisplayRotation_Landroid_content_Context_Landroid_hardware_camera2_CameraCharacteristics_, __args);
			return __ret;
		} finally {
		}
	}

	/// <summary>
	/// Method ID for the overload taking an integer camera ID.
	/// </summary>
	static IntPtr id_getCameraDisplayRotation_Landroid_content_Context_I;
	// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraUtil']/method[@name='getCameraDisplayRotation' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int']]"
	[Register ("getCameraDisplayRotation", "(Landroid/content/Context;I)I", "")]
	public static unsafe int GetCameraDisplayRotation (global::Android.Content.Context context, int cameraId)
	{
		if (id_getCameraDisplayRotation_Landroid_content_Context_I == IntPtr.Zero)
			id_getCameraDisplayRotation_Landroid_content_Context_I = JNIEnv.GetStaticMethodID (class_ref, "getCameraDisplayRotation", "(Landroid/content/Context;I)I");
		try {
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (context);
			// cameraId is passed as a plain JNI int; no validation happens before the Java call.
			__args [1] = new JValue (cameraId);
			int __ret = JNIEnv.CallStaticIntMethod (class_ref, id_getCameraDisplayRotation_Landroid_content_Context_I, __args);
			return __ret;
		} finally {
		}
	}

	/// <summary>
	/// Method ID for the camera rotation lookup. It has the same signature shape as the display
	/// rotation overload above but calls a different Java method.
	/// </summary>
	static IntPtr id_getCameraRotation_Landroid_content_Context_I;
	// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraUtil']/method[@name='getCameraRotation' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int']]"
	[Register ("getCameraRotation", "(Landroid/content/Context;I)I", "")]
	public static unsafe int GetCameraRotation (global::Android.Content.Context context, int cameraId)
	{
		if (id_getCameraRotation_Landroid_content_Context_I == IntPtr.Zero)
			id_getCameraRotation_Landroid_content_Context_I = JNIEnv.GetStaticMethodID (class_ref, "getCameraRotation", "(Landroid/content/Context;I)I");
		try {
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (context);
			__args [1] = new JValue (cameraId);
			int __ret = JNIEnv.CallStaticIntMethod (class_ref, id_getCameraRotation_Landroid_content_Context_I, __args);
			return __ret;
		} finally {
		}
	}

	/// <summary>
	/// Method ID for the display rotation query, which takes only a context.
	/// </summary>
	static IntPtr id_getDisplayRotationDegrees_Landroid_content_Context_;
	// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraUtil']/method[@name='getDisplayRotationDegrees' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
	[Register ("getDisplayRotationDegrees", "(Landroid/content/Context;)I", "")]
	public static unsafe int GetDisplayRotationDegrees (global::Android.Content.Context context)
	{
		if (id_getDisplayRotationDegrees_Landroid_content_Context_ == IntPtr.Zero)
			id_getDisplayRotationDegrees_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getDisplayRotationDegrees", "(Landroid/content/Context;)I");
		try {
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (context);
			int __ret = JNIEnv.CallStaticIntMethod (class_ref, id_getDisplayRotationDegrees_Landroid_content_Context_, __args);
			return __ret;
		} finally {
		}
	}

	/// <summary>
	/// Method ID for the camera presence check.
	/// </summary>
	static IntPtr id_hasCamera_Landroid_content_Context_;
	// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraUtil']/method[@name='hasCamera' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
	[Register ("hasCamera", "(Landroid/content/Context;)Z", "")]
	public static unsafe bool HasCamera (global::Android.Content.Context context)
	{
		if (id_hasCamera_Landroid_content_Context_ == IntPtr.Zero)
			id_hasCamera_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "hasCamera", "(Landroid/content/Context;)Z");
		try {
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (context);
			// The JNI boolean result is returned directly as a managed bool.
			bool __ret = JNIEnv.CallStaticBooleanMethod (class_ref, id_hasCamera_Landroid_content_Context_, __args);
			return __ret;
		} finally {
		}
	}

	/// <summary>
	/// Method ID for the orientation setter, the only method in this class with no return value.
	/// </summary>
	static IntPtr id_setCameraDisplayOrientation_Landroid_content_Context_ILandroid_hardware_Camera_;
	// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraUtil']/method[@name='setCameraDisplayOrientation' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int'] and parameter[3][@type='android.hardware.Camera']]"
	[Register ("setCameraDisplayOrientation", "(Landroid/content/Context;ILandroid/hardware/Camera;)V", "")]
	public static unsafe void SetCameraDisplayOrientation (global::Android.Content.Context context, int cameraId, global::Android.Hardware.Camera camera)
	{
		if (id_setCameraDisplayOrientation_Landroid_content_Context_ILandroid_hardware_Camera_ == IntPtr.Zero)
			id_setCameraDisplayOrientation_Landroid_content_Context_ILandroid_hardware_Camera_ = JNIEnv.GetStaticMethodID (class_ref, "setCameraDisplayOrientation", "(Landroid/content/Context;ILandroid/hardware/Camera;)V");
		try {
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (context);
			__args [1] = new JValue (cameraId);
			// The camera is passed by handle, so whatever the Java method does acts on the same
			// Java Camera object that the managed peer wraps.
			__args [2] = new JValue (camera);
			JNIEnv.CallStaticVoidMethod (class_ref, id_setCameraDisplayOrientation_Landroid_content_Context_ILandroid_hardware_Camera_, __args);
		} finally {
		}
	}

		// Metadata.xml XPath class reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraUtil.AspectRatio']"
		[global::Android.Runtime.Register ("at/zalnelix/pelmerel/camera/CameraUtil$AspectRatio", DoNotGenerateAcw=true)]
		public sealed class AspectRatio : global::Java.Lang.Enum {
			/// <summary>
			/// Class handle for the nested Java enum. Inside AspectRatio, this declaration and
			/// class_ref are the ones its members use, not CameraUtil's.
			/// </summary>
			internal new   static IntPtr java_class_handle;
			internal new  static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("at/zalnelix/pelmerel/camera/CameraUtil$AspectRatio", ref java_class_handle);
				}
			}

			/// <summary>
			/// Identifies the Java enum class for the base peer, the same way as in CameraUtil.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (AspectRatio); }
			}

			/// <summary>
			/// Wraps an existing enum constant reference. The constructor is internal, so outside
			/// code obtains values through the static members below instead.
			/// </summary>
			internal AspectRatio (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Field ID for the RATIO_16_10 constant, looked up on the first read of Ratio1610.
			/// </summary>
			static IntPtr RATIO_16_10_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraUtil.AspectRatio']/field[@name='RATIO_16_10']"
			[Register ("RATIO_16_10")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraUtil.AspectRatio Ratio1610 {
				get {
					if (RATIO_16_10_jfieldId == IntPtr.Zero)
						RATIO_16_10_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RATIO_16_10", "Lat/zalnelix/pelmerel/camera/CameraUtil$AspectRatio;");
					// Each read fetches the static field's Java reference and wraps it, taking
					// ownership of the local reference.
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraUtil.AspectRatio> (JNIEnv.GetStaticObjectField (class_ref, RATIO_16_10_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID for RATIO_16_9, cached on the first read of Ratio169 and read the same way
			/// as Ratio1610.
			/// </summary>
			static IntPtr RATIO_16_9_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraUtil.AspectRatio']/field[@name='RATIO_16_9']"
			[Register ("RATIO_16_9")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraUtil.AspectRatio Ratio169 {
				get {
					if (RATIO_16_9_jfieldId == IntPtr.Zero)
						RATIO_16_9_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RATIO_16_9", "Lat/zalnelix/pelmerel/camera/CameraUtil$AspectRatio;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraUtil.AspectRatio> (JNIEnv.GetStaticObjectField (class_ref, RATIO_16_9_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID for RATIO_4_3, cached on the first read of Ratio43.
			/// </summary>
			static IntPtr RATIO_4_3_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraUtil.AspectRatio']/field[@name='RATIO_4_3']"
			[Register ("RATIO_4_3")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraUtil.AspectRatio Ratio43 {
				get {
					if (RATIO_4_3_jfieldId == IntPtr.Zero)
						RATIO_4_3_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RATIO_4_3", "Lat/zalnelix/pelmerel/camera/CameraUtil$AspectRatio;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraUtil.AspectRatio> (JNIEnv.GetStaticObjectField (class_ref, RATIO_4_3_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID for RATIO_5_3, cached on the first read of Ratio53.
			/// </summary>
			static IntPtr RATIO_5_3_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraUtil.AspectRatio']/field[@name='RATIO_5_3']"
			[Register ("RATIO_5_3")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraUtil.AspectRatio Ratio53 {
				get {
					if (RATIO_5_3_jfieldId == IntPtr.Zero)
						RATIO_5_3_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RATIO_5_3", "Lat/zalnelix/pelmerel/camera/CameraUtil$AspectRatio;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraUtil.AspectRatio> (JNIEnv.GetStaticObjectField (class_ref, RATIO_5_3_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID for RATIO_ANY, read the same way as the other constants.
			/// </summary>
			static IntPtr RATIO_ANY_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraUtil.AspectRatio']/field[@name='RATIO_ANY']"
			[Register ("RATIO_ANY")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraUtil.AspectRatio RatioAny {
				get {
					if (RATIO_ANY_jfieldId == IntPtr.Zero)
						RATIO_ANY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RATIO_ANY", "Lat/zalnelix/pelmerel/camera/CameraUtil$AspectRatio;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraUtil.AspectRatio> (JNIEnv.GetStaticObjectField (class_ref, RATIO_ANY_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Method ID for the lookup from a numeric ratio, cached after the first call.
			/// </summary>
			static IntPtr id_fromRatio_D;
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraUtil.AspectRatio']/method[@name='fromRatio' and count(parameter)=1 and parameter[1][@type='double']]"
			[Register ("fromRatio", "(D)Lat/zalnelix/pelmerel/camera/CameraUtil$AspectRatio;", "")]
			public static unsafe global::AT.Zalnelix.Pelmerel.Camera.CameraUtil.AspectRatio FromRatio (double ratio)
			{
				if (id_fromRatio_D == IntPtr.Zero)
					id_fromRatio_D = JNIEnv.GetStaticMethodID (class_ref, "fromRatio", "(D)Lat/zalnelix/pelmerel/camera/CameraUtil$AspectRatio;");
				try {
					JValue* __args = stackalloc JValue [1];
					// The double is passed unchanged as a JNI double; the Java method decides
					// which constant it maps to, and a null result becomes a null managed value.
					__args [0] = new JValue (ratio);
					global::AT.Zalnelix.Pelmerel.Camera.CameraUtil.AspectRatio __ret = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraUtil.AspectRatio> (JNIEnv.CallStaticObjectMethod (class_ref, id_fromRatio_D, __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
				}
			}

			/// <summary>
			/// Method ID for the lookup from a text form of the ratio.
			/// </summary>
			static IntPtr id_fromString_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraUtil.AspectRatio']/method[@name='fromString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("fromString", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/camera/CameraUtil$AspectRatio;", "")]
			public static unsafe global::AT.Zalnelix.Pelmerel.Camera.CameraUtil.AspectRatio FromString (string aspectRatioString)
			{
				if (id_fromString_Ljava_lang_String_ == IntPtr.Zero)
					id_fromString_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "fromString", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/camera/CameraUtil$AspectRatio;");
				// The managed string becomes a Java string local reference, deleted in finally
				// after the call returns or throws.
				IntPtr native_aspectRatioString = JNIEnv.NewString (aspectRatioString);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_aspectRatioString);
					global::AT.Zalnelix.Pelmerel.Camera.CameraUtil.AspectRatio __ret = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraUtil.AspectRatio> (JNIEnv.CallStaticObjectMethod (class_ref, id_fromString_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					JNIEnv.DeleteLocalRef (native_aspectRatioString);
				}
			}

			/// <summary>
			/// Method ID for the enum's standard valueOf, which looks up a constant by its Java
			/// name such as RATIO_4_3.
			/// </summary>
			static IntPtr id_valueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraUtil.AspectRatio']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/camera/CameraUtil$AspectRatio;", "")]
			public static unsafe global::AT.Zalnelix.Pelmerel.Camera.CameraUtil.AspectRatio ValueOf (string name)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/camera/CameraUtil$AspectRatio;");
				// The name is converted to a Java string for the call and released in the finally
				// block.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_name);
					global::AT.Zalnelix.Pelmerel.Camera.CameraUtil.AspectRatio __ret = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraUtil.AspectRatio> (JNIEnv.CallStaticObjectMethod (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			/// <summary>
			/// Method ID for the enum's values(), cached after the first call.
			/// </summary>
			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraUtil.AspectRatio']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lat/zalnelix/pelmerel/camera/CameraUtil$AspectRatio;", "")]
			public static unsafe global::AT.Zalnelix.Pelmerel.Camera.CameraUtil.AspectRatio[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lat/zalnelix/pelmerel/camera/CameraUtil$AspectRatio;");
				// The returned Java array is converted into a managed AspectRatio array. With
				// TransferLocalRef, the conversion also releases the array's local reference.
				return (global::AT.Zalnelix.Pelmerel.Camera.CameraUtil.AspectRatio[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::AT.Zalnelix.Pelmerel.Camera.CameraUtil.AspectRatio));
			}

		} // class CameraUtil.AspectRatio
	}
}
