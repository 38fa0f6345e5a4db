/*
 * Lets a Java camera-controller object and a managed subclass call each other over JNI. Calls from
 * managed code use cached JNI method and field IDs to reach the Java side. Static n_ callbacks,
 * found through the Register attributes and their handler getters, turn calls from Java into calls
 * on the managed object's members. Abstract members have no Java fallback here, so a managed
 * subclass must supply them. Three Java listener slots are also exposed as managed events, and
 * events sharing a listener type share one listener object held through a weak reference.
 */
using System;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerel.Camera {
	/// <summary>
	/// DoNotGenerateAcw=true means no Java wrapper class is produced for this type, because the
	/// named Java class already exists. The string must match that Java class exactly, or every
	/// lookup through class_ref fails.
	/// </summary>
	[global::Android.Runtime.Register ("at/zalnelix/pelmerel/camera/CameraController", DoNotGenerateAcw=true)]
	public abstract class CameraController : global::Java.Lang.Object {
		/// <summary>
		/// JNI field IDs for the six Java fields reached by the protected properties at the end of
		/// the class. Each stays zero until its property is first read or written, then is reused
		/// for all instances, since a field ID depends on the class and not the object.
		/// </summary>
		static IntPtr cameraListener_jfieldId;

		static IntPtr highResolutionImageListener_jfieldId;

		static IntPtr imageListener_jfieldId;

		/// <summary>
		/// Resolved with signature "Z", so the Java field must be a boolean for IsUseMaxFpsRange to
		/// find it.
		/// </summary>
		static IntPtr isUseMaxFpsRange_jfieldId;

		/// <summary>
		/// Both fps field IDs are looked up with signature "I", so the matching Java fields must be
		/// ints.
		/// </summary>
		static IntPtr preferredMaxPreviewFps_jfieldId;

		static IntPtr preferredMinPreviewFps_jfieldId;
		/// <summary>
		/// Holds the Java class reference once FindClass has run. Zero means it has not been looked
		/// up yet.
		/// </summary>
		internal static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get {
				// Passing java_class_handle by ref lets FindClass do the lookup only while the
				// handle is zero. The class is resolved once, and every later access returns the
				// cached value.
				return JNIEnv.FindClass ("at/zalnelix/pelmerel/camera/CameraController", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType decide how each non-abstract member calls Java. When
		/// the object's runtime type equals ThresholdType, a normal virtual JNI call is made.
		/// Otherwise a nonvirtual call pinned to this Java class is used, so an override that calls
		/// base reaches the Java body instead of being dispatched back into itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (CameraController); }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. transfer states whether
		/// the new wrapper takes ownership of javaReference, for example a local reference it must
		/// later release.
		/// </summary>
		protected CameraController (IntPtr javaReference, JniHandleOwnership transfer) : 
				base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		/// <summary>
		/// Starts with an empty handle (IntPtr.Zero, DoNotTransfer) so the body can decide which
		/// Java class to instantiate.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe CameraController ()
			:
				base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when Java created the object first and the runtime is building
			// its managed peer. Returning early keeps exactly one Java object behind this
			// instance.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java object is created from the subclass's own Java
				// peer class through its "()V" constructor, so Java-side virtual calls reach the
				// managed overrides. TransferLocalRef gives the new local reference to the
				// wrapper.
				if (GetType () != typeof (CameraController)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// Completes the two-step creation started by StartCreateInstance, using the
					// handle just stored and the same "()V" signature.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Reached only when the runtime type is exactly CameraController. The constructor
				// ID is resolved once and kept in id_ctor.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				// Same two-step creation as above, but against class_ref and the cached
				// constructor ID instead of a subclass type.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Holds the callback delegate for Java's getCameraConfig. Keeping it in a static field
		/// creates it once and keeps it reachable for as long as Java may call it.
		/// </summary>
		static Delegate cb_getCameraConfig;
#pragma warning disable 0169
		/// <summary>
		/// This method is named by the third argument of the Register attribute on the CameraConfig
		/// getter, and the runtime finds it by that string when linking native methods. Renaming it
		/// without updating the attribute breaks the route from Java to managed code.
		/// </summary>
		static Delegate GetGetCameraConfigHandler ()
		{
			// CreateDelegate wraps n_GetCameraConfig for use as a native callback. The Func cast
			// fixes its shape: JNI environment and Java this in, object reference out.
			if (cb_getCameraConfig == null)
				cb_getCameraConfig = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCameraConfig);
			return cb_getCameraConfig;
		}

		/// <summary>
		/// Runs when Java calls getCameraConfig on an object with a managed peer. It finds the
		/// managed wrapper for native__this and reads CameraConfig, so a subclass override decides
		/// what Java receives.
		/// </summary>
		static IntPtr n_GetCameraConfig (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference JNI passes into a callback belongs to the caller
			// and must not be released by the wrapper.
			CameraController __this = global::Java.Lang.Object.GetObject<CameraController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result goes back to Java as a fresh local reference created by
			// ToLocalJniHandle.
			return JNIEnv.ToLocalJniHandle (__this.CameraConfig);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getCameraConfig, zero until the getter first runs. One static cache serves
		/// every instance.
		/// </summary>
		static IntPtr id_getCameraConfig;
		/// <summary>
		/// Virtual, so a subclass can replace it. Its override is then what Java gets from
		/// getCameraConfig through n_GetCameraConfig.
		/// </summary>
		public virtual unsafe global::AT.Zalnelix.Pelmerel.Camera.CameraConfig CameraConfig {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController']/method[@name='getCameraConfig' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getCameraConfig", "()Lat/zalnelix/pelmerel/camera/CameraConfig;", "GetGetCameraConfigHandler")]
			get {
				if (id_getCameraConfig == IntPtr.Zero)
					id_getCameraConfig = JNIEnv.GetMethodID (class_ref, "getCameraConfig", "()Lat/zalnelix/pelmerel/camera/CameraConfig;");
				// In the nonvirtual branch, the method ID is looked up on ThresholdClass on every
				// call rather than cached. TransferLocalRef hands the returned local reference to
				// GetObject, which owns and releases it once the wrapper exists.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraConfig> (JNIEnv.CallObjectMethod (Handle, id_getCameraConfig), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraConfig> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCameraConfig", "()Lat/zalnelix/pelmerel/camera/CameraConfig;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same three-part callback arrangement as for CameraConfig, for Java's getCameraFeatures:
		/// a cached static delegate, the handler getter named in the Register attribute, and
		/// n_GetCameraFeatures forwarding to the managed property.
		/// </summary>
		static Delegate cb_getCameraFeatures;
#pragma warning disable 0169
		static Delegate GetGetCameraFeaturesHandler ()
		{
			if (cb_getCameraFeatures == null)
				cb_getCameraFeatures = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCameraFeatures);
			return cb_getCameraFeatures;
		}

		static IntPtr n_GetCameraFeatures (IntPtr jnienv, IntPtr native__this)
		{
			CameraController __this = global::Java.Lang.Object.GetObject<CameraController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CameraFeatures);
		}
#pragma warning restore 0169

		static IntPtr id_getCameraFeatures;
		/// <summary>
		/// Read-only and virtual. The Java result is wrapped as CameraFeatures, with ownership of
		/// the local reference passed to the wrapper.
		/// </summary>
		public virtual unsafe global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures CameraFeatures {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController']/method[@name='getCameraFeatures' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getCameraFeatures", "()Lat/zalnelix/pelmerel/camera/CameraFeatures;", "GetGetCameraFeaturesHandler")]
			get {
				if (id_getCameraFeatures == IntPtr.Zero)
					id_getCameraFeatures = JNIEnv.GetMethodID (class_ref, "getCameraFeatures", "()Lat/zalnelix/pelmerel/camera/CameraFeatures;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures> (JNIEnv.CallObjectMethod (Handle, id_getCameraFeatures), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCameraFeatures", "()Lat/zalnelix/pelmerel/camera/CameraFeatures;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getFrameHeight;
#pragma warning disable 0169
		static Delegate GetGetFrameHeightHandler ()
		{
			if (cb_getFrameHeight == null)
				cb_getFrameHeight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFrameHeight);
			return cb_getFrameHeight;
		}

		/// <summary>
		/// An int result needs no reference handling, so the managed FrameHeight value is returned
		/// to Java as is.
		/// </summary>
		static int n_GetFrameHeight (IntPtr jnienv, IntPtr native__this)
		{
			CameraController __this = global::Java.Lang.Object.GetObject<CameraController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FrameHeight;
		}
#pragma warning restore 0169

		static IntPtr id_getFrameHeight;
		/// <summary>
		/// Read with signature "()I". The value from CallIntMethod or CallNonvirtualIntMethod is
		/// returned unchanged.
		/// </summary>
		public virtual unsafe int FrameHeight {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController']/method[@name='getFrameHeight' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getFrameHeight", "()I", "GetGetFrameHeightHandler")]
			get {
				if (id_getFrameHeight == IntPtr.Zero)
					id_getFrameHeight = JNIEnv.GetMethodID (class_ref, "getFrameHeight", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getFrameHeight);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFrameHeight", "()I"));
			}
		}

		static Delegate cb_getFrameToViewScale;
#pragma warning disable 0169
		static Delegate GetGetFrameToViewScaleHandler ()
		{
			if (cb_getFrameToViewScale == null)
				cb_getFrameToViewScale = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetFrameToViewScale);
			return cb_getFrameToViewScale;
		}

		/// <summary>
		/// Float counterpart of the frame size callbacks. The value from FrameToViewScale goes back
		/// to Java unconverted.
		/// </summary>
		static float n_GetFrameToViewScale (IntPtr jnienv, IntPtr native__this)
		{
			CameraController __this = global::Java.Lang.Object.GetObject<CameraController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FrameToViewScale;
		}
#pragma warning restore 0169

		static IntPtr id_getFrameToViewScale;
		/// <summary>
		/// Resolved with signature "()F", so the Java getter must return a float for GetMethodID to
		/// succeed.
		/// </summary>
		public virtual unsafe float FrameToViewScale {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController']/method[@name='getFrameToViewScale' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getFrameToViewScale", "()F", "GetGetFrameToViewScaleHandler")]
			get {
				if (id_getFrameToViewScale == IntPtr.Zero)
					id_getFrameToViewScale = JNIEnv.GetMethodID (class_ref, "getFrameToViewScale", "()F");
				if (GetType () == ThresholdType)
					return JNIEnv.CallFloatMethod (Handle, id_getFrameToViewScale);
				else
					return JNIEnv.CallNonvirtualFloatMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFrameToViewScale", "()F"));
			}
		}

		static Delegate cb_getFrameWidth;
#pragma warning disable 0169
		static Delegate GetGetFrameWidthHandler ()
		{
			if (cb_getFrameWidth == null)
				cb_getFrameWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFrameWidth);
			return cb_getFrameWidth;
		}

		static int n_GetFrameWidth (IntPtr jnienv, IntPtr native__this)
		{
			CameraController __this = global::Java.Lang.Object.GetObject<CameraController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FrameWidth;
		}
#pragma warning restore 0169

		static IntPtr id_getFrameWidth;
		/// <summary>
		/// Mirrors FrameHeight with getFrameWidth. Each of the two has its own cached method ID.
		/// </summary>
		public virtual unsafe int FrameWidth {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController']/method[@name='getFrameWidth' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getFrameWidth", "()I", "GetGetFrameWidthHandler")]
			get {
				if (id_getFrameWidth == IntPtr.Zero)
					id_getFrameWidth = JNIEnv.GetMethodID (class_ref, "getFrameWidth", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getFrameWidth);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFrameWidth", "()I"));
			}
		}

		static Delegate cb_hasNewImage;
#pragma warning disable 0169
		static Delegate GetHasNewImageHandler ()
		{
			if (cb_hasNewImage == null)
				cb_hasNewImage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasNewImage);
			return cb_hasNewImage;
		}

		/// <summary>
		/// Java's hasNewImage lands here and returns whatever the subclass's HasNewImage getter
		/// yields, sent back as a JNI boolean.
		/// </summary>
		static bool n_HasNewImage (IntPtr jnienv, IntPtr native__this)
		{
			CameraController __this = global::Java.Lang.Object.GetObject<CameraController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasNewImage;
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract, so managed code never calls Java for this value. Any class deriving from
		/// CameraController must implement the getter, and Java reads it only through
		/// n_HasNewImage.
		/// </summary>
		public abstract bool HasNewImage {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController']/method[@name='hasNewImage' and count(parameter)=0]"
			[global::Android.Runtime.Register ("hasNewImage", "()Z", "GetHasNewImageHandler")]
			get;
		}

		static Delegate cb_getLastImageWithFullSize;
#pragma warning disable 0169
		static Delegate GetGetLastImageWithFullSizeHandler ()
		{
			if (cb_getLastImageWithFullSize == null)
				cb_getLastImageWithFullSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLastImageWithFullSize);
			return cb_getLastImageWithFullSize;
		}

		static IntPtr n_GetLastImageWithFullSize (IntPtr jnienv, IntPtr native__this)
		{
			CameraController __this = global::Java.Lang.Object.GetObject<CameraController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The abstract getter's result goes back to Java as a new local reference to the image
			// object.
			return JNIEnv.ToLocalJniHandle (__this.LastImageWithFullSize);
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract and read-only. The subclass supplies the object Java receives from
		/// getLastImageWithFullSize.
		/// </summary>
		public abstract global::AT.Zalnelix.Pelmerel.Models.PelmerelImage LastImageWithFullSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController']/method[@name='getLastImageWithFullSize' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getLastImageWithFullSize", "()Lat/zalnelix/pelmerel/models/PelmerelImage;", "GetGetLastImageWithFullSizeHandler")]
			get;
		}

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
			CameraController __this = global::Java.Lang.Object.GetObject<CameraController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.LastImageWithFullSizeReceiver);
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract like LastImageWithFullSize. Java's getLastImageWithFullSizeReceiver is answered
		/// by the subclass's getter through n_GetLastImageWithFullSizeReceiver.
		/// </summary>
		public abstract global::AT.Zalnelix.Pelmerel.Camera.ImageReceiver LastImageWithFullSizeReceiver {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController']/method[@name='getLastImageWithFullSizeReceiver' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getLastImageWithFullSizeReceiver", "()Lat/zalnelix/pelmerel/camera/ImageReceiver;", "GetGetLastImageWithFullSizeReceiverHandler")]
			get;
		}

		/// <summary>
		/// Java has two methods named getNewImage. The parameterless one is bound here as the
		/// NewImage property, and the five-argument one as GetNewImage. The _IIIIZ suffix on that
		/// one's delegate field and handler keeps the two callbacks apart.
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
			CameraController __this = global::Java.Lang.Object.GetObject<CameraController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.NewImage);
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract property answered by the subclass whenever Java calls the parameterless
		/// getNewImage.
		/// </summary>
		public abstract global::AT.Zalnelix.Pelmerel.Models.PelmerelYuvImage NewImage {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController']/method[@name='getNewImage' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getNewImage", "()Lat/zalnelix/pelmerel/models/PelmerelYuvImage;", "GetGetNewImageHandler")]
			get;
		}

		static Delegate cb_getPreferredCameraConfig;
#pragma warning disable 0169
		static Delegate GetGetPreferredCameraConfigHandler ()
		{
			if (cb_getPreferredCameraConfig == null)
				cb_getPreferredCameraConfig = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPreferredCameraConfig);
			return cb_getPreferredCameraConfig;
		}

		static IntPtr n_GetPreferredCameraConfig (IntPtr jnienv, IntPtr native__this)
		{
			CameraController __this = global::Java.Lang.Object.GetObject<CameraController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards Java's getPreferredCameraConfig to the managed property, so a getter
			// override is what Java sees.
			return JNIEnv.ToLocalJniHandle (__this.PreferredCameraConfig);
		}
#pragma warning restore 0169

		/// <summary>
		/// Callback cache for the setter half of PreferredCameraConfig. It is separate from the
		/// getter's, because each Java method needs its own registered delegate.
		/// </summary>
		static Delegate cb_setPreferredCameraConfig_Lat_zalnelix_pelmerel_camera_CameraConfig_;
#pragma warning disable 0169
		static Delegate GetSetPreferredCameraConfig_Lat_zalnelix_pelmerel_camera_CameraConfig_Handler ()
		{
			if (cb_setPreferredCameraConfig_Lat_zalnelix_pelmerel_camera_CameraConfig_ == null)
				cb_setPreferredCameraConfig_Lat_zalnelix_pelmerel_camera_CameraConfig_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPreferredCameraConfig_Lat_zalnelix_pelmerel_camera_CameraConfig_);
			return cb_setPreferredCameraConfig_Lat_zalnelix_pelmerel_camera_CameraConfig_;
		}

		/// <summary>
		/// Java's setPreferredCameraConfig lands here. The argument is wrapped without taking
		/// ownership and assigned to the managed property, so a setter override sees every call
		/// made from Java.
		/// </summary>
		static void n_SetPreferredCameraConfig_Lat_zalnelix_pelmerel_camera_CameraConfig_ (IntPtr jnienv, IntPtr native__this, IntPtr native_preferredCameraConfig)
		{
			CameraController __this = global::Java.Lang.Object.GetObject<CameraController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AT.Zalnelix.Pelmerel.Camera.CameraConfig preferredCameraConfig = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraConfig> (native_preferredCameraConfig, JniHandleOwnership.DoNotTransfer);
			__this.PreferredCameraConfig = preferredCameraConfig;
		}
#pragma warning restore 0169

		/// <summary>
		/// Getter and setter map to two different Java methods, so each needs its own cached method
		/// ID.
		/// </summary>
		static IntPtr id_getPreferredCameraConfig;
		static IntPtr id_setPreferredCameraConfig_Lat_zalnelix_pelmerel_camera_CameraConfig_;
		/// <summary>
		/// Read/write property backed by the Java methods getPreferredCameraConfig and
		/// setPreferredCameraConfig rather than by a Java field.
		/// </summary>
		public virtual unsafe global::AT.Zalnelix.Pelmerel.Camera.CameraConfig PreferredCameraConfig {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController']/method[@name='getPreferredCameraConfig' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getPreferredCameraConfig", "()Lat/zalnelix/pelmerel/camera/CameraConfig;", "GetGetPreferredCameraConfigHandler")]
			get {
				if (id_getPreferredCameraConfig == IntPtr.Zero)
					id_getPreferredCameraConfig = JNIEnv.GetMethodID (class_ref, "getPreferredCameraConfig", "()Lat/zalnelix/pelmerel/camera/CameraConfig;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraConfig> (JNIEnv.CallObjectMethod (Handle, id_getPreferredCameraConfig), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraConfig> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPreferredCameraConfig", "()Lat/zalnelix/pelmerel/camera/CameraConfig;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController']/method[@name='setPreferredCameraConfig' and count(parameter)=1 and parameter[1][@type='at.zalnelix.pelmerel.camera.CameraConfig']]"
			[global::Android.Runtime.Register ("setPreferredCameraConfig", "(Lat/zalnelix/pelmerel/camera/CameraConfig;)V", "GetSetPreferredCameraConfig_Lat_zalnelix_pelmerel_camera_CameraConfig_Handler")]
			set {
				if (id_setPreferredCameraConfig_Lat_zalnelix_pelmerel_camera_CameraConfig_ == IntPtr.Zero)
					id_setPreferredCameraConfig_Lat_zalnelix_pelmerel_camera_CameraConfig_ = JNIEnv.GetMethodID (class_ref, "setPreferredCameraConfig", "(Lat/zalnelix/pelmerel/camera/CameraConfig;)V");
				// The stack array has one slot because the Java signature takes one argument. The
				// JValue holds the Java handle of value for the duration of the call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// Same dispatch rule as the getters: virtual call on the exact type, otherwise a
				// nonvirtual call whose method ID is resolved anew against ThresholdClass.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setPreferredCameraConfig_Lat_zalnelix_pelmerel_camera_CameraConfig_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPreferredCameraConfig", "(Lat/zalnelix/pelmerel/camera/CameraConfig;)V"), __args);
			}
		}

		static Delegate cb_getPreviewView;
#pragma warning disable 0169
		static Delegate GetGetPreviewViewHandler ()
		{
			if (cb_getPreviewView == null)
				cb_getPreviewView = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPreviewView);
			return cb_getPreviewView;
		}

		static IntPtr n_GetPreviewView (IntPtr jnienv, IntPtr native__this)
		{
			CameraController __this = global::Java.Lang.Object.GetObject<CameraController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Gives Java a fresh local reference to the View returned by the managed PreviewView
			// property.
			return JNIEnv.ToLocalJniHandle (__this.PreviewView);
		}
#pragma warning restore 0169

		static IntPtr id_getPreviewView;
		/// <summary>
		/// Returns the Java view wrapped as an Android View. TransferLocalRef makes the wrapper the
		/// owner of the local reference Java returned.
		/// </summary>
		public virtual unsafe global::Android.Views.View PreviewView {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController']/method[@name='getPreviewView' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getPreviewView", "()Landroid/view/View;", "GetGetPreviewViewHandler")]
			get {
				if (id_getPreviewView == IntPtr.Zero)
					id_getPreviewView = JNIEnv.GetMethodID (class_ref, "getPreviewView", "()Landroid/view/View;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Views.View> (JNIEnv.CallObjectMethod (Handle, id_getPreviewView), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Views.View> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPreviewView", "()Landroid/view/View;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_callAutoFocus;
#pragma warning disable 0169
		static Delegate GetCallAutoFocusHandler ()
		{
			if (cb_callAutoFocus == null)
				cb_callAutoFocus = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CallAutoFocus);
			return cb_callAutoFocus;
		}

		static void n_CallAutoFocus (IntPtr jnienv, IntPtr native__this)
		{
			CameraController __this = global::Java.Lang.Object.GetObject<CameraController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the subclass's CallAutoFocus whenever Java calls callAutoFocus.
			__this.CallAutoFocus ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract, with no Java body reachable from managed code. Unlike InitAutoFocusTimer and
		/// ResetAutoFocusTimer, there is no base call to fall back on.
		/// </summary>
		[global::Android.Runtime.Register ("callAutoFocus", "()V", "GetCallAutoFocusHandler")]
		public abstract void CallAutoFocus ();

		static Delegate cb_getNewImage_IIIIZ;
#pragma warning disable 0169
		static Delegate GetGetNewImage_IIIIZHandler ()
		{
			if (cb_getNewImage_IIIIZ == null)
				cb_getNewImage_IIIIZ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, int, bool, IntPtr>) n_GetNewImage_IIIIZ);
			return cb_getNewImage_IIIIZ;
		}

		/// <summary>
		/// The four int crop values and the bool flag arrive as plain JNI primitives and are passed
		/// through unchanged. The result goes back as a new local reference.
		/// </summary>
		static IntPtr n_GetNewImage_IIIIZ (IntPtr jnienv, IntPtr native__this, int cropX, int cropY, int cropWidth, int cropHeight, bool isGrayOnly)
		{
			CameraController __this = global::Java.Lang.Object.GetObject<CameraController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetNewImage (cropX, cropY, cropWidth, cropHeight, isGrayOnly));
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract overload matching Java's getNewImage(int, int, int, int, boolean). The
		/// parameter order here must match the "(IIIIZ)" signature in the attribute.
		/// </summary>
		[global::Android.Runtime.Register ("getNewImage", "(IIIIZ)Lat/zalnelix/pelmerel/models/PelmerelYuvImage;", "GetGetNewImage_IIIIZHandler")]
		public abstract global::AT.Zalnelix.Pelmerel.Models.PelmerelYuvImage GetNewImage (int cropX, int cropY, int cropWidth, int cropHeight, bool isGrayOnly);

		static Delegate cb_initAutoFocusTimer;
#pragma warning disable 0169
		static Delegate GetInitAutoFocusTimerHandler ()
		{
			if (cb_initAutoFocusTimer == null)
				cb_initAutoFocusTimer = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_InitAutoFocusTimer);
			return cb_initAutoFocusTimer;
		}

		static void n_InitAutoFocusTimer (IntPtr jnienv, IntPtr native__this)
		{
			CameraController __this = global::Java.Lang.Object.GetObject<CameraController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Dispatches Java's initAutoFocusTimer to the managed method, so an override replaces
			// the Java behaviour for calls coming from Java as well.
			__this.InitAutoFocusTimer ();
		}
#pragma warning restore 0169

		static IntPtr id_initAutoFocusTimer;
		/// <summary>
		/// Protected and virtual with a Java body, unlike CallAutoFocus. A subclass may override it
		/// and still reach the Java version through base, thanks to the nonvirtual branch.
		/// </summary>
		[global::Android.Runtime.Register ("initAutoFocusTimer", "()V", "GetInitAutoFocusTimerHandler")]
		protected virtual unsafe void InitAutoFocusTimer ()
		{
			if (id_initAutoFocusTimer == IntPtr.Zero)
				id_initAutoFocusTimer = JNIEnv.GetMethodID (class_ref, "initAutoFocusTimer", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_initAutoFocusTimer);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "initAutoFocusTimer", "()V"));
		}

		static Delegate cb_openCameraInBackground;
#pragma warning disable 0169
		static Delegate GetOpenCameraInBackgroundHandler ()
		{
			if (cb_openCameraInBackground == null)
				cb_openCameraInBackground = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OpenCameraInBackground);
			return cb_openCameraInBackground;
		}

		static void n_OpenCameraInBackground (IntPtr jnienv, IntPtr native__this)
		{
			CameraController __this = global::Java.Lang.Object.GetObject<CameraController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java's openCameraInBackground runs the subclass's implementation synchronously on
			// the thread that made the JNI call.
			__this.OpenCameraInBackground ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract, like the open-error and release operations that follow. Each has only the
		/// Java-to-managed callback path and no managed-to-Java call.
		/// </summary>
		[global::Android.Runtime.Register ("openCameraInBackground", "()V", "GetOpenCameraInBackgroundHandler")]
		public abstract void OpenCameraInBackground ();

		static Delegate cb_openCameraReportError;
#pragma warning disable 0169
		static Delegate GetOpenCameraReportErrorHandler ()
		{
			if (cb_openCameraReportError == null)
				cb_openCameraReportError = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OpenCameraReportError);
			return cb_openCameraReportError;
		}

		static void n_OpenCameraReportError (IntPtr jnienv, IntPtr native__this)
		{
			CameraController __this = global::Java.Lang.Object.GetObject<CameraController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OpenCameraReportError ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract. Java's openCameraReportError is answered entirely by the managed subclass.
		/// </summary>
		[global::Android.Runtime.Register ("openCameraReportError", "()V", "GetOpenCameraReportErrorHandler")]
		public abstract void OpenCameraReportError ();

		static Delegate cb_releaseCamera;
#pragma warning disable 0169
		static Delegate GetReleaseCameraHandler ()
		{
			if (cb_releaseCamera == null)
				cb_releaseCamera = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ReleaseCamera);
			return cb_releaseCamera;
		}

		static void n_ReleaseCamera (IntPtr jnienv, IntPtr native__this)
		{
			CameraController __this = global::Java.Lang.Object.GetObject<CameraController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ReleaseCamera ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract release operation that Java reaches through n_ReleaseCamera. The two release
		/// variants below are wired the same way under their own Java names.
		/// </summary>
		[global::Android.Runtime.Register ("releaseCamera", "()V", "GetReleaseCameraHandler")]
		public abstract void ReleaseCamera ();

		static Delegate cb_releaseCameraAndPreview;
#pragma warning disable 0169
		static Delegate GetReleaseCameraAndPreviewHandler ()
		{
			if (cb_releaseCameraAndPreview == null)
				cb_releaseCameraAndPreview = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ReleaseCameraAndPreview);
			return cb_releaseCameraAndPreview;
		}

		static void n_ReleaseCameraAndPreview (IntPtr jnienv, IntPtr native__this)
		{
			CameraController __this = global::Java.Lang.Object.GetObject<CameraController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ReleaseCameraAndPreview ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract, with its own callback pair, so Java can call releaseCameraAndPreview
		/// independently of releaseCamera.
		/// </summary>
		[global::Android.Runtime.Register ("releaseCameraAndPreview", "()V", "GetReleaseCameraAndPreviewHandler")]
		public abstract void ReleaseCameraAndPreview ();

		static Delegate cb_releaseCameraInBackground;
#pragma warning disable 0169
		static Delegate GetReleaseCameraInBackgroundHandler ()
		{
			if (cb_releaseCameraInBackground == null)
				cb_releaseCameraInBackground = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ReleaseCameraInBackground);
			return cb_releaseCameraInBackground;
		}

		static void n_ReleaseCameraInBackground (IntPtr jnienv, IntPtr native__this)
		{
			CameraController __this = global::Java.Lang.Object.GetObject<CameraController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ReleaseCameraInBackground ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract, reached from Java's releaseCameraInBackground through
		/// n_ReleaseCameraInBackground.
		/// </summary>
		[global::Android.Runtime.Register ("releaseCameraInBackground", "()V", "GetReleaseCameraInBackgroundHandler")]
		public abstract void ReleaseCameraInBackground ();

		static Delegate cb_reportCameraError_Ljava_lang_Exception_;
#pragma warning disable 0169
		static Delegate GetReportCameraError_Ljava_lang_Exception_Handler ()
		{
			if (cb_reportCameraError_Ljava_lang_Exception_ == null)
				cb_reportCameraError_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ReportCameraError_Ljava_lang_Exception_);
			return cb_reportCameraError_Ljava_lang_Exception_;
		}

		static void n_ReportCameraError_Ljava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			CameraController __this = global::Java.Lang.Object.GetObject<CameraController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The exception passed from Java stays owned by the caller, so it is wrapped with
			// DoNotTransfer before being handed to ReportCameraError.
			global::Java.Lang.Exception p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ReportCameraError (p0);
		}
#pragma warning restore 0169

		static IntPtr id_reportCameraError_Ljava_lang_Exception_;
		/// <summary>
		/// Protected and virtual with a Java body. The exception is sent as the single JValue
		/// argument, matching the "(Ljava/lang/Exception;)V" signature.
		/// </summary>
		[global::Android.Runtime.Register ("reportCameraError", "(Ljava/lang/Exception;)V", "GetReportCameraError_Ljava_lang_Exception_Handler")]
		protected virtual unsafe void ReportCameraError (global::Java.Lang.Exception p0)
		{
			if (id_reportCameraError_Ljava_lang_Exception_ == IntPtr.Zero)
				id_reportCameraError_Ljava_lang_Exception_ = JNIEnv.GetMethodID (class_ref, "reportCameraError", "(Ljava/lang/Exception;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_reportCameraError_Ljava_lang_Exception_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "reportCameraError", "(Ljava/lang/Exception;)V"), __args);
		}

		static Delegate cb_resetAutoFocusTimer;
#pragma warning disable 0169
		static Delegate GetResetAutoFocusTimerHandler ()
		{
			if (cb_resetAutoFocusTimer == null)
				cb_resetAutoFocusTimer = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ResetAutoFocusTimer);
			return cb_resetAutoFocusTimer;
		}

		static void n_ResetAutoFocusTimer (IntPtr jnienv, IntPtr native__this)
		{
			CameraController __this = global::Java.Lang.Object.GetObject<CameraController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Lets Java's resetAutoFocusTimer reach a managed override of ResetAutoFocusTimer.
			__this.ResetAutoFocusTimer ();
		}
#pragma warning restore 0169

		static IntPtr id_resetAutoFocusTimer;
		/// <summary>
		/// Public, unlike the protected InitAutoFocusTimer and StopAutoFocusTimer, so code outside
		/// subclasses can call it.
		/// </summary>
		[global::Android.Runtime.Register ("resetAutoFocusTimer", "()V", "GetResetAutoFocusTimerHandler")]
		public virtual unsafe void ResetAutoFocusTimer ()
		{
			if (id_resetAutoFocusTimer == IntPtr.Zero)
				id_resetAutoFocusTimer = JNIEnv.GetMethodID (class_ref, "resetAutoFocusTimer", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_resetAutoFocusTimer);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "resetAutoFocusTimer", "()V"));
		}

		/// <summary>
		/// Weak reference to the one ICameraOpenListenerImplementor shared by CameraError and
		/// CameraOpened. EventHelper reuses the implementor while it is alive and otherwise creates
		/// and installs a new one.
		/// </summary>
		WeakReference weak_implementor_SetCameraOpenListener;

		public event EventHandler<global::AT.Zalnelix.Pelmerel.Camera.CameraErrorEventArgs> CameraError {
			add {
				// The first add creates the implementor via __CreateICameraOpenListenerImplementor
				// and installs it with SetCameraOpenListener. Every add then attaches value to
				// OnCameraErrorHandler.
				global::Java.Interop.EventHelper.AddEventHandler<global::AT.Zalnelix.Pelmerel.Camera.ICameraOpenListener, global::AT.Zalnelix.Pelmerel.Camera.ICameraOpenListenerImplementor>(
						ref weak_implementor_SetCameraOpenListener,
						__CreateICameraOpenListenerImplementor,
						SetCameraOpenListener,
						__h => __h.OnCameraErrorHandler += value);
			}

			remove {
				// Detaches value, then calls SetCameraOpenListener(null) once the implementor's
				// __IsEmpty test holds. Subscribers to CameraOpened share the same implementor, so
				// their handlers count toward that test too.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::AT.Zalnelix.Pelmerel.Camera.ICameraOpenListener, global::AT.Zalnelix.Pelmerel.Camera.ICameraOpenListenerImplementor>(
						ref weak_implementor_SetCameraOpenListener,
						global::AT.Zalnelix.Pelmerel.Camera.ICameraOpenListenerImplementor.__IsEmpty,
						__v => SetCameraOpenListener (null),
						__h => __h.OnCameraErrorHandler -= value);
			}
		}

		/// <summary>
		/// Uses the same weak reference and Java listener slot as CameraError. Subscribing to both
		/// installs a single listener object.
		/// </summary>
		public event EventHandler<global::AT.Zalnelix.Pelmerel.Camera.CameraOpenedEventArgs> CameraOpened {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::AT.Zalnelix.Pelmerel.Camera.ICameraOpenListener, global::AT.Zalnelix.Pelmerel.Camera.ICameraOpenListenerImplementor>(
						ref weak_implementor_SetCameraOpenListener,
						__CreateICameraOpenListenerImplementor,
						SetCameraOpenListener,
						__h => __h.OnCameraOpenedHandler += value);
			}

			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::AT.Zalnelix.Pelmerel.Camera.ICameraOpenListener, global::AT.Zalnelix.Pelmerel.Camera.ICameraOpenListenerImplementor>(
						ref weak_implementor_SetCameraOpenListener,
						global::AT.Zalnelix.Pelmerel.Camera.ICameraOpenListenerImplementor.__IsEmpty,
						__v => SetCameraOpenListener (null),
						__h => __h.OnCameraOpenedHandler -= value);
			}
		}

		/// <summary>
		/// Factory handed to EventHelper. It builds an implementor tied to this controller whenever
		/// none is alive.
		/// </summary>
		global::AT.Zalnelix.Pelmerel.Camera.ICameraOpenListenerImplementor __CreateICameraOpenListenerImplementor ()
		{
			return new global::AT.Zalnelix.Pelmerel.Camera.ICameraOpenListenerImplementor (this);
		}

		static Delegate cb_setCameraOpenListener_Lat_zalnelix_pelmerel_camera_CameraOpenListener_;
#pragma warning disable 0169
		static Delegate GetSetCameraOpenListener_Lat_zalnelix_pelmerel_camera_CameraOpenListener_Handler ()
		{
			if (cb_setCameraOpenListener_Lat_zalnelix_pelmerel_camera_CameraOpenListener_ == null)
				cb_setCameraOpenListener_Lat_zalnelix_pelmerel_camera_CameraOpenListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCameraOpenListener_Lat_zalnelix_pelmerel_camera_CameraOpenListener_);
			return cb_setCameraOpenListener_Lat_zalnelix_pelmerel_camera_CameraOpenListener_;
		}

		static void n_SetCameraOpenListener_Lat_zalnelix_pelmerel_camera_CameraOpenListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			CameraController __this = global::Java.Lang.Object.GetObject<CameraController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The listener from Java is wrapped as the managed interface without taking ownership,
			// then passed to the virtual SetCameraOpenListener so overrides see it.
			global::AT.Zalnelix.Pelmerel.Camera.ICameraOpenListener listener = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.ICameraOpenListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.SetCameraOpenListener (listener);
		}
#pragma warning restore 0169

		static IntPtr id_setCameraOpenListener_Lat_zalnelix_pelmerel_camera_CameraOpenListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController']/method[@name='setCameraOpenListener' and count(parameter)=1 and parameter[1][@type='at.zalnelix.pelmerel.camera.CameraOpenListener']]"
		[global::Android.Runtime.Register ("setCameraOpenListener", "(Lat/zalnelix/pelmerel/camera/CameraOpenListener;)V", "GetSetCameraOpenListener_Lat_zalnelix_pelmerel_camera_CameraOpenListener_Handler")]
		public virtual unsafe void SetCameraOpenListener (global::AT.Zalnelix.Pelmerel.Camera.ICameraOpenListener listener)
		{
			if (id_setCameraOpenListener_Lat_zalnelix_pelmerel_camera_CameraOpenListener_ == IntPtr.Zero)
				id_setCameraOpenListener_Lat_zalnelix_pelmerel_camera_CameraOpenListener_ = JNIEnv.GetMethodID (class_ref, "setCameraOpenListener", "(Lat/zalnelix/pelmerel/camera/CameraOpenListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (listener);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setCameraOpenListener_Lat_zalnelix_pelmerel_camera_CameraOpenListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCameraOpenListener", "(Lat/zalnelix/pelmerel/camera/CameraOpenListener;)V"), __args);
		}

		static Delegate cb_setFlashOn_Z;
#pragma warning disable 0169
		static Delegate GetSetFlashOn_ZHandler ()
		{
			if (cb_setFlashOn_Z == null)
				cb_setFlashOn_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetFlashOn_Z);
			return cb_setFlashOn_Z;
		}

		static void n_SetFlashOn_Z (IntPtr jnienv, IntPtr native__this, bool isOn)
		{
			CameraController __this = global::Java.Lang.Object.GetObject<CameraController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The bool passes straight through from Java to the abstract SetFlashOn.
			__this.SetFlashOn (isOn);
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract. Java's setFlashOn(boolean) reaches only the subclass implementation.
		/// </summary>
		[global::Android.Runtime.Register ("setFlashOn", "(Z)V", "GetSetFlashOn_ZHandler")]
		public abstract void SetFlashOn (bool isOn);

		static Delegate cb_setFocusRegionToCutout_Landroid_content_Context_Landroid_graphics_RectF_FF;
#pragma warning disable 0169
		static Delegate GetSetFocusRegionToCutout_Landroid_content_Context_Landroid_graphics_RectF_FFHandler ()
		{
			if (cb_setFocusRegionToCutout_Landroid_content_Context_Landroid_graphics_RectF_FF == null)
				cb_setFocusRegionToCutout_Landroid_content_Context_Landroid_graphics_RectF_FF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, float, float>) n_SetFocusRegionToCutout_Landroid_content_Context_Landroid_graphics_RectF_FF);
			return cb_setFocusRegionToCutout_Landroid_content_Context_Landroid_graphics_RectF_FF;
		}

		/// <summary>
		/// All four Java arguments are converted here. The Context and RectF references are wrapped
		/// without transfer, and the two float surface sizes pass through unchanged.
		/// </summary>
		static void n_SetFocusRegionToCutout_Landroid_content_Context_Landroid_graphics_RectF_FF (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_cutOutRect, float surfaceWidth, float surfaceHeight)
		{
			CameraController __this = global::Java.Lang.Object.GetObject<CameraController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.RectF cutOutRect = global::Java.Lang.Object.GetObject<global::Android.Graphics.RectF> (native_cutOutRect, JniHandleOwnership.DoNotTransfer);
			__this.SetFocusRegionToCutout (context, cutOutRect, surfaceWidth, surfaceHeight);
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract. The attribute's signature fixes the order as Context, RectF, then the two
		/// floats, and the C# parameter list must keep that order.
		/// </summary>
		[global::Android.Runtime.Register ("setFocusRegionToCutout", "(Landroid/content/Context;Landroid/graphics/RectF;FF)V", "GetSetFocusRegionToCutout_Landroid_content_Context_Landroid_graphics_RectF_FFHandler")]
		public abstract void SetFocusRegionToCutout (global::Android.Content.Context context, global::Android.Graphics.RectF cutOutRect, float surfaceWidth, float surfaceHeight);

		static IntPtr id_setHighResolutionImageListener_Lat_zalnelix_pelmerel_camera_HighResolutionImageListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController']/method[@name='setHighResolutionImageListener' and count(parameter)=1 and parameter[1][@type='at.zalnelix.pelmerel.camera.HighResolutionImageListener']]"
		[global::Android.Runtime.Register ("setHighResolutionImageListener", "(Lat/zalnelix/pelmerel/camera/HighResolutionImageListener;)V", "GetSetHighResolutionImageListener_Lat_zalnelix_pelmerel_camera_HighResolutionImageListener_Handler")]
		public virtual unsafe void SetHighResolutionImageListener (global::AT.Zalnelix.Pelmerel.Camera.IHighResolutionImageListener highResolutionImageListener)
		{
			if (id_setHighResolutionImageListener_Lat_zalnelix_pelmerel_camera_HighResolutionImageListener_ == IntPtr.Zero)
				id_setHighResolutionImageListener_Lat_zalnelix_pelmerel_camera_HighResolutionImageListener_ = JNIEnv.GetMethodID (class_ref, "setHighResolutionImageListener", "(Lat/zalnelix/pelmerel/camera/HighResolutionImageListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (highResolutionImageListener);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setHighResolutionImageListener_Lat_zalnelix_pelmerel_camera_HighResolutionImageListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setHighResolutionImageListener", "(Lat/zalnelix/pelmerel/camera/HighResolutionImageListener;)V"), __args);
		}

		/// <summary>
		/// Shared by the Error and ImageTaken events, so both use one
		/// IHighResolutionImageListenerImplementor installed through
		/// SetHighResolutionImageListener.
		/// </summary>
		WeakReference weak_implementor_SetHighResolutionImageListener;

		public event EventHandler<global::AT.Zalnelix.Pelmerel.Camera.ErrorEventArgs> Error {
			add {
				// The first add creates the implementor and installs it. This add attaches value
				// to OnErrorHandler.
				global::Java.Interop.EventHelper.AddEventHandler<global::AT.Zalnelix.Pelmerel.Camera.IHighResolutionImageListener, global::AT.Zalnelix.Pelmerel.Camera.IHighResolutionImageListenerImplementor>(
						ref weak_implementor_SetHighResolutionImageListener,
						__CreateIHighResolutionImageListenerImplementor,
						SetHighResolutionImageListener,
						__h => __h.OnErrorHandler += value);
			}

			remove {
				// Clears the Java listener with a null argument once the shared implementor's
				// __IsEmpty test holds after removal.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::AT.Zalnelix.Pelmerel.Camera.IHighResolutionImageListener, global::AT.Zalnelix.Pelmerel.Camera.IHighResolutionImageListenerImplementor>(
						ref weak_implementor_SetHighResolutionImageListener,
						global::AT.Zalnelix.Pelmerel.Camera.IHighResolutionImageListenerImplementor.__IsEmpty,
						__v => SetHighResolutionImageListener (null),
						__h => __h.OnErrorHandler -= value);
			}
		}

		public event EventHandler<global::AT.Zalnelix.Pelmerel.Camera.ImageTakenEventArgs> ImageTaken {
			add {
				// Same shared implementor as Error, with the handler attached to
				// OnImageTakenHandler instead.
				global::Java.Interop.EventHelper.AddEventHandler<global::AT.Zalnelix.Pelmerel.Camera.IHighResolutionImageListener, global::AT.Zalnelix.Pelmerel.Camera.IHighResolutionImageListenerImplementor>(
						ref weak_implementor_SetHighResolutionImageListener,
						__CreateIHighResolutionImageListenerImplementor,
						SetHighResolutionImageListener,
						__h => __h.OnImageTakenHandler += value);
			}

			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::AT.Zalnelix.Pelmerel.Camera.IHighResolutionImageListener, global::AT.Zalnelix.Pelmerel.Camera.IHighResolutionImageListenerImplementor>(
						ref weak_implementor_SetHighResolutionImageListener,
						global::AT.Zalnelix.Pelmerel.Camera.IHighResolutionImageListenerImplementor.__IsEmpty,
						__v => SetHighResolutionImageListener (null),
						__h => __h.OnImageTakenHandler -= value);
			}
		}

		/// <summary>
		/// Factory used by both high-resolution events whenever the weak reference holds no live
		/// implementor.
		/// </summary>
		global::AT.Zalnelix.Pelmerel.Camera.IHighResolutionImageListenerImplementor __CreateIHighResolutionImageListenerImplementor ()
		{
			return new global::AT.Zalnelix.Pelmerel.Camera.IHighResolutionImageListenerImplementor (this);
		}

		static Delegate cb_setHighResolutionImageListener_Lat_zalnelix_pelmerel_camera_HighResolutionImageListener_;
#pragma warning disable 0169
		static Delegate GetSetHighResolutionImageListener_Lat_zalnelix_pelmerel_camera_HighResolutionImageListener_Handler ()
		{
			if (cb_setHighResolutionImageListener_Lat_zalnelix_pelmerel_camera_HighResolutionImageListener_ == null)
				cb_setHighResolutionImageListener_Lat_zalnelix_pelmerel_camera_HighResolutionImageListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetHighResolutionImageListener_Lat_zalnelix_pelmerel_camera_HighResolutionImageListener_);
			return cb_setHighResolutionImageListener_Lat_zalnelix_pelmerel_camera_HighResolutionImageListener_;
		}

		static void n_SetHighResolutionImageListener_Lat_zalnelix_pelmerel_camera_HighResolutionImageListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_highResolutionImageListener)
		{
			CameraController __this = global::Java.Lang.Object.GetObject<CameraController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java listener as the managed interface without taking ownership and
			// forwards it to the virtual setter.
			global::AT.Zalnelix.Pelmerel.Camera.IHighResolutionImageListener highResolutionImageListener = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.IHighResolutionImageListener> (native_highResolutionImageListener, JniHandleOwnership.DoNotTransfer);
			__this.SetHighResolutionImageListener (highResolutionImageListener);
		}
#pragma warning restore 0169

		/// <summary>
		/// Backs only the Image event. It is separate from the two shared references above because
		/// it wraps a different listener interface.
		/// </summary>
		WeakReference weak_implementor_SetImageListener;

		public event EventHandler<global::AT.Zalnelix.Pelmerel.Camera.ImageEventArgs> Image {
			add {
				// The first add installs an IImageListenerImplementor via SetImageListener. This
				// add attaches value to its Handler.
				global::Java.Interop.EventHelper.AddEventHandler<global::AT.Zalnelix.Pelmerel.Camera.IImageListener, global::AT.Zalnelix.Pelmerel.Camera.IImageListenerImplementor>(
						ref weak_implementor_SetImageListener,
						__CreateIImageListenerImplementor,
						SetImageListener,
						__h => __h.Handler += value);
			}

			remove {
				// Once the implementor's __IsEmpty test holds after removing value,
				// SetImageListener(null) detaches it from Java.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::AT.Zalnelix.Pelmerel.Camera.IImageListener, global::AT.Zalnelix.Pelmerel.Camera.IImageListenerImplementor>(
						ref weak_implementor_SetImageListener,
						global::AT.Zalnelix.Pelmerel.Camera.IImageListenerImplementor.__IsEmpty,
						__v => SetImageListener (null),
						__h => __h.Handler -= value);
			}
		}

		global::AT.Zalnelix.Pelmerel.Camera.IImageListenerImplementor __CreateIImageListenerImplementor ()
		{
			return new global::AT.Zalnelix.Pelmerel.Camera.IImageListenerImplementor (this);
		}

		static Delegate cb_setImageListener_Lat_zalnelix_pelmerel_camera_ImageListener_;
#pragma warning disable 0169
		static Delegate GetSetImageListener_Lat_zalnelix_pelmerel_camera_ImageListener_Handler ()
		{
			if (cb_setImageListener_Lat_zalnelix_pelmerel_camera_ImageListener_ == null)
				cb_setImageListener_Lat_zalnelix_pelmerel_camera_ImageListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetImageListener_Lat_zalnelix_pelmerel_camera_ImageListener_);
			return cb_setImageListener_Lat_zalnelix_pelmerel_camera_ImageListener_;
		}

		static void n_SetImageListener_Lat_zalnelix_pelmerel_camera_ImageListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_imageListener)
		{
			CameraController __this = global::Java.Lang.Object.GetObject<CameraController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AT.Zalnelix.Pelmerel.Camera.IImageListener imageListener = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.IImageListener> (native_imageListener, JniHandleOwnership.DoNotTransfer);
			__this.SetImageListener (imageListener);
		}
#pragma warning restore 0169

		static IntPtr id_setImageListener_Lat_zalnelix_pelmerel_camera_ImageListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraController']/method[@name='setImageListener' and count(parameter)=1 and parameter[1][@type='at.zalnelix.pelmerel.camera.ImageListener']]"
		[global::Android.Runtime.Register ("setImageListener", "(Lat/zalnelix/pelmerel/camera/ImageListener;)V", "GetSetImageListener_Lat_zalnelix_pelmerel_camera_ImageListener_Handler")]
		public virtual unsafe void SetImageListener (global::AT.Zalnelix.Pelmerel.Camera.IImageListener imageListener)
		{
			if (id_setImageListener_Lat_zalnelix_pelmerel_camera_ImageListener_ == IntPtr.Zero)
				id_setImageListener_Lat_zalnelix_pelmerel_camera_ImageListener_ = JNIEnv.GetMethodID (class_ref, "setImageListener", "(Lat/zalnelix/pelmerel/camera/ImageListener;)V");
			JValue* __args = stackalloc JValue [1];
			// One argument slot, matching the single-parameter
			// "(Lat/zalnelix/pelmerel/camera/ImageListener;)V" signature.
			__args [0] = new JValue (imageListener);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setImageListener_Lat_zalnelix_pelmerel_camera_ImageListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setImageListener", "(Lat/zalnelix/pelmerel/camera/ImageListener;)V"), __args);
		}

		static Delegate cb_stopAutoFocusTimer;
#pragma warning disable 0169
		static Delegate GetStopAutoFocusTimerHandler ()
		{
			if (cb_stopAutoFocusTimer == null)
				cb_stopAutoFocusTimer = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopAutoFocusTimer);
			return cb_stopAutoFocusTimer;
		}

		static void n_StopAutoFocusTimer (IntPtr jnienv, IntPtr native__this)
		{
			CameraController __this = global::Java.Lang.Object.GetObject<CameraController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopAutoFocusTimer ();
		}
#pragma warning restore 0169

		static IntPtr id_stopAutoFocusTimer;
		/// <summary>
		/// Protected and virtual with a Java body, like InitAutoFocusTimer. Overrides can reach the
		/// Java version through base.
		/// </summary>
		[global::Android.Runtime.Register ("stopAutoFocusTimer", "()V", "GetStopAutoFocusTimerHandler")]
		protected virtual unsafe void StopAutoFocusTimer ()
		{
			if (id_stopAutoFocusTimer == IntPtr.Zero)
				id_stopAutoFocusTimer = JNIEnv.GetMethodID (class_ref, "stopAutoFocusTimer", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_stopAutoFocusTimer);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "stopAutoFocusTimer", "()V"));
		}

		static Delegate cb_takeHighResolutionImage;
#pragma warning disable 0169
		static Delegate GetTakeHighResolutionImageHandler ()
		{
			if (cb_takeHighResolutionImage == null)
				cb_takeHighResolutionImage = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_TakeHighResolutionImage);
			return cb_takeHighResolutionImage;
		}

		static void n_TakeHighResolutionImage (IntPtr jnienv, IntPtr native__this)
		{
			CameraController __this = global::Java.Lang.Object.GetObject<CameraController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java's takeHighResolutionImage is handled entirely by the subclass's implementation.
			__this.TakeHighResolutionImage ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract, with no managed-to-Java path.
		/// </summary>
		[global::Android.Runtime.Register ("takeHighResolutionImage", "()V", "GetTakeHighResolutionImageHandler")]
		public abstract void TakeHighResolutionImage ();

		/// <summary>
		/// Reads and writes the Java field directly with GetIntField and SetField, so no Java
		/// method runs and, being non-virtual, the access cannot be overridden. No check ties it to
		/// PreferredMaxPreviewFps, and any int is written as given.
		/// </summary>
		[global::Android.Runtime.Register ("preferredMinPreviewFps")]
		protected int PreferredMinPreviewFps {

			get {
				if (preferredMinPreviewFps_jfieldId == IntPtr.Zero)
					preferredMinPreviewFps_jfieldId = JNIEnv.GetFieldID (class_ref, "preferredMinPreviewFps", "I");
				return JNIEnv.GetIntField (Handle, preferredMinPreviewFps_jfieldId);
			}
			set {
				if (preferredMinPreviewFps_jfieldId == IntPtr.Zero)
					preferredMinPreviewFps_jfieldId = JNIEnv.GetFieldID (class_ref, "preferredMinPreviewFps", "I");
				JNIEnv.SetField (Handle, preferredMinPreviewFps_jfieldId, value);
			}
		}

		/// <summary>
		/// Same direct field access as PreferredMinPreviewFps, with its own cached field ID, and
		/// equally without range checks.
		/// </summary>
		[global::Android.Runtime.Register ("preferredMaxPreviewFps")]
		protected int PreferredMaxPreviewFps {

			get {
				if (preferredMaxPreviewFps_jfieldId == IntPtr.Zero)
					preferredMaxPreviewFps_jfieldId = JNIEnv.GetFieldID (class_ref, "preferredMaxPreviewFps", "I");
				return JNIEnv.GetIntField (Handle, preferredMaxPreviewFps_jfieldId);
			}
			set {
				if (preferredMaxPreviewFps_jfieldId == IntPtr.Zero)
					preferredMaxPreviewFps_jfieldId = JNIEnv.GetFieldID (class_ref, "preferredMaxPreviewFps", "I");
				JNIEnv.SetField (Handle, preferredMaxPreviewFps_jfieldId, value);
			}
		}

		/// <summary>
		/// Direct access to the Java boolean field through the cached "Z" field ID.
		/// </summary>
		[global::Android.Runtime.Register ("isUseMaxFpsRange")]
		protected bool IsUseMaxFpsRange {

			get {
				if (isUseMaxFpsRange_jfieldId == IntPtr.Zero)
					isUseMaxFpsRange_jfieldId = JNIEnv.GetFieldID (class_ref, "isUseMaxFpsRange", "Z");
				return JNIEnv.GetBooleanField (Handle, isUseMaxFpsRange_jfieldId);
			}
			set {
				if (isUseMaxFpsRange_jfieldId == IntPtr.Zero)
					isUseMaxFpsRange_jfieldId = JNIEnv.GetFieldID (class_ref, "isUseMaxFpsRange", "Z");
				JNIEnv.SetField (Handle, isUseMaxFpsRange_jfieldId, value);
			}
		}

		/// <summary>
		/// Reads or writes the Java imageListener field directly. This skips the Java
		/// setImageListener method and leaves weak_implementor_SetImageListener untouched, so it is
		/// independent of the Image event bookkeeping.
		/// </summary>
		[global::Android.Runtime.Register ("imageListener")]
		protected global::AT.Zalnelix.Pelmerel.Camera.IImageListener ImageListener {

			get {
				if (imageListener_jfieldId == IntPtr.Zero)
					imageListener_jfieldId = JNIEnv.GetFieldID (class_ref, "imageListener", "Lat/zalnelix/pelmerel/camera/ImageListener;");
				// GetObjectField returns a new local reference. TransferLocalRef makes the
				// returned wrapper responsible for releasing it.
				return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.IImageListener> (JNIEnv.GetObjectField (Handle, imageListener_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (imageListener_jfieldId == IntPtr.Zero)
					imageListener_jfieldId = JNIEnv.GetFieldID (class_ref, "imageListener", "Lat/zalnelix/pelmerel/camera/ImageListener;");
				// ToLocalJniHandle creates a temporary local reference for SetField. The finally
				// deletes it even if SetField throws, so repeated sets do not pile up entries in
				// the JNI local reference table.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, imageListener_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Direct field access to highResolutionImageListener. It bypasses
		/// SetHighResolutionImageListener and the Error and ImageTaken bookkeeping.
		/// </summary>
		[global::Android.Runtime.Register ("highResolutionImageListener")]
		protected global::AT.Zalnelix.Pelmerel.Camera.IHighResolutionImageListener HighResolutionImageListener {

			get {
				if (highResolutionImageListener_jfieldId == IntPtr.Zero)
					highResolutionImageListener_jfieldId = JNIEnv.GetFieldID (class_ref, "highResolutionImageListener", "Lat/zalnelix/pelmerel/camera/HighResolutionImageListener;");
				return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.IHighResolutionImageListener> (JNIEnv.GetObjectField (Handle, highResolutionImageListener_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (highResolutionImageListener_jfieldId == IntPtr.Zero)
					highResolutionImageListener_jfieldId = JNIEnv.GetFieldID (class_ref, "highResolutionImageListener", "Lat/zalnelix/pelmerel/camera/HighResolutionImageListener;");
				// Same temporary local reference pattern as the ImageListener setter, released in
				// the finally below.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, highResolutionImageListener_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Direct access to the Java cameraListener field. It does not go through
		/// SetCameraOpenListener or the weak reference used by the CameraError and CameraOpened
		/// events.
		/// </summary>
		[global::Android.Runtime.Register ("cameraListener")]
		protected global::AT.Zalnelix.Pelmerel.Camera.ICameraOpenListener CameraListener {

			get {
				if (cameraListener_jfieldId == IntPtr.Zero)
					cameraListener_jfieldId = JNIEnv.GetFieldID (class_ref, "cameraListener", "Lat/zalnelix/pelmerel/camera/CameraOpenListener;");
				return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.ICameraOpenListener> (JNIEnv.GetObjectField (Handle, cameraListener_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (cameraListener_jfieldId == IntPtr.Zero)
					cameraListener_jfieldId = JNIEnv.GetFieldID (class_ref, "cameraListener", "Lat/zalnelix/pelmerel/camera/CameraOpenListener;");
				// The local reference made for SetField is always deleted afterwards, whether or
				// not SetField succeeds.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, cameraListener_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
	}
}
