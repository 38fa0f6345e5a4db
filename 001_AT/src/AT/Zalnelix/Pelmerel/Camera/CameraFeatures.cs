/*
 * Wraps the Java class at/zalnelix/pelmerel/camera/CameraFeatures, together with its nested
 * FocusMode, FpsRange, LensFacing, OutputFormat and SceneMode classes, so managed code can read a
 * camera's capabilities through JNI. Each member resolves its Java class through a cached
 * class_ref, looks up a field or method ID the first time it runs and keeps it in a static IntPtr,
 * then calls through JNIEnv and wraps the returned local reference as a managed object, list or
 * array. Overridable getters come with a cb_ delegate and an n_ callback, so that Java code
 * calling the method on an instance of a managed subclass reaches the managed override. Those
 * getters call Java virtually when the runtime type is the binding type and otherwise call the
 * Java base method non-virtually. Local references created for arguments are released in finally
 * blocks once the Java call returns.
 */
using Android.Runtime;
using System;
using System.Collections;
using System.Collections.Generic;

namespace AT.Zalnelix.Pelmerel.Camera
{
    /// <summary>
    /// <para>Describes the camera output resolution, available fps and features received from a Camera</para>
    /// </summary>
    /// <remarks>
    /// <para>Describes the camera output resolution, available fps and features received from a Camera</para>
    /// </remarks>
    /// <since version="Pelmerel 3.2" />
    [global::Android.Runtime.Register("at/zalnelix/pelmerel/camera/CameraFeatures", DoNotGenerateAcw=true)]
    public abstract class CameraFeatures : global::Java.Lang.Object
    {
        /// <summary>
        /// Cached JNI field ID for the Java boolean field autoExposureLockSupported; IntPtr.Zero
        /// means it has not been looked up yet. It is static because a field ID belongs to the Java
        /// class and not to one object, so a single lookup serves every instance and both accessors
        /// below.
        /// </summary>
        static IntPtr autoExposureLockSupported_jfieldId;

        /// <summary>
        /// <para>If the device has auto exposure lock supported</para>
        /// </summary>
        /// <remarks>
        /// <para>If the device has auto exposure lock supported</para>
        /// </remarks>
        /// <since version="3.18.0"/>
        [global::Android.Runtime.Register ("autoExposureLockSupported")]
        protected bool AutoExposureLockSupported {
            // Reads the Java field directly from this object's Handle instead of calling a Java
            // getter, so no Java method runs and no subclass can step in between the caller and
            // the stored value.
            get {
                // Lazy lookup on first use. "Z" is the JNI type signature for a Java boolean; it
                // has to match the Java declaration exactly, otherwise GetFieldID fails and the
                // read never happens.
                if (autoExposureLockSupported_jfieldId == IntPtr.Zero)
                    autoExposureLockSupported_jfieldId = JNIEnv.GetFieldID (class_ref, "autoExposureLockSupported", "Z");
                // Nothing is cached on the managed side: each read returns whatever the Java
                // object holds at this moment, so a value written from Java is visible on the next
                // access.
                return JNIEnv.GetBooleanField (Handle, autoExposureLockSupported_jfieldId);
            }

            // Stores into the Java field directly, bypassing any Java setter, so Java code that
            // reads the field sees the new value at once. The property is protected, so only
            // subclasses can assign it.
            set {
                // Same lazy lookup as the getter; whichever accessor runs first fills the shared
                // static ID, and the other one reuses it.
                if (autoExposureLockSupported_jfieldId == IntPtr.Zero)
                    autoExposureLockSupported_jfieldId = JNIEnv.GetFieldID (class_ref, "autoExposureLockSupported", "Z");
                // The boolean overload of SetField is chosen from the type of value, which lines
                // up with the "Z" signature used when the ID was looked up.
                JNIEnv.SetField (Handle, autoExposureLockSupported_jfieldId, value);
            }
        }

        /// <summary>
        /// Field ID for canDisableShutterSound, filled on first access and then shared by the
        /// getter and setter of the protected property below.
        /// </summary>
        static IntPtr canDisableShutterSound_jfieldId;

        /// <summary>
        /// <para>If the shutter sound can be disabled</para>
        /// </summary>
        /// <remarks>
        /// <para>If the shutter sound can be disabled</para>
        /// </remarks>
        /// <since version="3.18.0"/>
        [global::Android.Runtime.Register ("canDisableShutterSound")]
        protected bool CanDisableShutterSound {
            // Follows the same two steps as AutoExposureLockSupported: a lazy ID lookup, then a
            // direct read of the boolean field on this instance.
            get {
                if (canDisableShutterSound_jfieldId == IntPtr.Zero)
                    canDisableShutterSound_jfieldId = JNIEnv.GetFieldID (class_ref, "canDisableShutterSound", "Z");
                // Returns the raw field value; a Java boolean field that has never been assigned
                // holds false, so false can also mean the field was never set.
                return JNIEnv.GetBooleanField (Handle, canDisableShutterSound_jfieldId);
            }

            // Writing the field directly means no Java logic checks the value; whatever a subclass
            // stores here is what Java readers of the field get.
            set {
                if (canDisableShutterSound_jfieldId == IntPtr.Zero)
                    canDisableShutterSound_jfieldId = JNIEnv.GetFieldID (class_ref, "canDisableShutterSound", "Z");
                // The instance Handle selects which Java object changes; other CameraFeatures
                // objects keep their own copy of this field.
                JNIEnv.SetField (Handle, canDisableShutterSound_jfieldId, value);
            }
        }

        /// <summary>
        /// Field ID for faceDetectionSupported; the same ID works for every instance because JNI
        /// field IDs are tied to the class.
        /// </summary>
        static IntPtr faceDetectionSupported_jfieldId;

        /// <summary>
        /// <para>If the device has face detection supported</para>
        /// </summary>
        /// <remarks>
        /// <para>If the device has face detection supported</para>
        /// </remarks>
        /// <since version="3.18.0"/>
        [global::Android.Runtime.Register ("faceDetectionSupported")]
        protected bool FaceDetectionSupported {
            // Direct field read through JNI, with the same lazy lookup pattern as the other
            // boolean capability fields.
            get {
                if (faceDetectionSupported_jfieldId == IntPtr.Zero)
                    faceDetectionSupported_jfieldId = JNIEnv.GetFieldID (class_ref, "faceDetectionSupported", "Z");
                // Reads the boolean stored in this particular Java object at call time.
                return JNIEnv.GetBooleanField (Handle, faceDetectionSupported_jfieldId);
            }

            // Assignment goes straight into the Java object; it does not call any Java method that
            // might react to the change.
            set {
                if (faceDetectionSupported_jfieldId == IntPtr.Zero)
                    faceDetectionSupported_jfieldId = JNIEnv.GetFieldID (class_ref, "faceDetectionSupported", "Z");
                // Uses the cached ID, which the getter may already have filled.
                JNIEnv.SetField (Handle, faceDetectionSupported_jfieldId, value);
            }
        }

        /// <summary>
        /// Field ID for the flashSupported field. This field is separate from the public
        /// IsFlashSupported property, which calls a Java method instead of reading the field.
        /// </summary>
        static IntPtr flashSupported_jfieldId;

        /// <summary>
        /// <para>If the flash is supported</para>
        /// </summary>
        /// <remarks>
        /// <para>If the flash is supported</para>
        /// </remarks>
        /// <since version="3.18.0"/>
        [global::Android.Runtime.Register ("flashSupported")]
        protected bool FlashSupported {
            // Reads the field flashSupported directly, while IsFlashSupported below goes through
            // the Java method isFlashSupported; the two are separate JNI paths and the shown code
            // does not link them.
            get {
                if (flashSupported_jfieldId == IntPtr.Zero)
                    flashSupported_jfieldId = JNIEnv.GetFieldID (class_ref, "flashSupported", "Z");
                // Returns the field as it stands on this instance, with no method call involved.
                return JNIEnv.GetBooleanField (Handle, flashSupported_jfieldId);
            }

            // Subclass-only setter that writes into the Java field without invoking any Java code.
            set {
                if (flashSupported_jfieldId == IntPtr.Zero)
                    flashSupported_jfieldId = JNIEnv.GetFieldID (class_ref, "flashSupported", "Z");
                // Updates only this object's copy of the field.
                JNIEnv.SetField (Handle, flashSupported_jfieldId, value);
            }
        }

        /// <summary>
        /// Field ID for fpsRanges, whose signature is a Java array of the nested FpsRange class;
        /// the "[" marks an array and "$" separates the nested class name from CameraFeatures in
        /// JNI naming.
        /// </summary>
        static IntPtr fpsRanges_jfieldId;

        /// <summary>
        /// <para>A list of all supported fps ranges</para>
        /// </summary>
        /// <remarks>
        /// <para>A list of all supported fps ranges</para>
        /// </remarks>
        /// <since version="3.18.0"/>
        [global::Android.Runtime.Register ("fpsRanges")]
        protected IList<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FpsRange> FpsRanges {
            get {
                // The signature string must match the Java field's declared type exactly,
                // including the nested class spelling, or the lookup fails.
                if (fpsRanges_jfieldId == IntPtr.Zero)
                    fpsRanges_jfieldId = JNIEnv.GetFieldID (class_ref, "fpsRanges", "[Lat/zalnelix/pelmerel/camera/CameraFeatures$FpsRange;");
                // GetObjectField returns a local reference; TransferLocalRef hands it to
                // JavaArray, which takes over releasing it, so this getter does not delete it
                // itself. The result is exposed as an IList of FpsRange.
                return global::Android.Runtime.JavaArray<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FpsRange>.FromJniHandle (JNIEnv.GetObjectField (Handle, fpsRanges_jfieldId), JniHandleOwnership.TransferLocalRef);
            }

            // Setter replaces the whole Java array stored in the field rather than editing
            // elements in place.
            set {
                if (fpsRanges_jfieldId == IntPtr.Zero)
                    fpsRanges_jfieldId = JNIEnv.GetFieldID (class_ref, "fpsRanges", "[Lat/zalnelix/pelmerel/camera/CameraFeatures$FpsRange;");
                // Builds a Java array from the managed list and returns a new local reference that
                // this setter owns and must release.
                IntPtr native_value = global::Android.Runtime.JavaArray<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FpsRange>.ToLocalJniHandle (value);
                try {
                    // After SetField the Java field holds its own reference to the array, so the
                    // array stays reachable after the local reference is deleted.
                    JNIEnv.SetField (Handle, fpsRanges_jfieldId, native_value);
                } finally {
                    // Deleting in finally releases the local reference even when SetField throws,
                    // so repeated assignments within one native frame do not pile up entries in
                    // the local reference table.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Field ID for outputFormats, declared on the Java side as a raw java.util.List, so the
        /// element type is not part of the signature.
        /// </summary>
        static IntPtr outputFormats_jfieldId;

        /// <summary>
        /// <para>A list of supported output imageFormats</para>
        /// </summary>
        /// <remarks>
        /// <para>A list of supported output imageFormats</para>
        /// </remarks>
        /// <since version="3.18.0"/>
        [global::Android.Runtime.Register ("outputFormats")]
        protected IList OutputFormats {
            get {
                if (outputFormats_jfieldId == IntPtr.Zero)
                    outputFormats_jfieldId = JNIEnv.GetFieldID (class_ref, "outputFormats", "Ljava/util/List;");
                // JavaList.FromJniHandle wraps the Java list as a non-generic IList, so element
                // types are not checked at this boundary; the local reference passes to the
                // wrapper through TransferLocalRef.
                return global::Android.Runtime.JavaList.FromJniHandle (JNIEnv.GetObjectField (Handle, outputFormats_jfieldId), JniHandleOwnership.TransferLocalRef);
            }

            set {
                if (outputFormats_jfieldId == IntPtr.Zero)
                    outputFormats_jfieldId = JNIEnv.GetFieldID (class_ref, "outputFormats", "Ljava/util/List;");
                // Converts the managed list into a Java list and returns a local reference owned
                // by this setter.
                IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
                try {
                    // The Java field now refers to the list independently of the local reference
                    // used to pass it.
                    JNIEnv.SetField (Handle, outputFormats_jfieldId, native_value);
                } finally {
                    // Released in finally so a failed SetField does not leak the local reference.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Field ID for videoStabilizationSupported, looked up lazily and shared by both accessors.
        /// </summary>
        static IntPtr videoStabilizationSupported_jfieldId;

        /// <summary>
        /// <para>If the device has video stabilization supported</para>
        /// </summary>
        /// <remarks>
        /// <para>If the device has video stabilization supported</para>
        /// </remarks>
        /// <since version="3.18.0"/>
        [global::Android.Runtime.Register ("videoStabilizationSupported")]
        protected bool VideoStabilizationSupported {
            // Reads the raw boolean field; the public IsVideoStabilizationSupported property calls
            // the Java method isVideoStabilizationSupported instead.
            get {
                if (videoStabilizationSupported_jfieldId == IntPtr.Zero)
                    videoStabilizationSupported_jfieldId = JNIEnv.GetFieldID (class_ref, "videoStabilizationSupported", "Z");
                // Value reflects the Java object at the time of the call.
                return JNIEnv.GetBooleanField (Handle, videoStabilizationSupported_jfieldId);
            }

            // Writes the Java field directly; only subclasses can reach this setter.
            set {
                if (videoStabilizationSupported_jfieldId == IntPtr.Zero)
                    videoStabilizationSupported_jfieldId = JNIEnv.GetFieldID (class_ref, "videoStabilizationSupported", "Z");
                // The boolean overload matches the "Z" field signature.
                JNIEnv.SetField (Handle, videoStabilizationSupported_jfieldId, value);
            }
        }

        /// <summary>
        /// Field ID for zoomSupported, filled the first time either accessor runs.
        /// </summary>
        static IntPtr zoomSupported_jfieldId;

        /// <summary>
        /// <para>If the device has zoom supported</para>
        /// </summary>
        /// <remarks>
        /// <para>If the device has zoom supported</para>
        /// </remarks>
        /// <since version="3.18.0"/>
        [global::Android.Runtime.Register ("zoomSupported")]
        protected bool ZoomSupported {
            // Direct field read using the same lazy ID pattern as the other capability flags in
            // this class.
            get {
                if (zoomSupported_jfieldId == IntPtr.Zero)
                    zoomSupported_jfieldId = JNIEnv.GetFieldID (class_ref, "zoomSupported", "Z");
                // Returns false for a Java object whose field was never assigned, as for any unset
                // Java boolean.
                return JNIEnv.GetBooleanField (Handle, zoomSupported_jfieldId);
            }

            // Assigns the Java field without any Java-side validation.
            set {
                if (zoomSupported_jfieldId == IntPtr.Zero)
                    zoomSupported_jfieldId = JNIEnv.GetFieldID (class_ref, "zoomSupported", "Z");
                // Affects only the Java object behind this wrapper's Handle.
                JNIEnv.SetField (Handle, zoomSupported_jfieldId, value);
            }
        }
        /// <summary>
        /// Cached reference to the Java class; FindClass fills it through the ref parameter on
        /// first use and returns the stored value afterwards.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Every field ID, method ID and static call in the outer class goes through this property,
        /// so the Java class is resolved before any ID is requested from it.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("at/zalnelix/pelmerel/camera/CameraFeatures", ref java_class_handle);
            }
        }

        /// <summary>
        /// Java class that the non-virtual branch of each overridable getter calls into, so that
        /// the Java implementation in CameraFeatures itself runs and not a subclass's version.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// Compared with GetType() in each overridable getter; equality means no managed subclass
        /// sits between this binding type and the Java object, so a plain virtual call is enough.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (CameraFeatures); }
        }

        /// <summary>
        /// Wraps an existing Java object; transfer tells the base class whether to take over the
        /// reference, for example TransferLocalRef for a value just returned by JNI or
        /// DoNotTransfer for a reference someone else will release.
        /// </summary>
        protected CameraFeatures (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Cached method ID of the no-argument Java constructor, named "&lt;init&gt;" with
        /// signature "()V".
        /// </summary>
        static IntPtr id_ctor;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures']/constructor[@name='CameraFeatures' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public CameraFeatures () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero Handle here means a Java peer is already attached to this object, so no
            // second Java instance is created.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // A managed subclass takes this path: StartCreateInstance uses the subclass type,
                // so the Java object created belongs to that subclass's Java counterpart, through
                // which Java calls to overridden members reach managed code.
                if (GetType () != typeof (CameraFeatures)) {
                    // TransferLocalRef makes this wrapper the owner of the new instance's local
                    // reference.
                    SetHandle (
                        global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                    // FinishCreateInstance runs the Java constructor after the handle is set, so
                    // callbacks made during Java construction can already find this managed
                    // object.
                    global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
                    return;
                }

                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
                SetHandle (
                    global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
                    JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
            } finally {
            }
        }

        #pragma warning disable 0169

        /// <summary>
        /// Cached delegate for the Java-to-managed path of getExposureStep; keeping it in a static
        /// field holds the delegate reachable while native code can still call it.
        /// </summary>
        static Delegate cb_getExposureStep;
		/// <summary>
		/// Named as the third argument of the Register attribute on ExposureStep; the runtime calls
		/// it when registering native methods for a managed subclass, and the delegate is created
		/// once through JNINativeWrapper and reused.
		/// </summary>
		static Delegate GetGetExposureStepHandler ()
		{
			if (cb_getExposureStep == null)
				cb_getExposureStep = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetExposureStep);
			return cb_getExposureStep;
		}

		/// <summary>
		/// Runs when Java invokes getExposureStep on an instance whose Java class stands for a
		/// managed subclass: it finds the managed peer of native__this and returns its
		/// ExposureStep, so a managed override answers Java callers.
		/// </summary>
		static float n_GetExposureStep (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because native__this belongs to the current JNI call frame; the
			// wrapper must not delete that reference.
			global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ExposureStep;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID used only by the virtual branch below; the non-virtual branch looks its ID up
		/// separately from ThresholdClass.
		/// </summary>
		static IntPtr id_getExposureStep;
		/// <summary>
		/// Returns the Java float from getExposureStep ("()F"); the property is virtual so a
		/// subclass can supply its own value to both managed and Java callers.
		/// </summary>
		public virtual unsafe float ExposureStep {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures']/method[@name='getExposureStep' and count(parameter)=0]"
			[Register ("getExposureStep", "()F", "GetGetExposureStepHandler")]
			get {
				// Resolved against class_ref on first call and reused afterwards.
				if (id_getExposureStep == IntPtr.Zero)
					id_getExposureStep = JNIEnv.GetMethodID (class_ref, "getExposureStep", "()F");
				// Worked case: a class Cam derived from CameraFeatures overrides ExposureStep and
				// calls base.ExposureStep. GetType() is Cam, not ThresholdType, so the else branch
				// calls Java getExposureStep non-virtually on ThresholdClass. A virtual call would
				// dispatch to Cam's Java counterpart, back into n_GetExposureStep and
				// Cam.ExposureStep, looping without end.
				if (GetType () == ThresholdType)
					return JNIEnv.CallFloatMethod  (Handle, id_getExposureStep);
				else
					return JNIEnv.CallNonvirtualFloatMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getExposureStep", "()F"));
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached callback delegate for getFocusModes, created on first request and held for the
		/// life of the process.
		/// </summary>
		static Delegate cb_getFocusModes;
		/// <summary>
		/// Referenced by name from the Register attribute on FocusModes; it returns the same
		/// delegate on every call after the first.
		/// </summary>
		static Delegate GetGetFocusModesHandler ()
		{
			if (cb_getFocusModes == null)
				cb_getFocusModes = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFocusModes);
			return cb_getFocusModes;
		}

		/// <summary>
		/// Java-to-managed path for getFocusModes: takes the managed override's list and returns it
		/// to Java as a java.util.List.
		/// </summary>
		static IntPtr n_GetFocusModes (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle builds a Java list from the managed list and returns a local
			// reference; JNI releases local references created in a native method when that method
			// returns to Java.
			return JavaList<AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FocusMode>.ToLocalJniHandle (__this.FocusModes);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the virtual branch of FocusModes; "()Ljava/util/List;" describes a
		/// no-argument method returning a raw List.
		/// </summary>
		static IntPtr id_getFocusModes;
		/// <summary>
		/// <para>Gets all supported focus modes</para>
		/// </summary>
		/// <returns>
		/// <para>All supported focus modes the device has</para>
		/// </returns>
		/// <since version="3.18.0"/>
		public virtual unsafe global::System.Collections.Generic.IList<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FocusMode> FocusModes {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures']/method[@name='getFocusModes' and count(parameter)=0]"
			[Register ("getFocusModes", "()Ljava/util/List;", "GetGetFocusModesHandler")]
			get {
				// Lazy lookup against class_ref, stored for later calls.
				if (id_getFocusModes == IntPtr.Zero)
					id_getFocusModes = JNIEnv.GetMethodID (class_ref, "getFocusModes", "()Ljava/util/List;");
				// Both branches wrap the returned list in JavaList<FocusMode> with
				// TransferLocalRef, giving a typed IList over the Java list; the branch choice
				// only decides which Java implementation produces it.
				if (GetType () == ThresholdType)
					return JavaList<AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FocusMode>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getFocusModes), JniHandleOwnership.TransferLocalRef);
				else
					return JavaList<AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FocusMode>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFocusModes", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Callback delegate for isFlashSupported, created lazily and kept in a static field.
		/// </summary>
		static Delegate cb_isFlashSupported;
		/// <summary>
		/// Handler named in the Register attribute on IsFlashSupported.
		/// </summary>
		static Delegate GetIsFlashSupportedHandler ()
		{
			if (cb_isFlashSupported == null)
				cb_isFlashSupported = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsFlashSupported);
			return cb_isFlashSupported;
		}

		/// <summary>
		/// Answers Java calls to isFlashSupported on a managed subclass instance by reading the
		/// managed IsFlashSupported property of its peer.
		/// </summary>
		static bool n_IsFlashSupported (IntPtr jnienv, IntPtr native__this)
		{
			// The peer lookup does not take ownership of native__this.
			global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsFlashSupported;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the virtual branch; "()Z" means a no-argument method returning a boolean.
		/// </summary>
		static IntPtr id_isFlashSupported;
		/// <summary>
		/// <para>Checks if the flash is supported</para>
		/// </summary>
		/// <returns>
		/// <para>If the flash is supported</para>
		/// </returns>
		/// <since version="3.18.0"/>
		public virtual unsafe bool IsFlashSupported {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures']/method[@name='isFlashSupported' and count(parameter)=0]"
			[Register ("isFlashSupported", "()Z", "GetIsFlashSupportedHandler")]
			get {
				// Looked up once and reused.
				if (id_isFlashSupported == IntPtr.Zero)
					id_isFlashSupported = JNIEnv.GetMethodID (class_ref, "isFlashSupported", "()Z");
				// Same dispatch rule as ExposureStep: virtual call for the binding type itself,
				// non-virtual call into ThresholdClass when a managed subclass overrides the
				// property.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isFlashSupported);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isFlashSupported", "()Z"));
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Callback delegate for isVideoStabilizationSupported.
		/// </summary>
		static Delegate cb_isVideoStabilizationSupported;
		/// <summary>
		/// Creates the delegate on first request; later registrations receive the cached instance.
		/// </summary>
		static Delegate GetIsVideoStabilizationSupportedHandler ()
		{
			if (cb_isVideoStabilizationSupported == null)
				cb_isVideoStabilizationSupported = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsVideoStabilizationSupported);
			return cb_isVideoStabilizationSupported;
		}

		/// <summary>
		/// Runs the managed IsVideoStabilizationSupported of the peer when Java calls the method on
		/// a managed subclass instance.
		/// </summary>
		static bool n_IsVideoStabilizationSupported (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsVideoStabilizationSupported;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID of isVideoStabilizationSupported ("()Z").
		/// </summary>
		static IntPtr id_isVideoStabilizationSupported;
		/// <summary>
		/// <para>Checks if the device has video stabilization supported</para>
		/// </summary>
		/// <returns>
		/// <para>If the device has video stabilization supported</para>
		/// </returns>
		/// <since version="3.18.0"/>
		public virtual unsafe bool IsVideoStabilizationSupported {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures']/method[@name='isVideoStabilizationSupported' and count(parameter)=0]"
			[Register ("isVideoStabilizationSupported", "()Z", "GetIsVideoStabilizationSupportedHandler")]
			get {
				// Lazy lookup against class_ref.
				if (id_isVideoStabilizationSupported == IntPtr.Zero)
					id_isVideoStabilizationSupported = JNIEnv.GetMethodID (class_ref, "isVideoStabilizationSupported", "()Z");
				// The non-virtual branch keeps a managed override from recursing into itself
				// through Java when it calls the base property.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isVideoStabilizationSupported);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isVideoStabilizationSupported", "()Z"));
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Callback delegate for getMaxAutoExposureRegions, returning a Java int.
		/// </summary>
		static Delegate cb_getMaxAutoExposureRegions;
		/// <summary>
		/// Handler referenced from the Register attribute on MaxAutoExposureRegions.
		/// </summary>
		static Delegate GetGetMaxAutoExposureRegionsHandler ()
		{
			if (cb_getMaxAutoExposureRegions == null)
				cb_getMaxAutoExposureRegions = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMaxAutoExposureRegions);
			return cb_getMaxAutoExposureRegions;
		}

		/// <summary>
		/// Returns the managed peer's MaxAutoExposureRegions to the Java caller.
		/// </summary>
		static int n_GetMaxAutoExposureRegions (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MaxAutoExposureRegions;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID with signature "()I", a no-argument method returning int.
		/// </summary>
		static IntPtr id_getMaxAutoExposureRegions;
		public virtual unsafe int MaxAutoExposureRegions {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures']/method[@name='getMaxAutoExposureRegions' and count(parameter)=0]"
			[Register ("getMaxAutoExposureRegions", "()I", "GetGetMaxAutoExposureRegionsHandler")]
			get {
				// Filled on first access.
				if (id_getMaxAutoExposureRegions == IntPtr.Zero)
					id_getMaxAutoExposureRegions = JNIEnv.GetMethodID (class_ref, "getMaxAutoExposureRegions", "()I");
				// CallIntMethod for the binding type, CallNonvirtualIntMethod on ThresholdClass
				// for managed subclasses.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getMaxAutoExposureRegions);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMaxAutoExposureRegions", "()I"));
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Callback delegate for getMaxExposure.
		/// </summary>
		static Delegate cb_getMaxExposure;
		/// <summary>
		/// Creates and caches the delegate used when Java calls getMaxExposure on a managed
		/// subclass.
		/// </summary>
		static Delegate GetGetMaxExposureHandler ()
		{
			if (cb_getMaxExposure == null)
				cb_getMaxExposure = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMaxExposure);
			return cb_getMaxExposure;
		}

		/// <summary>
		/// Forwards a Java call of getMaxExposure to the managed MaxExposure of the peer.
		/// </summary>
		static int n_GetMaxExposure (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MaxExposure;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of getMaxExposure ("()I").
		/// </summary>
		static IntPtr id_getMaxExposure;
		public virtual unsafe int MaxExposure {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures']/method[@name='getMaxExposure' and count(parameter)=0]"
			[Register ("getMaxExposure", "()I", "GetGetMaxExposureHandler")]
			get {
				// Lazy lookup; reused on every later virtual call.
				if (id_getMaxExposure == IntPtr.Zero)
					id_getMaxExposure = JNIEnv.GetMethodID (class_ref, "getMaxExposure", "()I");
				// The non-virtual branch repeats GetMethodID on each call instead of using the
				// cached ID.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getMaxExposure);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMaxExposure", "()I"));
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Callback delegate for getMaxFocusRegions.
		/// </summary>
		static Delegate cb_getMaxFocusRegions;
		/// <summary>
		/// Handler named in the Register attribute on MaxFocusRegions.
		/// </summary>
		static Delegate GetGetMaxFocusRegionsHandler ()
		{
			if (cb_getMaxFocusRegions == null)
				cb_getMaxFocusRegions = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMaxFocusRegions);
			return cb_getMaxFocusRegions;
		}

		/// <summary>
		/// Answers Java with the managed MaxFocusRegions value of the peer.
		/// </summary>
		static int n_GetMaxFocusRegions (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MaxFocusRegions;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of getMaxFocusRegions, returning a Java int.
		/// </summary>
		static IntPtr id_getMaxFocusRegions;
		public virtual unsafe int MaxFocusRegions {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures']/method[@name='getMaxFocusRegions' and count(parameter)=0]"
			[Register ("getMaxFocusRegions", "()I", "GetGetMaxFocusRegionsHandler")]
			get {
				// Resolved against the outer class_ref on first use.
				if (id_getMaxFocusRegions == IntPtr.Zero)
					id_getMaxFocusRegions = JNIEnv.GetMethodID (class_ref, "getMaxFocusRegions", "()I");
				// Usual split between virtual and non-virtual dispatch by comparing GetType() with
				// ThresholdType.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getMaxFocusRegions);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMaxFocusRegions", "()I"));
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Callback delegate for getMaxFpsRange, which returns an object reference rather than a
		/// primitive.
		/// </summary>
		static Delegate cb_getMaxFpsRange;
		/// <summary>
		/// Handler named in the Register attribute on MaxFpsRange.
		/// </summary>
		static Delegate GetGetMaxFpsRangeHandler ()
		{
			if (cb_getMaxFpsRange == null)
				cb_getMaxFpsRange = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMaxFpsRange);
			return cb_getMaxFpsRange;
		}

		/// <summary>
		/// Returns the managed override's FpsRange to Java as a reference to its Java object.
		/// </summary>
		static IntPtr n_GetMaxFpsRange (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a new local reference to the Java object behind the
			// managed FpsRange; JNI frees it when the native method returns.
			return JNIEnv.ToLocalJniHandle (__this.MaxFpsRange);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID whose return type in the signature is the nested FpsRange class.
		/// </summary>
		static IntPtr id_getMaxFpsRange;
		public virtual unsafe global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FpsRange MaxFpsRange {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures']/method[@name='getMaxFpsRange' and count(parameter)=0]"
			[Register ("getMaxFpsRange", "()Lat/zalnelix/pelmerel/camera/CameraFeatures$FpsRange;", "GetGetMaxFpsRangeHandler")]
			get {
				// Lazy lookup with the full nested class signature.
				if (id_getMaxFpsRange == IntPtr.Zero)
					id_getMaxFpsRange = JNIEnv.GetMethodID (class_ref, "getMaxFpsRange", "()Lat/zalnelix/pelmerel/camera/CameraFeatures$FpsRange;");
				// GetObject wraps the returned reference as a managed FpsRange and takes ownership
				// of the local reference through TransferLocalRef.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FpsRange> (JNIEnv.CallObjectMethod  (Handle, id_getMaxFpsRange), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FpsRange> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMaxFpsRange", "()Lat/zalnelix/pelmerel/camera/CameraFeatures$FpsRange;")), JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Callback delegate for getMinExposure.
		/// </summary>
		static Delegate cb_getMinExposure;
		/// <summary>
		/// Creates the delegate on first request.
		/// </summary>
		static Delegate GetGetMinExposureHandler ()
		{
			if (cb_getMinExposure == null)
				cb_getMinExposure = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMinExposure);
			return cb_getMinExposure;
		}

		/// <summary>
		/// Forwards a Java call of getMinExposure to the managed MinExposure of the peer.
		/// </summary>
		static int n_GetMinExposure (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MinExposure;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of getMinExposure ("()I").
		/// </summary>
		static IntPtr id_getMinExposure;
		public virtual unsafe int MinExposure {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures']/method[@name='getMinExposure' and count(parameter)=0]"
			[Register ("getMinExposure", "()I", "GetGetMinExposureHandler")]
			get {
				// Filled once and reused by the virtual branch.
				if (id_getMinExposure == IntPtr.Zero)
					id_getMinExposure = JNIEnv.GetMethodID (class_ref, "getMinExposure", "()I");
				// Non-virtual branch prevents a managed override from calling itself through Java
				// when it calls the base property.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getMinExposure);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMinExposure", "()I"));
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Callback delegate for getPictureSizes, which returns a list of CameraSize.
		/// </summary>
		static Delegate cb_getPictureSizes;
		/// <summary>
		/// Handler named in the Register attribute on PictureSizes.
		/// </summary>
		static Delegate GetGetPictureSizesHandler ()
		{
			if (cb_getPictureSizes == null)
				cb_getPictureSizes = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPictureSizes);
			return cb_getPictureSizes;
		}

		/// <summary>
		/// Converts the managed override's picture sizes into a Java list for the Java caller.
		/// </summary>
		static IntPtr n_GetPictureSizes (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The returned local reference belongs to the native frame and is freed by JNI on
			// return to Java.
			return JavaList<CameraSize>.ToLocalJniHandle (__this.PictureSizes);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of getPictureSizes, declared in Java to return a raw List.
		/// </summary>
		static IntPtr id_getPictureSizes;
		/// <summary>
		/// <para>All supported picture Sizes</para>
		/// </summary>
		/// <since version="3.18.0"/>
		public virtual unsafe global::System.Collections.Generic.IList<global::AT.Zalnelix.Pelmerel.Camera.CameraSize> PictureSizes {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures']/method[@name='getPictureSizes' and count(parameter)=0]"
			[Register ("getPictureSizes", "()Ljava/util/List;", "GetGetPictureSizesHandler")]
			get {
				// Lazy lookup against class_ref.
				if (id_getPictureSizes == IntPtr.Zero)
					id_getPictureSizes = JNIEnv.GetMethodID (class_ref, "getPictureSizes", "()Ljava/util/List;");
				// Wraps the Java list in JavaList<CameraSize> so callers get a typed IList;
				// TransferLocalRef hands the reference to the wrapper.
				if (GetType () == ThresholdType)
					return JavaList<AT.Zalnelix.Pelmerel.Camera.CameraSize>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getPictureSizes), JniHandleOwnership.TransferLocalRef);
				else
					return JavaList<AT.Zalnelix.Pelmerel.Camera.CameraSize>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPictureSizes", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Callback delegate for getPreviewSizes.
		/// </summary>
		static Delegate cb_getPreviewSizes;
		/// <summary>
		/// Creates and caches the delegate for Java calls of getPreviewSizes on managed subclasses.
		/// </summary>
		static Delegate GetGetPreviewSizesHandler ()
		{
			if (cb_getPreviewSizes == null)
				cb_getPreviewSizes = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPreviewSizes);
			return cb_getPreviewSizes;
		}

		/// <summary>
		/// Returns the managed PreviewSizes of the peer as a Java list.
		/// </summary>
		static IntPtr n_GetPreviewSizes (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<CameraSize>.ToLocalJniHandle (__this.PreviewSizes);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of getPreviewSizes ("()Ljava/util/List;").
		/// </summary>
		static IntPtr id_getPreviewSizes;
		/// <summary>
		/// <para>All supported preview Sizes</para>
		/// </summary>
		/// <since version="3.18.0"/>
		public virtual unsafe global::System.Collections.Generic.IList<global::AT.Zalnelix.Pelmerel.Camera.CameraSize> PreviewSizes {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures']/method[@name='getPreviewSizes' and count(parameter)=0]"
			[Register ("getPreviewSizes", "()Ljava/util/List;", "GetGetPreviewSizesHandler")]
			get {
				// Resolved on first use.
				if (id_getPreviewSizes == IntPtr.Zero)
					id_getPreviewSizes = JNIEnv.GetMethodID (class_ref, "getPreviewSizes", "()Ljava/util/List;");
				// Same list wrapping as PictureSizes, with the usual branch for managed
				// subclasses.
				if (GetType () == ThresholdType)
					return JavaList<AT.Zalnelix.Pelmerel.Camera.CameraSize>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getPreviewSizes), JniHandleOwnership.TransferLocalRef);
				else
					return JavaList<AT.Zalnelix.Pelmerel.Camera.CameraSize>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPreviewSizes", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Callback delegate for getSceneModes.
		/// </summary>
		static Delegate cb_getSceneModes;
		/// <summary>
		/// Handler named in the Register attribute on SceneModes.
		/// </summary>
		static Delegate GetGetSceneModesHandler ()
		{
			if (cb_getSceneModes == null)
				cb_getSceneModes = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSceneModes);
			return cb_getSceneModes;
		}

		/// <summary>
		/// Builds a Java list from the managed SceneModes of the peer.
		/// </summary>
		static IntPtr n_GetSceneModes (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JavaList<SceneMode>.ToLocalJniHandle yields a local reference that JNI releases when
			// control returns to Java.
			return JavaList<AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode>.ToLocalJniHandle (__this.SceneModes);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of getSceneModes.
		/// </summary>
		static IntPtr id_getSceneModes;
		/// <summary>
		/// <para>Gets all supported Scene Modes</para>
		/// </summary>
		/// <returns>
		/// <para>All supported Scene Modes</para>
		/// </returns>
		/// <since version="3.18.0"/>
		public virtual unsafe global::System.Collections.Generic.IList<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode> SceneModes {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures']/method[@name='getSceneModes' and count(parameter)=0]"
			[Register ("getSceneModes", "()Ljava/util/List;", "GetGetSceneModesHandler")]
			get {
				// Lazy lookup against class_ref.
				if (id_getSceneModes == IntPtr.Zero)
					id_getSceneModes = JNIEnv.GetMethodID (class_ref, "getSceneModes", "()Ljava/util/List;");
				// Wraps the result as a typed IList of SceneMode, choosing virtual or non-virtual
				// dispatch by runtime type.
				if (GetType () == ThresholdType)
					return JavaList<AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getSceneModes), JniHandleOwnership.TransferLocalRef);
				else
					return JavaList<AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSceneModes", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Callback delegate for getSensorOrientation.
		/// </summary>
		static Delegate cb_getSensorOrientation;
		/// <summary>
		/// Creates the delegate once and returns it on later requests.
		/// </summary>
		static Delegate GetGetSensorOrientationHandler ()
		{
			if (cb_getSensorOrientation == null)
				cb_getSensorOrientation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSensorOrientation);
			return cb_getSensorOrientation;
		}

		/// <summary>
		/// Forwards a Java call of getSensorOrientation to the managed SensorOrientation of the
		/// peer.
		/// </summary>
		static int n_GetSensorOrientation (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SensorOrientation;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of getSensorOrientation ("()I").
		/// </summary>
		static IntPtr id_getSensorOrientation;
		/// <summary>
		/// <para>Returns the current sensor orientation</para>
		/// </summary>
		/// <returns>
		/// <para>the current sensor orientation</para>
		/// </returns>
		/// <since version="3.18.0"/>
		public virtual unsafe int SensorOrientation {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures']/method[@name='getSensorOrientation' and count(parameter)=0]"
			[Register ("getSensorOrientation", "()I", "GetGetSensorOrientationHandler")]
			get {
				// Filled on first call.
				if (id_getSensorOrientation == IntPtr.Zero)
					id_getSensorOrientation = JNIEnv.GetMethodID (class_ref, "getSensorOrientation", "()I");
				// Returns the int from Java; the virtual branch runs for the binding type and the
				// non-virtual branch for managed subclasses.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getSensorOrientation);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSensorOrientation", "()I"));
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Callback delegate for getVideoSizes.
		/// </summary>
		static Delegate cb_getVideoSizes;
		/// <summary>
		/// Handler named in the Register attribute on VideoSizes.
		/// </summary>
		static Delegate GetGetVideoSizesHandler ()
		{
			if (cb_getVideoSizes == null)
				cb_getVideoSizes = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVideoSizes);
			return cb_getVideoSizes;
		}

		/// <summary>
		/// Converts the managed VideoSizes of the peer into a Java list.
		/// </summary>
		static IntPtr n_GetVideoSizes (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<CameraSize>.ToLocalJniHandle (__this.VideoSizes);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of getVideoSizes.
		/// </summary>
		static IntPtr id_getVideoSizes;
		/// <summary>
		/// <para>All supported video Sizes</para>
		/// </summary>
		/// <since version="3.18.0"/>
		public virtual unsafe global::System.Collections.Generic.IList<global::AT.Zalnelix.Pelmerel.Camera.CameraSize> VideoSizes {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures']/method[@name='getVideoSizes' and count(parameter)=0]"
			[Register ("getVideoSizes", "()Ljava/util/List;", "GetGetVideoSizesHandler")]
			get {
				// Lazy lookup against class_ref.
				if (id_getVideoSizes == IntPtr.Zero)
					id_getVideoSizes = JNIEnv.GetMethodID (class_ref, "getVideoSizes", "()Ljava/util/List;");
				// Same wrapping as PictureSizes and PreviewSizes: a JavaList<CameraSize> that owns
				// the returned local reference.
				if (GetType () == ThresholdType)
					return JavaList<AT.Zalnelix.Pelmerel.Camera.CameraSize>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getVideoSizes), JniHandleOwnership.TransferLocalRef);
				else
					return JavaList<AT.Zalnelix.Pelmerel.Camera.CameraSize>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVideoSizes", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Static method ID of allCamerasHaveApi2Support; looked up with GetStaticMethodID because
		/// the Java method has no instance.
		/// </summary>
		static IntPtr id_allCamerasHaveApi2Support_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures']/method[@name='allCamerasHaveApi2Support' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("allCamerasHaveApi2Support", "(Landroid/content/Context;)Z", "")]
		public static unsafe bool AllCamerasHaveApi2Support (global::Android.Content.Context context)
		{
			// Filled on first call and reused afterwards.
			if (id_allCamerasHaveApi2Support_Landroid_content_Context_ == IntPtr.Zero)
				id_allCamerasHaveApi2Support_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "allCamerasHaveApi2Support", "(Landroid/content/Context;)Z");
			// One-element argument block allocated on the stack; it lives only for this call,
			// which is all JNI needs.
			JValue* __args = stackalloc JValue [1];
			// JValue built from the Context passes that object's Java handle as the single
			// argument.
			__args [0] = new JValue (context);
			// Static call on class_ref, so there is no runtime type to check and no managed
			// override involved.
			var __rm = JNIEnv.CallStaticBooleanMethod  (class_ref, id_allCamerasHaveApi2Support_Landroid_content_Context_, __args);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Callback delegate for getFpsRanges, which returns a Java array rather than a list.
		/// </summary>
		static Delegate cb_getFpsRanges;
		/// <summary>
		/// Handler named in the Register attribute on GetFpsRanges.
		/// </summary>
		static Delegate GetGetFpsRangesHandler ()
		{
			if (cb_getFpsRanges == null)
				cb_getFpsRanges = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFpsRanges);
			return cb_getFpsRanges;
		}

		/// <summary>
		/// Returns the managed override's FpsRange array to Java.
		/// </summary>
		static IntPtr n_GetFpsRanges (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewArray builds a Java array holding the Java objects behind the managed FpsRange
			// elements and returns its local reference to the caller.
			return JNIEnv.NewArray (__this.GetFpsRanges ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of getFpsRanges, whose signature returns an array of the nested FpsRange
		/// class.
		/// </summary>
		static IntPtr id_getFpsRanges;
		/// <summary>
		/// <para>Gets all supported Fps ranges</para>
		/// </summary>
		/// <returns>
		/// <para>All supported Fps ranges</para>
		/// </returns>
		/// <since version="3.18.0"/>
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures']/method[@name='getFpsRanges' and count(parameter)=0]"
		[Register ("getFpsRanges", "()[Lat/zalnelix/pelmerel/camera/CameraFeatures$FpsRange;", "GetGetFpsRangesHandler")]
		public virtual unsafe global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FpsRange[] GetFpsRanges ()
		{
			// Lazy lookup with the array signature.
			if (id_getFpsRanges == IntPtr.Zero)
				id_getFpsRanges = JNIEnv.GetMethodID (class_ref, "getFpsRanges", "()[Lat/zalnelix/pelmerel/camera/CameraFeatures$FpsRange;");
			// GetArray converts the returned Java array into a managed FpsRange[] and takes
			// ownership of the local reference; the cast is needed because GetArray returns a
			// general Array.
			if (GetType () == ThresholdType)
				return (global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FpsRange[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getFpsRanges), JniHandleOwnership.TransferLocalRef, typeof (global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FpsRange));
			else
				return (global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FpsRange[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFpsRanges", "()[Lat/zalnelix/pelmerel/camera/CameraFeatures$FpsRange;")), JniHandleOwnership.TransferLocalRef, typeof (global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FpsRange));
		}

#pragma warning disable 0169
		/// <summary>
		/// Callback delegate for getLensFacing.
		/// </summary>
		static Delegate cb_getLensFacing;
		/// <summary>
		/// Creates and caches the delegate used when Java calls getLensFacing on a managed
		/// subclass.
		/// </summary>
		static Delegate GetGetLensFacingHandler ()
		{
			if (cb_getLensFacing == null)
				cb_getLensFacing = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLensFacing);
			return cb_getLensFacing;
		}

		/// <summary>
		/// Returns the managed GetLensFacing result to Java as a reference to its Java enum
		/// constant.
		/// </summary>
		static IntPtr n_GetLensFacing (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle yields a new local reference to the constant's Java object.
			return JNIEnv.ToLocalJniHandle (__this.GetLensFacing ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of getLensFacing, returning the nested LensFacing enum.
		/// </summary>
		static IntPtr id_getLensFacing;
		/// <summary>
		/// <para>Gets the current lens facing</para>
		/// </summary>
		/// <returns>
		/// <para>the current lens facing</para>
		/// </returns>
		/// <since version="3.18.0"/>
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures']/method[@name='getLensFacing' and count(parameter)=0]"
		[Register ("getLensFacing", "()Lat/zalnelix/pelmerel/camera/CameraFeatures$LensFacing;", "GetGetLensFacingHandler")]
		public virtual unsafe global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.LensFacing GetLensFacing ()
		{
			// Filled on first use.
			if (id_getLensFacing == IntPtr.Zero)
				id_getLensFacing = JNIEnv.GetMethodID (class_ref, "getLensFacing", "()Lat/zalnelix/pelmerel/camera/CameraFeatures$LensFacing;");
			// GetObject wraps the returned constant as a managed LensFacing; the branch rule is
			// the same as for the other overridable members.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.LensFacing> (JNIEnv.CallObjectMethod  (Handle, id_getLensFacing), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.LensFacing> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLensFacing", "()Lat/zalnelix/pelmerel/camera/CameraFeatures$LensFacing;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Static method ID of hasCameraApi2Support, taking a Context and a LensFacing.
		/// </summary>
		static IntPtr id_hasCameraApi2Support_Landroid_content_Context_Lat_zalnelix_pelmerel_camera_CameraFeatures_LensFacing_;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures']/method[@name='hasCameraApi2Support' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='at.zalnelix.pelmerel.camera.CameraFeatures.LensFacing']]"
		[Register ("hasCameraApi2Support", "(Landroid/content/Context;Lat/zalnelix/pelmerel/camera/CameraFeatures$LensFacing;)Z", "")]
		public static unsafe bool HasCameraApi2Support (global::Android.Content.Context context, global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.LensFacing lensFacing)
		{
			// Resolved once with the two-argument signature.
			if (id_hasCameraApi2Support_Landroid_content_Context_Lat_zalnelix_pelmerel_camera_CameraFeatures_LensFacing_ == IntPtr.Zero)
				id_hasCameraApi2Support_Landroid_content_Context_Lat_zalnelix_pelmerel_camera_CameraFeatures_LensFacing_ = JNIEnv.GetStaticMethodID (class_ref, "hasCameraApi2Support", "(Landroid/content/Context;Lat/zalnelix/pelmerel/camera/CameraFeatures$LensFacing;)Z");
			// Two-slot argument block on the stack, filled in the order of the Java signature.
			JValue* __args = stackalloc JValue [2];
			// Slot 0 carries the Context handle, matching the first parameter type in the
			// signature.
			__args [0] = new JValue (context);
			// Slot 1 carries the LensFacing constant's handle; swapping the slots would pass
			// objects of the wrong type to Java.
			__args [1] = new JValue (lensFacing);
			// Static call on class_ref with no virtual dispatch.
			var __rm = JNIEnv.CallStaticBooleanMethod  (class_ref, id_hasCameraApi2Support_Landroid_content_Context_Lat_zalnelix_pelmerel_camera_CameraFeatures_LensFacing_, __args);
			return __rm;
		}

		/// <summary>
		/// <para>Describes the current focus mode</para>
		/// </summary>
		/// <remarks>
		/// <para>Describes the current focus mode</para>
		/// </remarks>
		/// <since version="Pelmerel 3.7" />
		// Metadata.xml XPath class reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.FocusMode']"
		[global::Android.Runtime.Register("at/zalnelix/pelmerel/camera/CameraFeatures$FocusMode", DoNotGenerateAcw = true)]
		public sealed class FocusMode : global::Java.Lang.Enum
		{

			/// <summary>
			/// Static field ID of the Java enum constant AUTO; it is resolved against the nested
			/// class_ref of FocusMode, which hides the outer one.
			/// </summary>
			static IntPtr AUTO_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.FocusMode']/field[@name='AUTO']"
			[Register("AUTO")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FocusMode Auto {
				// Each access re-reads the Java static field and wraps it, so nothing is held on
				// the managed side between calls.
				get {
					// "$FocusMode" in the signature names the nested Java enum; the field type has
					// to match for the lookup to succeed.
					if (AUTO_jfieldId == IntPtr.Zero)
						AUTO_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AUTO", "Lat/zalnelix/pelmerel/camera/CameraFeatures$FocusMode;");
					// GetStaticObjectField returns a local reference, which GetObject takes over
					// through TransferLocalRef.
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FocusMode> (JNIEnv.GetStaticObjectField (class_ref, AUTO_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of the CONTINUOUS_PICTURE constant, filled on first access.
			/// </summary>
			static IntPtr CONTINUOUS_PICTURE_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.FocusMode']/field[@name='CONTINUOUS_PICTURE']"
			[Register("CONTINUOUS_PICTURE")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FocusMode ContinuousPicture {
				// Same read-and-wrap sequence as Auto.
				get {
					if (CONTINUOUS_PICTURE_jfieldId == IntPtr.Zero)
						CONTINUOUS_PICTURE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONTINUOUS_PICTURE", "Lat/zalnelix/pelmerel/camera/CameraFeatures$FocusMode;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FocusMode> (JNIEnv.GetStaticObjectField (class_ref, CONTINUOUS_PICTURE_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of CONTINUOUS_VIDEO.
			/// </summary>
			static IntPtr CONTINUOUS_VIDEO_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.FocusMode']/field[@name='CONTINUOUS_VIDEO']"
			[Register("CONTINUOUS_VIDEO")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FocusMode ContinuousVideo {
				// Fetches the constant from Java on every access.
				get {
					if (CONTINUOUS_VIDEO_jfieldId == IntPtr.Zero)
						CONTINUOUS_VIDEO_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONTINUOUS_VIDEO", "Lat/zalnelix/pelmerel/camera/CameraFeatures$FocusMode;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FocusMode> (JNIEnv.GetStaticObjectField (class_ref, CONTINUOUS_VIDEO_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of EDOF.
			/// </summary>
			static IntPtr EDOF_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.FocusMode']/field[@name='EDOF']"
			[Register("EDOF")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FocusMode Edof {
				// Reads the EDOF constant and wraps it as a FocusMode.
				get {
					if (EDOF_jfieldId == IntPtr.Zero)
						EDOF_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EDOF", "Lat/zalnelix/pelmerel/camera/CameraFeatures$FocusMode;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FocusMode> (JNIEnv.GetStaticObjectField (class_ref, EDOF_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of FIXED.
			/// </summary>
			static IntPtr FIXED_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.FocusMode']/field[@name='FIXED']"
			[Register("FIXED")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FocusMode Fixed {
				get {
					if (FIXED_jfieldId == IntPtr.Zero)
						FIXED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FIXED", "Lat/zalnelix/pelmerel/camera/CameraFeatures$FocusMode;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FocusMode> (JNIEnv.GetStaticObjectField (class_ref, FIXED_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of INFINITY.
			/// </summary>
			static IntPtr INFINITY_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.FocusMode']/field[@name='INFINITY']"
			[Register("INFINITY")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FocusMode Infinity {
				get {
					if (INFINITY_jfieldId == IntPtr.Zero)
						INFINITY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INFINITY", "Lat/zalnelix/pelmerel/camera/CameraFeatures$FocusMode;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FocusMode> (JNIEnv.GetStaticObjectField (class_ref, INFINITY_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of MACRO.
			/// </summary>
			static IntPtr MACRO_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.FocusMode']/field[@name='MACRO']"
			[Register("MACRO")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FocusMode Macro {
				get {
					if (MACRO_jfieldId == IntPtr.Zero)
						MACRO_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MACRO", "Lat/zalnelix/pelmerel/camera/CameraFeatures$FocusMode;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FocusMode> (JNIEnv.GetStaticObjectField (class_ref, MACRO_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of OFF.
			/// </summary>
			static IntPtr OFF_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.FocusMode']/field[@name='OFF']"
			[Register("OFF")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FocusMode Off {
				// Same pattern as the other constants: lazy field ID lookup, static field read,
				// wrap with ownership of the local reference.
				get {
					if (OFF_jfieldId == IntPtr.Zero)
						OFF_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "OFF", "Lat/zalnelix/pelmerel/camera/CameraFeatures$FocusMode;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FocusMode> (JNIEnv.GetStaticObjectField (class_ref, OFF_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}
			/// <summary>
			/// Hides the outer java_class_handle with new so FocusMode keeps its own cached class
			/// reference.
			/// </summary>
			internal new static IntPtr java_class_handle;
			/// <summary>
			/// Hides the outer class_ref; every lookup inside FocusMode therefore resolves against
			/// the Java class CameraFeatures$FocusMode rather than CameraFeatures.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("at/zalnelix/pelmerel/camera/CameraFeatures$FocusMode", ref java_class_handle);
				}
			}

			/// <summary>
			/// Supplies FocusMode's Java class to the base Java.Lang.Enum machinery.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Runtime type for comparison; the class is sealed, so its own methods below call Java
			/// virtually without a branch.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (FocusMode); }
			}

			/// <summary>
			/// Internal constructor, used when wrapping a reference to an existing Java constant;
			/// code outside this assembly cannot construct new FocusMode values.
			/// </summary>
			internal FocusMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Static method ID of fromCamera1, which maps a string mode to a FocusMode.
			/// </summary>
			static IntPtr id_fromCamera1_Ljava_lang_String_;
			/// <summary>
			/// <para>Converts the focus mode from <c>android.hardware.Camera.Parameters</c> constants to an <c><see cref="T:AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FocusMode" /></c></para>
			/// </summary>
			/// <returns>
			/// <para>An <c><see cref="T:AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FocusMode" /></c> or <c>null</c> if the given mode is no supported constant</para>
			/// </returns>
			/// <since version="Pelmerel 3.7" />
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.FocusMode']/method[@name='fromCamera1' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("fromCamera1", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/camera/CameraFeatures$FocusMode;", "")]
			public static unsafe global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FocusMode FromCamera1 (string mode)
			{
				// Resolved on first call.
				if (id_fromCamera1_Ljava_lang_String_ == IntPtr.Zero)
					id_fromCamera1_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "fromCamera1", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/camera/CameraFeatures$FocusMode;");
				// NewString creates a Java string holding mode and returns a local reference this
				// method must release.
				IntPtr native_mode = JNIEnv.NewString (mode);
				try {
					// One argument slot, holding the Java string's reference.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_mode);
					// The result is wrapped with TransferLocalRef; the documentation above states
					// that Java returns null for a string that is no supported constant.
					var __rm = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FocusMode> (JNIEnv.CallStaticObjectMethod  (class_ref, id_fromCamera1_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __rm;
				} finally {
					// The temporary Java string is released in finally, whether the Java call
					// succeeds or throws.
					JNIEnv.DeleteLocalRef (native_mode);
				}
			}

			/// <summary>
			/// Static method ID of fromCamera2, taking an int mode.
			/// </summary>
			static IntPtr id_fromCamera2_I;
			/// <summary>
			/// <para>Converts the focus mode from <c>android.hardware.camera2</c> constants to an <c><see cref="T:AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FocusMode" /></c></para>
			/// </summary>
			/// <returns>
			/// <para>An <c><see cref="T:AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FocusMode" /></c> or <c>null</c> if the given mode is no supported constant</para>
			/// </returns>
			/// <since version="Pelmerel 3.7" />
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.FocusMode']/method[@name='fromCamera2' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("fromCamera2", "(I)Lat/zalnelix/pelmerel/camera/CameraFeatures$FocusMode;", "")]
			public static unsafe global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FocusMode FromCamera2 (int mode)
			{
				// Looked up once with signature "(I)" plus the FocusMode return type.
				if (id_fromCamera2_I == IntPtr.Zero)
					id_fromCamera2_I = JNIEnv.GetStaticMethodID (class_ref, "fromCamera2", "(I)Lat/zalnelix/pelmerel/camera/CameraFeatures$FocusMode;");
				// An int argument needs no local reference, so there is nothing to release
				// afterwards.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (mode);
				// Wraps the returned FocusMode, which per the documentation is null for an
				// unsupported constant.
				var __rm = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FocusMode> (JNIEnv.CallStaticObjectMethod  (class_ref, id_fromCamera2_I, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			}

			/// <summary>
			/// Method ID of toCamera1 on the FocusMode enum.
			/// </summary>
			static IntPtr id_toCamera1;
			/// <summary>
			/// <para>Gets the focus mode as <c>android.hardware.Camera.Parameters</c> constant</para>
			/// </summary>
			/// <returns>
			/// <para>The <c>android.hardware.Camera.Parameters</c> constant</para>
			/// </returns>
			/// <since version="Pelmerel 3.7" />
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.FocusMode']/method[@name='toCamera1' and count(parameter)=0]"
			[Register ("toCamera1", "()Ljava/lang/String;", "")]
			public unsafe string ToCamera1 ()
			{
				// Lazy lookup against the nested class_ref.
				if (id_toCamera1 == IntPtr.Zero)
					id_toCamera1 = JNIEnv.GetMethodID (class_ref, "toCamera1", "()Ljava/lang/String;");
				// Direct virtual call, as FocusMode is sealed; GetString converts the returned
				// Java string and takes over its local reference.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_toCamera1), JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Method ID of toCamera2.
			/// </summary>
			static IntPtr id_toCamera2;
			/// <summary>
			/// <para>Gets the focus mode as <c>android.hardware.camera2</c> constant</para>
			/// </summary>
			/// <returns>
			/// <para>The <c>android.hardware.camera2</c> constant</para>
			/// </returns>
			/// <since version="Pelmerel 3.7" />
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.FocusMode']/method[@name='toCamera2' and count(parameter)=0]"
			[Register ("toCamera2", "()I", "")]
			public unsafe int ToCamera2 ()
			{
				// Filled on first use.
				if (id_toCamera2 == IntPtr.Zero)
					id_toCamera2 = JNIEnv.GetMethodID (class_ref, "toCamera2", "()I");
				// Returns the int from Java directly, without threshold branching, because no
				// managed subclass can exist.
				return JNIEnv.CallIntMethod  (Handle, id_toCamera2);
			}

			/// <summary>
			/// Method ID of the Java toString on FocusMode.
			/// </summary>
			static IntPtr id_toString;
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.FocusMode']/method[@name='toString' and count(parameter)=0]"
			[Register ("toString", "()Ljava/lang/String;", "")]
			public sealed override unsafe string ToString ()
			{
				// Looked up once per process.
				if (id_toString == IntPtr.Zero)
					id_toString = JNIEnv.GetMethodID (class_ref, "toString", "()Ljava/lang/String;");
				// The sealed override makes managed ToString return the Java text of the constant.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_toString), JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Static method ID of the enum's valueOf.
			/// </summary>
			static IntPtr id_valueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.FocusMode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/camera/CameraFeatures$FocusMode;", "")]
			public static unsafe global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FocusMode ValueOf (string name)
			{
				// Lazy lookup.
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/camera/CameraFeatures$FocusMode;");
				// Java string for name, owned by this method until the finally block.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_name);
					// Java's valueOf looks up a constant by its declared name.
					var __rm = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FocusMode> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __rm;
				} finally {
					// Releases the temporary Java string even when valueOf throws for an unknown
					// name.
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			/// <summary>
			/// Static method ID of values, which lists every FocusMode constant.
			/// </summary>
			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.FocusMode']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lat/zalnelix/pelmerel/camera/CameraFeatures$FocusMode;", "")]
			public static unsafe global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FocusMode[] Values ()
			{
				// Resolved on first call.
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lat/zalnelix/pelmerel/camera/CameraFeatures$FocusMode;");
				// GetArray turns the returned Java array into a managed FocusMode[] and takes
				// ownership of its local reference.
				return (global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FocusMode[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FocusMode));
			}
		}

		/// <summary>
		/// <para>Describes a supported frame rate (fps) range</para>
		/// </summary>
		/// <remarks>
		/// <para>Describes a supported frame rate (fps) range</para>
		/// </remarks>
		/// <since version="Pelmerel 3.4" />
		// Metadata.xml XPath class reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.FpsRange']"
		[global::Android.Runtime.Register("at/zalnelix/pelmerel/camera/CameraFeatures$FpsRange", DoNotGenerateAcw = true)]
		public class FpsRange : global::Java.Lang.Object
		{
			/// <summary>
			/// Class reference cache for FpsRange, hidden from the outer class's field with new.
			/// </summary>
			internal new static IntPtr java_class_handle;
			/// <summary>
			/// Hides the outer class_ref so FpsRange lookups resolve against
			/// CameraFeatures$FpsRange.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("at/zalnelix/pelmerel/camera/CameraFeatures$FpsRange", ref java_class_handle);
				}
			}

			/// <summary>
			/// Java class used by the non-virtual branch of Lower, Upper and ToCamera2.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// FpsRange is not sealed, so this comparison decides between virtual and non-virtual
			/// calls in its getters.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (FpsRange); }
			}

			/// <summary>
			/// Protected wrapping constructor; as the class is not sealed, subclasses can chain to
			/// it.
			/// </summary>
			protected FpsRange (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Cached ID of the two-int constructor "(II)V".
			/// </summary>
			static IntPtr id_ctor_II;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.FpsRange']/constructor[@name='CameraFeatures.FpsRange' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
			[Register (".ctor", "(II)V", "")]
			public unsafe FpsRange (int p0, int p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A Java peer already attached means there is nothing to create.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// The argument block is filled before branching, so both creation paths pass
					// the same two values.
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (p0);
					// Worked case: new FpsRange(15, 30) puts 15 in slot 0 and 30 in slot 1, and
					// they reach the Java constructor in that order as its first and second int.
					__args [1] = new JValue (p1);
					// A managed subclass creates its own Java counterpart through
					// StartCreateInstance with the subclass type and the same "(II)V" signature.
					if (GetType () != typeof (FpsRange)) {
						SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(II)V", __args),
							JniHandleOwnership.TransferLocalRef);
						// Runs the Java constructor with the arguments after the handle is set, so
						// this object is findable during Java construction.
						global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(II)V", __args);
						return;
					}

					// Binding type itself: look up the constructor ID on first use.
					if (id_ctor_II == IntPtr.Zero)
						id_ctor_II = JNIEnv.GetMethodID (class_ref, "<init>", "(II)V");
					// Allocates the Java FpsRange and takes ownership of its reference.
					SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_II, __args),
						JniHandleOwnership.TransferLocalRef);
					// Calls the Java constructor with the same two arguments.
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_II, __args);
				} finally {
				}
			}

		#pragma warning disable 0169

		/// <summary>
		/// Callback delegate for getLower.
		/// </summary>
		static Delegate cb_getLower;
		/// <summary>
		/// Handler named in the Register attribute on Lower.
		/// </summary>
		static Delegate GetGetLowerHandler ()
		{
			if (cb_getLower == null)
				cb_getLower = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLower);
			return cb_getLower;
		}

		/// <summary>
		/// Returns the managed Lower of the peer when Java calls getLower on a managed subclass
		/// instance.
		/// </summary>
		static int n_GetLower (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FpsRange __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FpsRange> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Lower;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Method ID of getLower ("()I").
		/// </summary>
		static IntPtr id_getLower;
		public virtual unsafe int Lower {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.FpsRange']/method[@name='getLower' and count(parameter)=0]"
			[Register ("getLower", "()I", "GetGetLowerHandler")]
			get {
				// Resolved against the FpsRange class_ref.
				if (id_getLower == IntPtr.Zero)
					id_getLower = JNIEnv.GetMethodID (class_ref, "getLower", "()I");
				// Virtual call for FpsRange itself; non-virtual call into ThresholdClass for
				// subclasses, keeping an override that calls base.Lower from looping through Java.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getLower);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLower", "()I"));
			}
		}

		#pragma warning disable 0169

		/// <summary>
		/// Callback delegate for getUpper.
		/// </summary>
		static Delegate cb_getUpper;
		/// <summary>
		/// Creates and caches the delegate on first request.
		/// </summary>
		static Delegate GetGetUpperHandler ()
		{
			if (cb_getUpper == null)
				cb_getUpper = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetUpper);
			return cb_getUpper;
		}

		/// <summary>
		/// Forwards a Java call of getUpper to the managed Upper of the peer.
		/// </summary>
		static int n_GetUpper (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FpsRange __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FpsRange> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Upper;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Method ID of getUpper ("()I").
		/// </summary>
		static IntPtr id_getUpper;
		public virtual unsafe int Upper {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.FpsRange']/method[@name='getUpper' and count(parameter)=0]"
			[Register ("getUpper", "()I", "GetGetUpperHandler")]
			get {
				// Filled on first use.
				if (id_getUpper == IntPtr.Zero)
					id_getUpper = JNIEnv.GetMethodID (class_ref, "getUpper", "()I");
				// Same dispatch rule as Lower.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getUpper);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUpper", "()I"));
			}
		}

			/// <summary>
			/// Static method ID of getRangesFromCamera1, which takes a List of int arrays and
			/// returns FpsRange[].
			/// </summary>
			static IntPtr id_getRangesFromCamera1_Ljava_util_List_;
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.FpsRange']/method[@name='getRangesFromCamera1' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;int[]&gt;']]"
			[Register ("getRangesFromCamera1", "(Ljava/util/List;)[Lat/zalnelix/pelmerel/camera/CameraFeatures$FpsRange;", "")]
			public static unsafe global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FpsRange[] GetRangesFromCamera1 (global::System.Collections.Generic.IList<int[]> cam1Ranges)
			{
				// Looked up once with the List parameter signature.
				if (id_getRangesFromCamera1_Ljava_util_List_ == IntPtr.Zero)
					id_getRangesFromCamera1_Ljava_util_List_ = JNIEnv.GetStaticMethodID (class_ref, "getRangesFromCamera1", "(Ljava/util/List;)[Lat/zalnelix/pelmerel/camera/CameraFeatures$FpsRange;");
				// Converts the managed list of int arrays into a Java list and returns a local
				// reference owned by this method.
				IntPtr native_cam1Ranges = JavaList<int[]>.ToLocalJniHandle (cam1Ranges);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_cam1Ranges);
					// The returned Java array becomes a managed FpsRange[] through GetArray, which
					// takes over the returned reference.
					var __rm = (global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FpsRange[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_getRangesFromCamera1_Ljava_util_List_, __args), JniHandleOwnership.TransferLocalRef, typeof (global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FpsRange));
					return __rm;
				} finally {
					// Releases the temporary Java list in finally, whether or not the call throws.
					JNIEnv.DeleteLocalRef (native_cam1Ranges);
				}
			}

			/// <summary>
			/// Static method ID of getRangesFromCamera2, taking an array of android.util.Range.
			/// </summary>
			static IntPtr id_getRangesFromCamera2_arrayLandroid_util_Range_;
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.FpsRange']/method[@name='getRangesFromCamera2' and count(parameter)=1 and parameter[1][@type='android.util.Range[]']]"
			[Register ("getRangesFromCamera2", "([Landroid/util/Range;)[Lat/zalnelix/pelmerel/camera/CameraFeatures$FpsRange;", "")]
			public static unsafe global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FpsRange[] GetRangesFromCamera2 (global::Android.Util.Range[] cam2Ranges)
			{
				// Resolved on first call.
				if (id_getRangesFromCamera2_arrayLandroid_util_Range_ == IntPtr.Zero)
					id_getRangesFromCamera2_arrayLandroid_util_Range_ = JNIEnv.GetStaticMethodID (class_ref, "getRangesFromCamera2", "([Landroid/util/Range;)[Lat/zalnelix/pelmerel/camera/CameraFeatures$FpsRange;");
				// NewArray builds a Java array from the managed Range array and returns a local
				// reference.
				IntPtr native_cam2Ranges = JNIEnv.NewArray (cam2Ranges);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_cam2Ranges);
					// Wraps the result as FpsRange[] with ownership of the returned local
					// reference.
					var __rm = (global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FpsRange[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_getRangesFromCamera2_arrayLandroid_util_Range_, __args), JniHandleOwnership.TransferLocalRef, typeof (global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FpsRange));
					return __rm;
				} finally {
					// The guard skips copy-back and release when no array was passed.
					if (cam2Ranges != null) {
						// Copies the Java array's elements back into cam2Ranges, so a change made
						// to the array on the Java side also shows in the caller's managed array.
						JNIEnv.CopyArray (native_cam2Ranges, cam2Ranges);
						// The local reference is released only after the copy-back has read from
						// it.
						JNIEnv.DeleteLocalRef (native_cam2Ranges);
					}
				}
			}

		#pragma warning disable 0169

		/// <summary>
		/// Callback delegate for toCamera2 on FpsRange.
		/// </summary>
		static Delegate cb_toCamera2;
		/// <summary>
		/// Handler named in the Register attribute on ToCamera2.
		/// </summary>
		static Delegate GetToCamera2Handler ()
		{
			if (cb_toCamera2 == null)
				cb_toCamera2 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ToCamera2);
			return cb_toCamera2;
		}

		/// <summary>
		/// Returns the managed ToCamera2 result of the peer to Java as an android.util.Range
		/// reference.
		/// </summary>
		static IntPtr n_ToCamera2 (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FpsRange __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.FpsRange> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ToCamera2 ());
		}
		#pragma warning restore 0169

		/// <summary>
		/// Method ID of toCamera2, returning android.util.Range.
		/// </summary>
		static IntPtr id_toCamera2;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.FpsRange']/method[@name='toCamera2' and count(parameter)=0]"
		[Register ("toCamera2", "()Landroid/util/Range;", "GetToCamera2Handler")]
		public virtual unsafe global::Android.Util.Range ToCamera2 ()
		{
			// Lazy lookup against the FpsRange class_ref.
			if (id_toCamera2 == IntPtr.Zero)
				id_toCamera2 = JNIEnv.GetMethodID (class_ref, "toCamera2", "()Landroid/util/Range;");
			// Wraps the returned Range; virtual or non-virtual dispatch is chosen by runtime type
			// as in Lower and Upper.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Android.Util.Range> (JNIEnv.CallObjectMethod  (Handle, id_toCamera2), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Android.Util.Range> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "toCamera2", "()Landroid/util/Range;")), JniHandleOwnership.TransferLocalRef);
		}

		}

		/// <summary>
		/// <para>Describes the direction the camera faces</para>
		/// </summary>
		/// <remarks>
		/// <para>Describes the direction the camera faces</para>
		/// </remarks>
		/// <since version="Pelmerel 3.4" />
		// Metadata.xml XPath class reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.LensFacing']"
		[global::Android.Runtime.Register("at/zalnelix/pelmerel/camera/CameraFeatures$LensFacing", DoNotGenerateAcw = true)]
		public sealed class LensFacing : global::Java.Lang.Enum
		{

			/// <summary>
			/// Static field ID of the LensFacing constant BACK, resolved against the nested
			/// class_ref.
			/// </summary>
			static IntPtr BACK_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.LensFacing']/field[@name='BACK']"
			[Register("BACK")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.LensFacing Back {
				// Each access reads the Java static field again and wraps it.
				get {
					if (BACK_jfieldId == IntPtr.Zero)
						BACK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BACK", "Lat/zalnelix/pelmerel/camera/CameraFeatures$LensFacing;");
					// GetObject takes ownership of the local reference returned by
					// GetStaticObjectField.
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.LensFacing> (JNIEnv.GetStaticObjectField (class_ref, BACK_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of EXTERNAL.
			/// </summary>
			static IntPtr EXTERNAL_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.LensFacing']/field[@name='EXTERNAL']"
			[Register("EXTERNAL")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.LensFacing External {
				get {
					if (EXTERNAL_jfieldId == IntPtr.Zero)
						EXTERNAL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EXTERNAL", "Lat/zalnelix/pelmerel/camera/CameraFeatures$LensFacing;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.LensFacing> (JNIEnv.GetStaticObjectField (class_ref, EXTERNAL_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of FRONT.
			/// </summary>
			static IntPtr FRONT_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.LensFacing']/field[@name='FRONT']"
			[Register("FRONT")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.LensFacing Front {
				get {
					if (FRONT_jfieldId == IntPtr.Zero)
						FRONT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FRONT", "Lat/zalnelix/pelmerel/camera/CameraFeatures$LensFacing;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.LensFacing> (JNIEnv.GetStaticObjectField (class_ref, FRONT_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of UNDEFINED.
			/// </summary>
			static IntPtr UNDEFINED_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.LensFacing']/field[@name='UNDEFINED']"
			[Register("UNDEFINED")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.LensFacing Undefined {
				// Same read-and-wrap sequence as the other LensFacing constants.
				get {
					if (UNDEFINED_jfieldId == IntPtr.Zero)
						UNDEFINED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UNDEFINED", "Lat/zalnelix/pelmerel/camera/CameraFeatures$LensFacing;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.LensFacing> (JNIEnv.GetStaticObjectField (class_ref, UNDEFINED_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}
			/// <summary>
			/// LensFacing's own class reference cache, hidden from the outer field with new.
			/// </summary>
			internal new static IntPtr java_class_handle;
			/// <summary>
			/// Makes every lookup in LensFacing resolve against CameraFeatures$LensFacing.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("at/zalnelix/pelmerel/camera/CameraFeatures$LensFacing", ref java_class_handle);
				}
			}

			/// <summary>
			/// Java class for the enum base machinery.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Sealed type; its instance methods need no threshold branching.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (LensFacing); }
			}

			/// <summary>
			/// Internal wrapping constructor; new constants cannot be created from outside this
			/// assembly.
			/// </summary>
			internal LensFacing (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Static method ID of fromBitFlag, mapping an int to a single LensFacing.
			/// </summary>
			static IntPtr id_fromBitFlag_I;
			/// <summary>
			/// <para>Gets the LensFacing from the bitflag</para>
			/// </summary>
			/// <param name="cameraFacingBit">
			/// <para>the bitflag</para>
			/// </param>
			/// <returns>
			/// the LensFacing from the bitflag</returns>
			/// <since version="Pelmerel 3.7" />
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.LensFacing']/method[@name='fromBitFlag' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("fromBitFlag", "(I)Lat/zalnelix/pelmerel/camera/CameraFeatures$LensFacing;", "")]
			public static unsafe global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.LensFacing FromBitFlag (int cameraFacingBit)
			{
				// Looked up on first call.
				if (id_fromBitFlag_I == IntPtr.Zero)
					id_fromBitFlag_I = JNIEnv.GetStaticMethodID (class_ref, "fromBitFlag", "(I)Lat/zalnelix/pelmerel/camera/CameraFeatures$LensFacing;");
				// Int argument, so no local reference is created or released.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (cameraFacingBit);
				// Wraps the LensFacing that Java returns for the given bit.
				var __rm = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.LensFacing> (JNIEnv.CallStaticObjectMethod  (class_ref, id_fromBitFlag_I, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			}

			/// <summary>
			/// Static method ID of fromBitFlags, which returns a java.util.EnumSet rather than one
			/// constant.
			/// </summary>
			static IntPtr id_fromBitFlags_I;
			/// <summary>
			/// <para>Gets the LensFacing from the bitflag as <c>EnumSet</c></para>
			/// </summary>
			/// <param name="fallbackCameraBits">
			/// <para>the bitflag</para>
			/// </param>
			/// <returns>
			/// the LensFacing as <c>EnumSet</c> from the bitflag</returns>
			/// <since version="Pelmerel 3.7" />
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.LensFacing']/method[@name='fromBitFlags' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("fromBitFlags", "(I)Ljava/util/EnumSet;", "")]
			public static unsafe global::Java.Util.EnumSet FromBitFlags (int fallbackCameraBits)
			{
				// Resolved once with the "(I)Ljava/util/EnumSet;" signature.
				if (id_fromBitFlags_I == IntPtr.Zero)
					id_fromBitFlags_I = JNIEnv.GetStaticMethodID (class_ref, "fromBitFlags", "(I)Ljava/util/EnumSet;");
				// The int is passed as is to Java.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (fallbackCameraBits);
				// The set is wrapped as Java.Util.EnumSet; its elements stay on the Java side.
				var __rm = global::Java.Lang.Object.GetObject<global::Java.Util.EnumSet> (JNIEnv.CallStaticObjectMethod  (class_ref, id_fromBitFlags_I, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			}

			/// <summary>
			/// Static method ID of fromCamera1 for LensFacing, taking an int.
			/// </summary>
			static IntPtr id_fromCamera1_I;
			/// <summary>
			/// <para>Converts the lens facing from <c>android.hardware.Camera</c> constants to an <c><see cref="T:AT.Zalnelix.Pelmerel.Camera.CameraFeatures.LensFacing" /></c></para>
			/// </summary>
			/// <param name="camera1Facing">
			/// <para>the int constant</para>
			/// </param>
			/// <returns>
			/// <para>the converted <c><see cref="T:AT.Zalnelix.Pelmerel.Camera.CameraFeatures.LensFacing" /></c> or <c>null</c> if the constant is no supported constant</para>
			/// </returns>
			/// <since version="Pelmerel 3.7" />
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.LensFacing']/method[@name='fromCamera1' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("fromCamera1", "(I)Lat/zalnelix/pelmerel/camera/CameraFeatures$LensFacing;", "")]
			public static unsafe global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.LensFacing FromCamera1 (int camera1Facing)
			{
				// Lazy lookup.
				if (id_fromCamera1_I == IntPtr.Zero)
					id_fromCamera1_I = JNIEnv.GetStaticMethodID (class_ref, "fromCamera1", "(I)Lat/zalnelix/pelmerel/camera/CameraFeatures$LensFacing;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (camera1Facing);
				// Per the documentation, the result is null when the int is no supported constant.
				var __rm = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.LensFacing> (JNIEnv.CallStaticObjectMethod  (class_ref, id_fromCamera1_I, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			}

			/// <summary>
			/// Static method ID of fromCamera2, which takes a boxed java.lang.Integer rather than
			/// an int.
			/// </summary>
			static IntPtr id_fromCamera2_Ljava_lang_Integer_;
			/// <summary>
			/// <para>Converts the lens facing from <c>android.hardware.camera2</c> constants to an <c><see cref="T:AT.Zalnelix.Pelmerel.Camera.CameraFeatures.LensFacing" /></c></para>
			/// </summary>
			/// <param name="camera2Facing">
			/// <para>the int constant</para>
			/// </param>
			/// <returns>
			/// <para>the converted <c><see cref="T:AT.Zalnelix.Pelmerel.Camera.CameraFeatures.LensFacing" /></c> or <c>null</c> if the constant is no supported constant</para>
			/// </returns>
			/// <since version="Pelmerel 3.7" />
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.LensFacing']/method[@name='fromCamera2' and count(parameter)=1 and parameter[1][@type='java.lang.Integer']]"
			[Register ("fromCamera2", "(Ljava/lang/Integer;)Lat/zalnelix/pelmerel/camera/CameraFeatures$LensFacing;", "")]
			public static unsafe global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.LensFacing FromCamera2 (global::Java.Lang.Integer camera2Facing)
			{
				// Signature names Ljava/lang/Integer;, so a primitive int would not match.
				if (id_fromCamera2_Ljava_lang_Integer_ == IntPtr.Zero)
					id_fromCamera2_Ljava_lang_Integer_ = JNIEnv.GetStaticMethodID (class_ref, "fromCamera2", "(Ljava/lang/Integer;)Lat/zalnelix/pelmerel/camera/CameraFeatures$LensFacing;");
				JValue* __args = stackalloc JValue [1];
				// JValue built from the Integer passes its Java object handle, not a raw int
				// value.
				__args [0] = new JValue (camera2Facing);
				// Wraps the LensFacing returned by Java.
				var __rm = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.LensFacing> (JNIEnv.CallStaticObjectMethod  (class_ref, id_fromCamera2_Ljava_lang_Integer_, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			}

			/// <summary>
			/// Static method ID of LensFacing valueOf.
			/// </summary>
			static IntPtr id_valueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.LensFacing']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/camera/CameraFeatures$LensFacing;", "")]
			public static unsafe global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.LensFacing ValueOf (string name)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/camera/CameraFeatures$LensFacing;");
				// Temporary Java string for name, released in finally.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_name);
					// Looks up the constant by its declared Java name.
					var __rm = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.LensFacing> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __rm;
				} finally {
					// Released even when valueOf throws for an unknown name.
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			/// <summary>
			/// Static method ID of values for LensFacing.
			/// </summary>
			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.LensFacing']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lat/zalnelix/pelmerel/camera/CameraFeatures$LensFacing;", "")]
			public static unsafe global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.LensFacing[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lat/zalnelix/pelmerel/camera/CameraFeatures$LensFacing;");
				// Converts the Java array of constants into a managed LensFacing[].
				return (global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.LensFacing[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.LensFacing));
			}
		}

		/// <summary>
		/// <para>Describes the image format of a capture request</para>
		/// </summary>
		/// <remarks>
		/// <para>Describes the image format of a capture request</para>
		/// </remarks>
		/// <since version="Pelmerel 3.4" />
		// Metadata.xml XPath class reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.OutputFormat']"
		[global::Android.Runtime.Register("at/zalnelix/pelmerel/camera/CameraFeatures$OutputFormat", DoNotGenerateAcw = true)]
		public sealed class OutputFormat : global::Java.Lang.Enum
		{

			/// <summary>
			/// Static field ID of the OutputFormat constant DEPTH16, resolved against the nested
			/// class_ref.
			/// </summary>
			static IntPtr DEPTH16_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.OutputFormat']/field[@name='DEPTH16']"
			[Register("DEPTH16")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.OutputFormat Depth16 {
				// Re-reads the Java static field on every access and wraps it.
				get {
					if (DEPTH16_jfieldId == IntPtr.Zero)
						DEPTH16_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DEPTH16", "Lat/zalnelix/pelmerel/camera/CameraFeatures$OutputFormat;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.OutputFormat> (JNIEnv.GetStaticObjectField (class_ref, DEPTH16_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of DEPTH_POINT_CLOUD.
			/// </summary>
			static IntPtr DEPTH_POINT_CLOUD_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.OutputFormat']/field[@name='DEPTH_POINT_CLOUD']"
			[Register("DEPTH_POINT_CLOUD")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.OutputFormat DepthPointCloud {
				get {
					if (DEPTH_POINT_CLOUD_jfieldId == IntPtr.Zero)
						DEPTH_POINT_CLOUD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DEPTH_POINT_CLOUD", "Lat/zalnelix/pelmerel/camera/CameraFeatures$OutputFormat;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.OutputFormat> (JNIEnv.GetStaticObjectField (class_ref, DEPTH_POINT_CLOUD_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of FLEX_RGBA_8888.
			/// </summary>
			static IntPtr FLEX_RGBA_8888_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.OutputFormat']/field[@name='FLEX_RGBA_8888']"
			[Register("FLEX_RGBA_8888")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.OutputFormat FlexRgba8888 {
				get {
					if (FLEX_RGBA_8888_jfieldId == IntPtr.Zero)
						FLEX_RGBA_8888_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FLEX_RGBA_8888", "Lat/zalnelix/pelmerel/camera/CameraFeatures$OutputFormat;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.OutputFormat> (JNIEnv.GetStaticObjectField (class_ref, FLEX_RGBA_8888_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of FLEX_RGB_888.
			/// </summary>
			static IntPtr FLEX_RGB_888_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.OutputFormat']/field[@name='FLEX_RGB_888']"
			[Register("FLEX_RGB_888")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.OutputFormat FlexRgb888 {
				get {
					if (FLEX_RGB_888_jfieldId == IntPtr.Zero)
						FLEX_RGB_888_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FLEX_RGB_888", "Lat/zalnelix/pelmerel/camera/CameraFeatures$OutputFormat;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.OutputFormat> (JNIEnv.GetStaticObjectField (class_ref, FLEX_RGB_888_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of JPEG.
			/// </summary>
			static IntPtr JPEG_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.OutputFormat']/field[@name='JPEG']"
			[Register("JPEG")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.OutputFormat Jpeg {
				get {
					if (JPEG_jfieldId == IntPtr.Zero)
						JPEG_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "JPEG", "Lat/zalnelix/pelmerel/camera/CameraFeatures$OutputFormat;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.OutputFormat> (JNIEnv.GetStaticObjectField (class_ref, JPEG_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of NV16.
			/// </summary>
			static IntPtr NV16_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.OutputFormat']/field[@name='NV16']"
			[Register("NV16")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.OutputFormat Nv16 {
				get {
					if (NV16_jfieldId == IntPtr.Zero)
						NV16_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NV16", "Lat/zalnelix/pelmerel/camera/CameraFeatures$OutputFormat;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.OutputFormat> (JNIEnv.GetStaticObjectField (class_ref, NV16_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of NV21.
			/// </summary>
			static IntPtr NV21_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.OutputFormat']/field[@name='NV21']"
			[Register("NV21")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.OutputFormat Nv21 {
				get {
					if (NV21_jfieldId == IntPtr.Zero)
						NV21_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NV21", "Lat/zalnelix/pelmerel/camera/CameraFeatures$OutputFormat;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.OutputFormat> (JNIEnv.GetStaticObjectField (class_ref, NV21_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of PRIVATE.
			/// </summary>
			static IntPtr PRIVATE_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.OutputFormat']/field[@name='PRIVATE']"
			[Register("PRIVATE")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.OutputFormat Private {
				get {
					if (PRIVATE_jfieldId == IntPtr.Zero)
						PRIVATE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PRIVATE", "Lat/zalnelix/pelmerel/camera/CameraFeatures$OutputFormat;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.OutputFormat> (JNIEnv.GetStaticObjectField (class_ref, PRIVATE_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of RAW10.
			/// </summary>
			static IntPtr RAW10_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.OutputFormat']/field[@name='RAW10']"
			[Register("RAW10")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.OutputFormat Raw10 {
				get {
					if (RAW10_jfieldId == IntPtr.Zero)
						RAW10_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RAW10", "Lat/zalnelix/pelmerel/camera/CameraFeatures$OutputFormat;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.OutputFormat> (JNIEnv.GetStaticObjectField (class_ref, RAW10_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of RAW12.
			/// </summary>
			static IntPtr RAW12_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.OutputFormat']/field[@name='RAW12']"
			[Register("RAW12")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.OutputFormat Raw12 {
				get {
					if (RAW12_jfieldId == IntPtr.Zero)
						RAW12_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RAW12", "Lat/zalnelix/pelmerel/camera/CameraFeatures$OutputFormat;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.OutputFormat> (JNIEnv.GetStaticObjectField (class_ref, RAW12_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of RAW_SENSOR.
			/// </summary>
			static IntPtr RAW_SENSOR_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.OutputFormat']/field[@name='RAW_SENSOR']"
			[Register("RAW_SENSOR")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.OutputFormat RawSensor {
				get {
					if (RAW_SENSOR_jfieldId == IntPtr.Zero)
						RAW_SENSOR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RAW_SENSOR", "Lat/zalnelix/pelmerel/camera/CameraFeatures$OutputFormat;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.OutputFormat> (JNIEnv.GetStaticObjectField (class_ref, RAW_SENSOR_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of RGB_565.
			/// </summary>
			static IntPtr RGB_565_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.OutputFormat']/field[@name='RGB_565']"
			[Register("RGB_565")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.OutputFormat Rgb565 {
				get {
					if (RGB_565_jfieldId == IntPtr.Zero)
						RGB_565_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RGB_565", "Lat/zalnelix/pelmerel/camera/CameraFeatures$OutputFormat;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.OutputFormat> (JNIEnv.GetStaticObjectField (class_ref, RGB_565_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of UNKNOWN.
			/// </summary>
			static IntPtr UNKNOWN_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.OutputFormat']/field[@name='UNKNOWN']"
			[Register("UNKNOWN")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.OutputFormat Unknown {
				get {
					if (UNKNOWN_jfieldId == IntPtr.Zero)
						UNKNOWN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UNKNOWN", "Lat/zalnelix/pelmerel/camera/CameraFeatures$OutputFormat;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.OutputFormat> (JNIEnv.GetStaticObjectField (class_ref, UNKNOWN_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of YUV_420_888.
			/// </summary>
			static IntPtr YUV_420_888_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.OutputFormat']/field[@name='YUV_420_888']"
			[Register("YUV_420_888")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.OutputFormat Yuv420888 {
				get {
					if (YUV_420_888_jfieldId == IntPtr.Zero)
						YUV_420_888_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "YUV_420_888", "Lat/zalnelix/pelmerel/camera/CameraFeatures$OutputFormat;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.OutputFormat> (JNIEnv.GetStaticObjectField (class_ref, YUV_420_888_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of YUV_422_888.
			/// </summary>
			static IntPtr YUV_422_888_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.OutputFormat']/field[@name='YUV_422_888']"
			[Register("YUV_422_888")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.OutputFormat Yuv422888 {
				get {
					if (YUV_422_888_jfieldId == IntPtr.Zero)
						YUV_422_888_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "YUV_422_888", "Lat/zalnelix/pelmerel/camera/CameraFeatures$OutputFormat;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.OutputFormat> (JNIEnv.GetStaticObjectField (class_ref, YUV_422_888_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of YUV_444_888.
			/// </summary>
			static IntPtr YUV_444_888_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.OutputFormat']/field[@name='YUV_444_888']"
			[Register("YUV_444_888")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.OutputFormat Yuv444888 {
				get {
					if (YUV_444_888_jfieldId == IntPtr.Zero)
						YUV_444_888_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "YUV_444_888", "Lat/zalnelix/pelmerel/camera/CameraFeatures$OutputFormat;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.OutputFormat> (JNIEnv.GetStaticObjectField (class_ref, YUV_444_888_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of YUY2.
			/// </summary>
			static IntPtr YUY2_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.OutputFormat']/field[@name='YUY2']"
			[Register("YUY2")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.OutputFormat Yuy2 {
				get {
					if (YUY2_jfieldId == IntPtr.Zero)
						YUY2_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "YUY2", "Lat/zalnelix/pelmerel/camera/CameraFeatures$OutputFormat;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.OutputFormat> (JNIEnv.GetStaticObjectField (class_ref, YUY2_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of YV12.
			/// </summary>
			static IntPtr YV12_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.OutputFormat']/field[@name='YV12']"
			[Register("YV12")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.OutputFormat Yv12 {
				// Same lazy lookup, read and wrap as the other OutputFormat constants.
				get {
					if (YV12_jfieldId == IntPtr.Zero)
						YV12_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "YV12", "Lat/zalnelix/pelmerel/camera/CameraFeatures$OutputFormat;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.OutputFormat> (JNIEnv.GetStaticObjectField (class_ref, YV12_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}
			/// <summary>
			/// OutputFormat's own class reference cache.
			/// </summary>
			internal new static IntPtr java_class_handle;
			/// <summary>
			/// Hides the outer class_ref so every OutputFormat lookup uses
			/// CameraFeatures$OutputFormat.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("at/zalnelix/pelmerel/camera/CameraFeatures$OutputFormat", ref java_class_handle);
				}
			}

			/// <summary>
			/// Java class for the enum base machinery.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Sealed type, so its instance calls go straight to Java.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (OutputFormat); }
			}

			/// <summary>
			/// Internal wrapping constructor for existing Java constants.
			/// </summary>
			internal OutputFormat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Static method ID of fromImageFormat, mapping an int format constant to an
			/// OutputFormat.
			/// </summary>
			static IntPtr id_fromImageFormat_I;
			/// <summary>
			/// <para>Gets the <c><see cref="T:AT.Zalnelix.Pelmerel.Camera.CameraFeatures.OutputFormat" /></c> from an <c>ImageFormat</c> constant</para>
			/// </summary>
			/// <returns>
			/// <para>the matching <c><see cref="T:AT.Zalnelix.Pelmerel.Camera.CameraFeatures.OutputFormat" /></c> for the given format</para>
			/// </returns>
			/// <since version="Pelmerel 3.7" />
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.OutputFormat']/method[@name='fromImageFormat' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("fromImageFormat", "(I)Lat/zalnelix/pelmerel/camera/CameraFeatures$OutputFormat;", "")]
			public static unsafe global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.OutputFormat FromImageFormat (int format)
			{
				// Resolved on first call.
				if (id_fromImageFormat_I == IntPtr.Zero)
					id_fromImageFormat_I = JNIEnv.GetStaticMethodID (class_ref, "fromImageFormat", "(I)Lat/zalnelix/pelmerel/camera/CameraFeatures$OutputFormat;");
				// The int is passed directly, so there is no reference to release.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (format);
				// Wraps the OutputFormat returned by Java.
				var __rm = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.OutputFormat> (JNIEnv.CallStaticObjectMethod  (class_ref, id_fromImageFormat_I, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			}

			/// <summary>
			/// Method ID of toImageFormat, the reverse mapping to an int.
			/// </summary>
			static IntPtr id_toImageFormat;
			/// <summary>
			/// <para>Gets the ImageFormat constant for the given <c><see cref="T:AT.Zalnelix.Pelmerel.Camera.CameraFeatures.OutputFormat" /></c></para>
			/// </summary>
			/// <returns>
			/// <para>the ImageFormat constants for the given <c><see cref="T:AT.Zalnelix.Pelmerel.Camera.CameraFeatures.OutputFormat" /></c></para>
			/// </returns>
			/// <since version="Pelmerel 3.7" />
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.OutputFormat']/method[@name='toImageFormat' and count(parameter)=0]"
			[Register ("toImageFormat", "()I", "")]
			public unsafe int ToImageFormat ()
			{
				// Lazy lookup against the nested class_ref.
				if (id_toImageFormat == IntPtr.Zero)
					id_toImageFormat = JNIEnv.GetMethodID (class_ref, "toImageFormat", "()I");
				// Direct virtual call, allowed because OutputFormat is sealed.
				return JNIEnv.CallIntMethod  (Handle, id_toImageFormat);
			}

			/// <summary>
			/// Method ID of the Java toString on OutputFormat.
			/// </summary>
			static IntPtr id_toString;
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.OutputFormat']/method[@name='toString' and count(parameter)=0]"
			[Register ("toString", "()Ljava/lang/String;", "")]
			public sealed override unsafe string ToString ()
			{
				if (id_toString == IntPtr.Zero)
					id_toString = JNIEnv.GetMethodID (class_ref, "toString", "()Ljava/lang/String;");
				// The managed ToString returns the Java text of the constant.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_toString), JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Static method ID of OutputFormat valueOf.
			/// </summary>
			static IntPtr id_valueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.OutputFormat']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/camera/CameraFeatures$OutputFormat;", "")]
			public static unsafe global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.OutputFormat ValueOf (string name)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/camera/CameraFeatures$OutputFormat;");
				// Java string for name, owned by this method until finally.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_name);
					// Finds the constant by its declared Java name.
					var __rm = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.OutputFormat> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __rm;
				} finally {
					// Releases the temporary string whether or not the call throws.
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			/// <summary>
			/// Static method ID of values for OutputFormat.
			/// </summary>
			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.OutputFormat']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lat/zalnelix/pelmerel/camera/CameraFeatures$OutputFormat;", "")]
			public static unsafe global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.OutputFormat[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lat/zalnelix/pelmerel/camera/CameraFeatures$OutputFormat;");
				// Converts the Java array into a managed OutputFormat[], taking over its local
				// reference.
				return (global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.OutputFormat[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.OutputFormat));
			}
		}

		/// <summary>
		/// <para>Describes a Scene Mode</para>
		/// </summary>
		/// <remarks>
		/// <para>Describes a Scene Mode</para>
		/// </remarks>
		/// <since version="Pelmerel 3.7" />
		// Metadata.xml XPath class reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.SceneMode']"
		[global::Android.Runtime.Register("at/zalnelix/pelmerel/camera/CameraFeatures$SceneMode", DoNotGenerateAcw = true)]
		public sealed class SceneMode : global::Java.Lang.Enum
		{

			/// <summary>
			/// Static field ID of the SceneMode constant ACTION, resolved against the nested
			/// class_ref.
			/// </summary>
			static IntPtr ACTION_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.SceneMode']/field[@name='ACTION']"
			[Register("ACTION")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode Action {
				// Reads the Java static field on each access and wraps it.
				get {
					if (ACTION_jfieldId == IntPtr.Zero)
						ACTION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ACTION", "Lat/zalnelix/pelmerel/camera/CameraFeatures$SceneMode;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode> (JNIEnv.GetStaticObjectField (class_ref, ACTION_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of AUTO in SceneMode; it is a different field from FocusMode's AUTO because
			/// the lookup uses SceneMode's class.
			/// </summary>
			static IntPtr AUTO_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.SceneMode']/field[@name='AUTO']"
			[Register("AUTO")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode Auto {
				get {
					if (AUTO_jfieldId == IntPtr.Zero)
						AUTO_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AUTO", "Lat/zalnelix/pelmerel/camera/CameraFeatures$SceneMode;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode> (JNIEnv.GetStaticObjectField (class_ref, AUTO_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of BARCODE.
			/// </summary>
			static IntPtr BARCODE_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.SceneMode']/field[@name='BARCODE']"
			[Register("BARCODE")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode Barcode {
				get {
					if (BARCODE_jfieldId == IntPtr.Zero)
						BARCODE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BARCODE", "Lat/zalnelix/pelmerel/camera/CameraFeatures$SceneMode;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode> (JNIEnv.GetStaticObjectField (class_ref, BARCODE_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of BEACH.
			/// </summary>
			static IntPtr BEACH_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.SceneMode']/field[@name='BEACH']"
			[Register("BEACH")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode Beach {
				get {
					if (BEACH_jfieldId == IntPtr.Zero)
						BEACH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BEACH", "Lat/zalnelix/pelmerel/camera/CameraFeatures$SceneMode;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode> (JNIEnv.GetStaticObjectField (class_ref, BEACH_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of CANDLELIGHT.
			/// </summary>
			static IntPtr CANDLELIGHT_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.SceneMode']/field[@name='CANDLELIGHT']"
			[Register("CANDLELIGHT")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode Candlelight {
				get {
					if (CANDLELIGHT_jfieldId == IntPtr.Zero)
						CANDLELIGHT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CANDLELIGHT", "Lat/zalnelix/pelmerel/camera/CameraFeatures$SceneMode;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode> (JNIEnv.GetStaticObjectField (class_ref, CANDLELIGHT_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of DISABLED.
			/// </summary>
			static IntPtr DISABLED_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.SceneMode']/field[@name='DISABLED']"
			[Register("DISABLED")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode Disabled {
				get {
					if (DISABLED_jfieldId == IntPtr.Zero)
						DISABLED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DISABLED", "Lat/zalnelix/pelmerel/camera/CameraFeatures$SceneMode;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode> (JNIEnv.GetStaticObjectField (class_ref, DISABLED_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of FACE_PRIORITY.
			/// </summary>
			static IntPtr FACE_PRIORITY_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.SceneMode']/field[@name='FACE_PRIORITY']"
			[Register("FACE_PRIORITY")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode FacePriority {
				get {
					if (FACE_PRIORITY_jfieldId == IntPtr.Zero)
						FACE_PRIORITY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FACE_PRIORITY", "Lat/zalnelix/pelmerel/camera/CameraFeatures$SceneMode;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode> (JNIEnv.GetStaticObjectField (class_ref, FACE_PRIORITY_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of FIREWORKS.
			/// </summary>
			static IntPtr FIREWORKS_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.SceneMode']/field[@name='FIREWORKS']"
			[Register("FIREWORKS")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode Fireworks {
				get {
					if (FIREWORKS_jfieldId == IntPtr.Zero)
						FIREWORKS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FIREWORKS", "Lat/zalnelix/pelmerel/camera/CameraFeatures$SceneMode;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode> (JNIEnv.GetStaticObjectField (class_ref, FIREWORKS_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of HDR.
			/// </summary>
			static IntPtr HDR_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.SceneMode']/field[@name='HDR']"
			[Register("HDR")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode Hdr {
				get {
					if (HDR_jfieldId == IntPtr.Zero)
						HDR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "HDR", "Lat/zalnelix/pelmerel/camera/CameraFeatures$SceneMode;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode> (JNIEnv.GetStaticObjectField (class_ref, HDR_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of LANDSCAPE.
			/// </summary>
			static IntPtr LANDSCAPE_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.SceneMode']/field[@name='LANDSCAPE']"
			[Register("LANDSCAPE")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode Landscape {
				get {
					if (LANDSCAPE_jfieldId == IntPtr.Zero)
						LANDSCAPE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LANDSCAPE", "Lat/zalnelix/pelmerel/camera/CameraFeatures$SceneMode;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode> (JNIEnv.GetStaticObjectField (class_ref, LANDSCAPE_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of NIGHT.
			/// </summary>
			static IntPtr NIGHT_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.SceneMode']/field[@name='NIGHT']"
			[Register("NIGHT")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode Night {
				get {
					if (NIGHT_jfieldId == IntPtr.Zero)
						NIGHT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NIGHT", "Lat/zalnelix/pelmerel/camera/CameraFeatures$SceneMode;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode> (JNIEnv.GetStaticObjectField (class_ref, NIGHT_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of the constant named NIGHT_PORTRAI; GetStaticFieldID matches names
			/// character for character, so the name is used exactly as written.
			/// </summary>
			static IntPtr NIGHT_PORTRAI_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.SceneMode']/field[@name='NIGHT_PORTRAI']"
			[Register("NIGHT_PORTRAI")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode NightPortrai {
				get {
					if (NIGHT_PORTRAI_jfieldId == IntPtr.Zero)
						NIGHT_PORTRAI_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NIGHT_PORTRAI", "Lat/zalnelix/pelmerel/camera/CameraFeatures$SceneMode;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode> (JNIEnv.GetStaticObjectField (class_ref, NIGHT_PORTRAI_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of NON_STANDARD.
			/// </summary>
			static IntPtr NON_STANDARD_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.SceneMode']/field[@name='NON_STANDARD']"
			[Register("NON_STANDARD")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode NonStandard {
				get {
					if (NON_STANDARD_jfieldId == IntPtr.Zero)
						NON_STANDARD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NON_STANDARD", "Lat/zalnelix/pelmerel/camera/CameraFeatures$SceneMode;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode> (JNIEnv.GetStaticObjectField (class_ref, NON_STANDARD_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of PARTY.
			/// </summary>
			static IntPtr PARTY_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.SceneMode']/field[@name='PARTY']"
			[Register("PARTY")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode Party {
				get {
					if (PARTY_jfieldId == IntPtr.Zero)
						PARTY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PARTY", "Lat/zalnelix/pelmerel/camera/CameraFeatures$SceneMode;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode> (JNIEnv.GetStaticObjectField (class_ref, PARTY_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of PORTRAIT.
			/// </summary>
			static IntPtr PORTRAIT_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.SceneMode']/field[@name='PORTRAIT']"
			[Register("PORTRAIT")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode Portrait {
				get {
					if (PORTRAIT_jfieldId == IntPtr.Zero)
						PORTRAIT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PORTRAIT", "Lat/zalnelix/pelmerel/camera/CameraFeatures$SceneMode;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode> (JNIEnv.GetStaticObjectField (class_ref, PORTRAIT_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of SNOW.
			/// </summary>
			static IntPtr SNOW_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.SceneMode']/field[@name='SNOW']"
			[Register("SNOW")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode Snow {
				get {
					if (SNOW_jfieldId == IntPtr.Zero)
						SNOW_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SNOW", "Lat/zalnelix/pelmerel/camera/CameraFeatures$SceneMode;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode> (JNIEnv.GetStaticObjectField (class_ref, SNOW_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of SPORTS.
			/// </summary>
			static IntPtr SPORTS_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.SceneMode']/field[@name='SPORTS']"
			[Register("SPORTS")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode Sports {
				get {
					if (SPORTS_jfieldId == IntPtr.Zero)
						SPORTS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SPORTS", "Lat/zalnelix/pelmerel/camera/CameraFeatures$SceneMode;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode> (JNIEnv.GetStaticObjectField (class_ref, SPORTS_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of STEADYPHOTO.
			/// </summary>
			static IntPtr STEADYPHOTO_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.SceneMode']/field[@name='STEADYPHOTO']"
			[Register("STEADYPHOTO")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode Steadyphoto {
				get {
					if (STEADYPHOTO_jfieldId == IntPtr.Zero)
						STEADYPHOTO_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "STEADYPHOTO", "Lat/zalnelix/pelmerel/camera/CameraFeatures$SceneMode;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode> (JNIEnv.GetStaticObjectField (class_ref, STEADYPHOTO_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of SUNSET.
			/// </summary>
			static IntPtr SUNSET_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.SceneMode']/field[@name='SUNSET']"
			[Register("SUNSET")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode Sunset {
				get {
					if (SUNSET_jfieldId == IntPtr.Zero)
						SUNSET_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SUNSET", "Lat/zalnelix/pelmerel/camera/CameraFeatures$SceneMode;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode> (JNIEnv.GetStaticObjectField (class_ref, SUNSET_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of THEATRE.
			/// </summary>
			static IntPtr THEATRE_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.SceneMode']/field[@name='THEATRE']"
			[Register("THEATRE")]
			public static global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode Theatre {
				// Same lazy lookup, read and wrap as the other SceneMode constants.
				get {
					if (THEATRE_jfieldId == IntPtr.Zero)
						THEATRE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "THEATRE", "Lat/zalnelix/pelmerel/camera/CameraFeatures$SceneMode;");
					return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode> (JNIEnv.GetStaticObjectField (class_ref, THEATRE_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}
			/// <summary>
			/// SceneMode's own class reference cache.
			/// </summary>
			internal new static IntPtr java_class_handle;
			/// <summary>
			/// Hides the outer class_ref so every SceneMode lookup uses CameraFeatures$SceneMode.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("at/zalnelix/pelmerel/camera/CameraFeatures$SceneMode", ref java_class_handle);
				}
			}

			/// <summary>
			/// Java class for the enum base machinery.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Sealed type, so its instance methods call Java without threshold branching.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (SceneMode); }
			}

			/// <summary>
			/// Internal wrapping constructor for existing Java constants.
			/// </summary>
			internal SceneMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Static method ID of fromCamera1 for SceneMode, taking a string mode.
			/// </summary>
			static IntPtr id_fromCamera1_Ljava_lang_String_;
			/// <summary>
			/// <para>Converts the scene mode from <c>android.hardware.Camera.Parameters</c> constants to an <c><see cref="T:AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode" /></c></para>
			/// </summary>
			/// <returns>
			/// <para>An <c><see cref="T:AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode" /></c> or <c>null</c> if the given mode is no supported constant</para>
			/// </returns>
			/// <since version="Pelmerel 3.7" />
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.SceneMode']/method[@name='fromCamera1' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("fromCamera1", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/camera/CameraFeatures$SceneMode;", "")]
			public static unsafe global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode FromCamera1 (string mode)
			{
				// Resolved on first call.
				if (id_fromCamera1_Ljava_lang_String_ == IntPtr.Zero)
					id_fromCamera1_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "fromCamera1", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/camera/CameraFeatures$SceneMode;");
				// Creates a Java string for mode; released in finally.
				IntPtr native_mode = JNIEnv.NewString (mode);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_mode);
					// Per the documentation, the result is null for a string that is no supported
					// constant.
					var __rm = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode> (JNIEnv.CallStaticObjectMethod  (class_ref, id_fromCamera1_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __rm;
				} finally {
					// Releases the temporary string whether the call succeeds or throws.
					JNIEnv.DeleteLocalRef (native_mode);
				}
			}

			/// <summary>
			/// Static method ID of fromCamera2 for SceneMode, taking an int.
			/// </summary>
			static IntPtr id_fromCamera2_I;
			/// <summary>
			/// <para>Converts the scene mode from <c>android.hardware.camera2</c> constants to an <c><see cref="T:AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode" /></c></para>
			/// </summary>
			/// <returns>
			/// <para>An <c><see cref="T:AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode" /></c> or <c>null</c> if the given mode is no supported constant</para>
			/// </returns>
			/// <since version="Pelmerel 3.7" />
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.SceneMode']/method[@name='fromCamera2' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("fromCamera2", "(I)Lat/zalnelix/pelmerel/camera/CameraFeatures$SceneMode;", "")]
			public static unsafe global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode FromCamera2 (int mode)
			{
				// Looked up once.
				if (id_fromCamera2_I == IntPtr.Zero)
					id_fromCamera2_I = JNIEnv.GetStaticMethodID (class_ref, "fromCamera2", "(I)Lat/zalnelix/pelmerel/camera/CameraFeatures$SceneMode;");
				JValue* __args = stackalloc JValue [1];
				// The int needs no local reference.
				__args [0] = new JValue (mode);
				// Wraps the SceneMode returned by Java.
				var __rm = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode> (JNIEnv.CallStaticObjectMethod  (class_ref, id_fromCamera2_I, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			}

			/// <summary>
			/// Method ID of toCamera1 for SceneMode.
			/// </summary>
			static IntPtr id_toCamera1;
			/// <summary>
			/// <para>Gets the scene mode as <c>android.hardware.Camera.Parameters</c> constant</para>
			/// </summary>
			/// <returns>
			/// <para>The <c>android.hardware.Camera.Parameters</c> constant</para>
			/// </returns>
			/// <since version="Pelmerel 3.7" />
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.SceneMode']/method[@name='toCamera1' and count(parameter)=0]"
			[Register ("toCamera1", "()Ljava/lang/String;", "")]
			public unsafe string ToCamera1 ()
			{
				// Lazy lookup against the nested class_ref.
				if (id_toCamera1 == IntPtr.Zero)
					id_toCamera1 = JNIEnv.GetMethodID (class_ref, "toCamera1", "()Ljava/lang/String;");
				// GetString converts the returned Java string and takes over its local reference.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_toCamera1), JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Method ID of toCamera2 for SceneMode.
			/// </summary>
			static IntPtr id_toCamera2;
			/// <summary>
			/// <para>Gets the scene mode as <c>android.hardware.camera2</c> constant</para>
			/// </summary>
			/// <returns>
			/// <para>The <c>android.hardware.camera2</c> constant</para>
			/// </returns>
			/// <since version="Pelmerel 3.7" />
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.SceneMode']/method[@name='toCamera2' and count(parameter)=0]"
			[Register ("toCamera2", "()I", "")]
			public unsafe int ToCamera2 ()
			{
				// Filled on first use.
				if (id_toCamera2 == IntPtr.Zero)
					id_toCamera2 = JNIEnv.GetMethodID (class_ref, "toCamera2", "()I");
				// Direct virtual call, allowed because SceneMode is sealed.
				return JNIEnv.CallIntMethod  (Handle, id_toCamera2);
			}

			/// <summary>
			/// Method ID of the Java toString on SceneMode.
			/// </summary>
			static IntPtr id_toString;
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.SceneMode']/method[@name='toString' and count(parameter)=0]"
			[Register ("toString", "()Ljava/lang/String;", "")]
			public sealed override unsafe string ToString ()
			{
				if (id_toString == IntPtr.Zero)
					id_toString = JNIEnv.GetMethodID (class_ref, "toString", "()Ljava/lang/String;");
				// The managed ToString returns the Java text of the constant.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_toString), JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Static method ID of SceneMode valueOf.
			/// </summary>
			static IntPtr id_valueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.SceneMode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/camera/CameraFeatures$SceneMode;", "")]
			public static unsafe global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode ValueOf (string name)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/camera/CameraFeatures$SceneMode;");
				// Java string for name, owned until the finally block.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_name);
					// Looks up the constant by its declared Java name.
					var __rm = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __rm;
				} finally {
					// Released even when valueOf throws for an unknown name.
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			/// <summary>
			/// Static method ID of values for SceneMode.
			/// </summary>
			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures.SceneMode']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lat/zalnelix/pelmerel/camera/CameraFeatures$SceneMode;", "")]
			public static unsafe global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lat/zalnelix/pelmerel/camera/CameraFeatures$SceneMode;");
				// Converts the Java array of constants into a managed SceneMode[], taking over the
				// returned local reference.
				return (global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures.SceneMode));
			}
		}
	}
}
