/*
 * Lets managed code use the Java class at/zalnelix/pelmerel/camera/CameraFeatures2 through JNI:
 * read and write its instance fields, construct it, and call its methods. Each field-backed
 * property looks up its JNI field ID on first use and keeps it in a static, then reads or writes
 * that field on the Java object behind Handle. On the way it converts Java arrays, lists, strings,
 * boxed numbers and SizeF to and from managed values. Constructors create the Java peer in two
 * phases. The nested AutoExposureMode exposes a Java enum's constants and its int conversions.
 * Every lookup goes through class_ref, which resolves and caches the Java class.
 */
using System;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerel.Camera
{
    /// <summary>
    /// DoNotGenerateAcw=true means no Java callable wrapper is produced for this type. The binding
    /// attaches to the existing Java class named in the first argument.
    /// </summary>
    [global::Android.Runtime.Register ("at/zalnelix/pelmerel/camera/CameraFeatures2", DoNotGenerateAcw=true)]
    public class CameraFeatures2 : global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures {
        /// <summary>
        /// Cached JNI field ID for apertureSizes, shared by the getter and the setter. It stays
        /// IntPtr.Zero until the first access, and after that the lookup is skipped.
        /// </summary>
        static IntPtr apertureSizes_jfieldId;

        [global::Android.Runtime.Register ("apertureSizes")]
        protected unsafe global::System.Collections.Generic.IList<float> ApertureSizes {
            get {
                // Lazy lookup: "[F" is the JNI signature for float[]. If the Java class has no
                // such field with that type, the lookup fails here, on first access rather than at
                // load time.
                if (apertureSizes_jfieldId == IntPtr.Zero)
                    apertureSizes_jfieldId = JNIEnv.GetFieldID (class_ref, "apertureSizes", "[F");
                // GetObjectField returns a new local reference. TransferLocalRef hands ownership
                // of it to FromJniHandle, so this getter does not delete it itself.
                return global::Android.Runtime.JavaArray<float>.FromJniHandle (JNIEnv.GetObjectField (Handle, apertureSizes_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (apertureSizes_jfieldId == IntPtr.Zero)
                    apertureSizes_jfieldId = JNIEnv.GetFieldID (class_ref, "apertureSizes", "[F");
                // Converts the managed list into a local JNI reference to a Java float array,
                // which is needed because SetField takes a JNI handle, not managed data.
                IntPtr native_value = global::Android.Runtime.JavaArray<float>.ToLocalJniHandle (value);
                try {
                    // After SetField the Java field holds its own reference, so deleting
                    // native_value afterwards does not clear the field.
                    JNIEnv.SetField (Handle, apertureSizes_jfieldId, native_value);
                } finally {
                    // Runs even if SetField throws. Local references occupy a limited per-frame
                    // table, and repeated setter calls from a long native callback would otherwise
                    // pile them up.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Cached field ID for api2SupportLevel, a java.lang.String field, filled on first getter
        /// or setter use.
        /// </summary>
        static IntPtr api2SupportLevel_jfieldId;

        [global::Android.Runtime.Register ("api2SupportLevel")]
        protected unsafe string Api2SupportLevel {
            get {
                if (api2SupportLevel_jfieldId == IntPtr.Zero)
                    api2SupportLevel_jfieldId = JNIEnv.GetFieldID (class_ref, "api2SupportLevel", "Ljava/lang/String;");
                // GetString converts the java.lang.String into a managed string and takes
                // ownership of the local reference via TransferLocalRef.
                return JNIEnv.GetString (JNIEnv.GetObjectField (Handle, api2SupportLevel_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (api2SupportLevel_jfieldId == IntPtr.Zero)
                    api2SupportLevel_jfieldId = JNIEnv.GetFieldID (class_ref, "api2SupportLevel", "Ljava/lang/String;");
                // NewString builds a Java string as a local reference. It is released in the
                // finally block once the field has been set.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    JNIEnv.SetField (Handle, api2SupportLevel_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Cached field ID for autoExposureModes, whose Java type is java.util.List.
        /// </summary>
        static IntPtr autoExposureModes_jfieldId;

        [global::Android.Runtime.Register ("autoExposureModes")]
        protected unsafe global::System.Collections.IList AutoExposureModes {
            get {
                if (autoExposureModes_jfieldId == IntPtr.Zero)
                    autoExposureModes_jfieldId = JNIEnv.GetFieldID (class_ref, "autoExposureModes", "Ljava/util/List;");
                // JavaList.FromJniHandle gives a non-generic IList over the java.util.List. The
                // JNI signature fixes no element type, so callers must cast the elements
                // themselves.
                return global::Android.Runtime.JavaList.FromJniHandle (JNIEnv.GetObjectField (Handle, autoExposureModes_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (autoExposureModes_jfieldId == IntPtr.Zero)
                    autoExposureModes_jfieldId = JNIEnv.GetFieldID (class_ref, "autoExposureModes", "Ljava/util/List;");
                // Converts the managed IList into a local reference to a Java list so that it can
                // be stored through JNI.
                IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, autoExposureModes_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Cached field ID for the cameraId string field.
        /// </summary>
        static IntPtr cameraId_jfieldId;

        [global::Android.Runtime.Register ("cameraId")]
        protected unsafe string CameraId {
            get {
                if (cameraId_jfieldId == IntPtr.Zero)
                    cameraId_jfieldId = JNIEnv.GetFieldID (class_ref, "cameraId", "Ljava/lang/String;");
                // Same string path as Api2SupportLevel: read the object field, then convert it and
                // free the local reference in one GetString call.
                return JNIEnv.GetString (JNIEnv.GetObjectField (Handle, cameraId_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (cameraId_jfieldId == IntPtr.Zero)
                    cameraId_jfieldId = JNIEnv.GetFieldID (class_ref, "cameraId", "Ljava/lang/String;");
                // The local Java string is deleted in the finally block. The field keeps its own
                // reference to the string.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    JNIEnv.SetField (Handle, cameraId_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Cached field ID for faceDetectionModes, an int[] field ("[I").
        /// </summary>
        static IntPtr faceDetectionModes_jfieldId;

        [global::Android.Runtime.Register ("faceDetectionModes")]
        protected unsafe global::System.Collections.Generic.IList<int> FaceDetectionModes {
            get {
                if (faceDetectionModes_jfieldId == IntPtr.Zero)
                    faceDetectionModes_jfieldId = JNIEnv.GetFieldID (class_ref, "faceDetectionModes", "[I");
                // Wraps the Java int[] as IList<int>, taking ownership of the local reference
                // returned by GetObjectField.
                return global::Android.Runtime.JavaArray<int>.FromJniHandle (JNIEnv.GetObjectField (Handle, faceDetectionModes_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (faceDetectionModes_jfieldId == IntPtr.Zero)
                    faceDetectionModes_jfieldId = JNIEnv.GetFieldID (class_ref, "faceDetectionModes", "[I");
                // Converts the managed list of ints into a Java int array handle for SetField.
                IntPtr native_value = global::Android.Runtime.JavaArray<int>.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, faceDetectionModes_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Cached field ID for focalLengths, a float[] field handled exactly like apertureSizes.
        /// </summary>
        static IntPtr focalLengths_jfieldId;

        [global::Android.Runtime.Register ("focalLengths")]
        protected unsafe global::System.Collections.Generic.IList<float> FocalLengths {
            get {
                if (focalLengths_jfieldId == IntPtr.Zero)
                    focalLengths_jfieldId = JNIEnv.GetFieldID (class_ref, "focalLengths", "[F");
                // Reads the Java float[] and exposes it as IList<float>.
                return global::Android.Runtime.JavaArray<float>.FromJniHandle (JNIEnv.GetObjectField (Handle, focalLengths_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (focalLengths_jfieldId == IntPtr.Zero)
                    focalLengths_jfieldId = JNIEnv.GetFieldID (class_ref, "focalLengths", "[F");
                IntPtr native_value = global::Android.Runtime.JavaArray<float>.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, focalLengths_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Cached field ID for hyperFocalDistance. Its type is the boxed java.lang.Float, not the
        /// primitive float.
        /// </summary>
        static IntPtr hyperFocalDistance_jfieldId;

        [global::Android.Runtime.Register ("hyperFocalDistance")]
        protected unsafe global::Java.Lang.Float HyperFocalDistance {
            get {
                if (hyperFocalDistance_jfieldId == IntPtr.Zero)
                    hyperFocalDistance_jfieldId = JNIEnv.GetFieldID (class_ref, "hyperFocalDistance", "Ljava/lang/Float;");
                // The field is boxed, so the property type is the reference type Java.Lang.Float.
                // GetObject finds or creates the managed peer for the returned reference.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (JNIEnv.GetObjectField (Handle, hyperFocalDistance_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (hyperFocalDistance_jfieldId == IntPtr.Zero)
                    hyperFocalDistance_jfieldId = JNIEnv.GetFieldID (class_ref, "hyperFocalDistance", "Ljava/lang/Float;");
                // ToLocalJniHandle produces a local reference to the Java Float peer. SetField
                // needs a handle rather than the managed wrapper.
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, hyperFocalDistance_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Cached field ID for maxDigitalZoom, which is the primitive float "F".
        /// </summary>
        static IntPtr maxDigitalZoom_jfieldId;

        [global::Android.Runtime.Register ("maxDigitalZoom")]
        protected unsafe float MaxDigitalZoom {
            get {
                if (maxDigitalZoom_jfieldId == IntPtr.Zero)
                    maxDigitalZoom_jfieldId = JNIEnv.GetFieldID (class_ref, "maxDigitalZoom", "F");
                // Primitive field: the value is read directly, with no object reference to wrap or
                // release.
                return JNIEnv.GetFloatField (Handle, maxDigitalZoom_jfieldId);
            }
            set {
                if (maxDigitalZoom_jfieldId == IntPtr.Zero)
                    maxDigitalZoom_jfieldId = JNIEnv.GetFieldID (class_ref, "maxDigitalZoom", "F");
                // Primitive setter: no local reference is created, so unlike the object-typed
                // setters it needs no try/finally.
                JNIEnv.SetField (Handle, maxDigitalZoom_jfieldId, value);
            }
        }

        /// <summary>
        /// Cached field ID for maxExposureTime, a boxed java.lang.Long.
        /// </summary>
        static IntPtr maxExposureTime_jfieldId;

        [global::Android.Runtime.Register ("maxExposureTime")]
        protected unsafe global::Java.Lang.Long MaxExposureTime {
            get {
                if (maxExposureTime_jfieldId == IntPtr.Zero)
                    maxExposureTime_jfieldId = JNIEnv.GetFieldID (class_ref, "maxExposureTime", "Ljava/lang/Long;");
                // The boxed Long is exposed as Java.Lang.Long, a reference type, so it can stand
                // for an unset Java field where a primitive long could not.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (JNIEnv.GetObjectField (Handle, maxExposureTime_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (maxExposureTime_jfieldId == IntPtr.Zero)
                    maxExposureTime_jfieldId = JNIEnv.GetFieldID (class_ref, "maxExposureTime", "Ljava/lang/Long;");
                // Wraps the managed Long peer in a local reference for SetField, and deletes that
                // reference afterwards.
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, maxExposureTime_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Cached field ID for maxIso, a boxed java.lang.Integer.
        /// </summary>
        static IntPtr maxIso_jfieldId;

        [global::Android.Runtime.Register ("maxIso")]
        protected unsafe global::Java.Lang.Integer MaxIso {
            get {
                if (maxIso_jfieldId == IntPtr.Zero)
                    maxIso_jfieldId = JNIEnv.GetFieldID (class_ref, "maxIso", "Ljava/lang/Integer;");
                // Reads the Integer object field and maps it to its managed peer.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (JNIEnv.GetObjectField (Handle, maxIso_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (maxIso_jfieldId == IntPtr.Zero)
                    maxIso_jfieldId = JNIEnv.GetFieldID (class_ref, "maxIso", "Ljava/lang/Integer;");
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, maxIso_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Cached field ID for minExposureTime. It uses the same boxed-Long handling as
        /// MaxExposureTime.
        /// </summary>
        static IntPtr minExposureTime_jfieldId;

        [global::Android.Runtime.Register ("minExposureTime")]
        protected unsafe global::Java.Lang.Long MinExposureTime {
            get {
                if (minExposureTime_jfieldId == IntPtr.Zero)
                    minExposureTime_jfieldId = JNIEnv.GetFieldID (class_ref, "minExposureTime", "Ljava/lang/Long;");
                // Returns the managed peer of the java.lang.Long the field refers to.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (JNIEnv.GetObjectField (Handle, minExposureTime_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (minExposureTime_jfieldId == IntPtr.Zero)
                    minExposureTime_jfieldId = JNIEnv.GetFieldID (class_ref, "minExposureTime", "Ljava/lang/Long;");
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, minExposureTime_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Cached field ID for minFocusDistance, a boxed java.lang.Float.
        /// </summary>
        static IntPtr minFocusDistance_jfieldId;

        [global::Android.Runtime.Register ("minFocusDistance")]
        protected unsafe global::Java.Lang.Float MinFocusDistance {
            get {
                if (minFocusDistance_jfieldId == IntPtr.Zero)
                    minFocusDistance_jfieldId = JNIEnv.GetFieldID (class_ref, "minFocusDistance", "Ljava/lang/Float;");
                // Same boxed-Float read as HyperFocalDistance, with the local reference owned by
                // GetObject.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (JNIEnv.GetObjectField (Handle, minFocusDistance_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (minFocusDistance_jfieldId == IntPtr.Zero)
                    minFocusDistance_jfieldId = JNIEnv.GetFieldID (class_ref, "minFocusDistance", "Ljava/lang/Float;");
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, minFocusDistance_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Cached field ID for minIso, a boxed java.lang.Integer.
        /// </summary>
        static IntPtr minIso_jfieldId;

        [global::Android.Runtime.Register ("minIso")]
        protected unsafe global::Java.Lang.Integer MinIso {
            get {
                if (minIso_jfieldId == IntPtr.Zero)
                    minIso_jfieldId = JNIEnv.GetFieldID (class_ref, "minIso", "Ljava/lang/Integer;");
                // Returns the managed peer of the Integer stored in minIso.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (JNIEnv.GetObjectField (Handle, minIso_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (minIso_jfieldId == IntPtr.Zero)
                    minIso_jfieldId = JNIEnv.GetFieldID (class_ref, "minIso", "Ljava/lang/Integer;");
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, minIso_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Cached field ID for the primitive boolean field opticalStabilizationSupported ("Z").
        /// </summary>
        static IntPtr opticalStabilizationSupported_jfieldId;

        [global::Android.Runtime.Register ("opticalStabilizationSupported")]
        protected unsafe bool OpticalStabilizationSupported {
            get {
                if (opticalStabilizationSupported_jfieldId == IntPtr.Zero)
                    opticalStabilizationSupported_jfieldId = JNIEnv.GetFieldID (class_ref, "opticalStabilizationSupported", "Z");
                // Primitive boolean read: no reference handling is needed.
                return JNIEnv.GetBooleanField (Handle, opticalStabilizationSupported_jfieldId);
            }
            set {
                if (opticalStabilizationSupported_jfieldId == IntPtr.Zero)
                    opticalStabilizationSupported_jfieldId = JNIEnv.GetFieldID (class_ref, "opticalStabilizationSupported", "Z");
                JNIEnv.SetField (Handle, opticalStabilizationSupported_jfieldId, value);
            }
        }

        /// <summary>
        /// Cached field ID for sensorPhysicalSize, an android.util.SizeF object.
        /// </summary>
        static IntPtr sensorPhysicalSize_jfieldId;

        [global::Android.Runtime.Register ("sensorPhysicalSize")]
        protected unsafe global::Android.Util.SizeF SensorPhysicalSize {
            get {
                if (sensorPhysicalSize_jfieldId == IntPtr.Zero)
                    sensorPhysicalSize_jfieldId = JNIEnv.GetFieldID (class_ref, "sensorPhysicalSize", "Landroid/util/SizeF;");
                // Maps the android.util.SizeF object to its managed Android.Util.SizeF peer,
                // taking ownership of the local reference.
                return global::Java.Lang.Object.GetObject<global::Android.Util.SizeF> (JNIEnv.GetObjectField (Handle, sensorPhysicalSize_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (sensorPhysicalSize_jfieldId == IntPtr.Zero)
                    sensorPhysicalSize_jfieldId = JNIEnv.GetFieldID (class_ref, "sensorPhysicalSize", "Landroid/util/SizeF;");
                // Creates a local reference to the SizeF peer for SetField and deletes it in the
                // finally block.
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, sensorPhysicalSize_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Holds the resolved Java class reference. It is passed by ref to FindClass, so the class
        /// is looked up once and reused afterwards.
        /// </summary>
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref {
            get {
                // Every field, method and constructor lookup in the outer class goes through here.
                // A wrong class path would make all of them fail.
                return JNIEnv.FindClass ("at/zalnelix/pelmerel/camera/CameraFeatures2", ref java_class_handle);
            }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType tell the runtime which Java class and managed type this
        /// binding stands for. IsOpticalStabilizationSupported compares against them to choose
        /// virtual or non-virtual dispatch.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (CameraFeatures2); }
        }

        /// <summary>
        /// Used when the runtime wraps a Java object that already exists. transfer states whether
        /// this wrapper takes ownership of javaReference.
        /// </summary>
        protected CameraFeatures2 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Cached constructor ID for (String, CameraCharacteristics). It is only used when the
        /// exact type being built is CameraFeatures2.
        /// </summary>
        static IntPtr id_ctor_Ljava_lang_String_Landroid_hardware_camera2_CameraCharacteristics_;
        [global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Landroid/hardware/camera2/CameraCharacteristics;)V", "")]
        public unsafe CameraFeatures2 (string cameraId, global::Android.Hardware.Camera2.CameraCharacteristics characteristics) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero Handle means a Java peer is already attached, for example when the Java
            // side created the object first. Creating a second Java object would orphan that one.
            if (Handle != IntPtr.Zero)
                return;

            // The Java string for cameraId is created before the try block, so the finally block
            // can always release it, whichever construction path runs or throws.
            IntPtr native_cameraId = JNIEnv.NewString (cameraId);
            try {
                // Two JValue slots, in the same order as the constructor signature: the string
                // first, then the CameraCharacteristics reference.
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (native_cameraId);
                __args [1] = new JValue (characteristics);
                // A managed subclass needs its own Java counterpart. StartCreateInstance with
                // GetType() targets that class, looking up the constructor by signature, instead
                // of the base Java class.
                if (GetType () != typeof (CameraFeatures2)) {
                    // The instance is allocated and bound to this managed object before its
                    // constructor runs. Callbacks made by the Java constructor can then already
                    // find the managed peer.
                    SetHandle (
                            JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;Landroid/hardware/camera2/CameraCharacteristics;)V", __args),
                            JniHandleOwnership.TransferLocalRef);
                    // Second phase: runs the Java constructor on the object allocated above, with
                    // the same arguments.
                    JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;Landroid/hardware/camera2/CameraCharacteristics;)V", __args);
                    return;
                }

                // Exact-type path: the constructor ID is looked up once and reused for later
                // instances.
                if (id_ctor_Ljava_lang_String_Landroid_hardware_camera2_CameraCharacteristics_ == IntPtr.Zero)
                    id_ctor_Ljava_lang_String_Landroid_hardware_camera2_CameraCharacteristics_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;Landroid/hardware/camera2/CameraCharacteristics;)V");
                // Same two-phase order as the subclass path: allocate and bind the handle first,
                // then run the constructor.
                SetHandle (
                        JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_Landroid_hardware_camera2_CameraCharacteristics_, __args),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_Landroid_hardware_camera2_CameraCharacteristics_, __args);
            } finally {
                // Deletes only the temporary Java string. The new object's handle is owned by this
                // instance through SetHandle.
                JNIEnv.DeleteLocalRef (native_cameraId);
            }
        }

        /// <summary>
        /// Cached ID of the no-argument Java constructor, used only for exact CameraFeatures2
        /// instances.
        /// </summary>
        static IntPtr id_ctor;
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        protected CameraFeatures2 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when a Java peer already exists, for the same reason as in the public
            // constructor.
            if (Handle != IntPtr.Zero)
                return;

              // Subclasses are created through their own Java type, so that Java-side dispatch
              // reaches managed overrides.
              if (GetType () != typeof (CameraFeatures2)) {
                  SetHandle (
                          JNIEnv.StartCreateInstance (GetType (), "()V"),
                          JniHandleOwnership.TransferLocalRef);
                  JNIEnv.FinishCreateInstance (Handle, "()V");
                  return;
              }

            // Looks up the "()V" constructor on first use and reuses it afterwards.
            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
            SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor),
                    JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
        }

        /// <summary>
        /// Cached native callback delegate for isOpticalStabilizationSupported. It is created at
        /// most once per process, on first request.
        /// </summary>
        static Delegate cb_isOpticalStabilizationSupported;
#pragma warning disable 0169
        /// <summary>
        /// Named in the Register attribute of IsOpticalStabilizationSupported. The runtime finds it
        /// by that name, not through a direct call, when it registers native methods for Java
        /// subclasses of a managed subclass.
        /// </summary>
        static Delegate GetIsOpticalStabilizationSupportedHandler ()
        {
            if (cb_isOpticalStabilizationSupported == null)
                cb_isOpticalStabilizationSupported = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsOpticalStabilizationSupported);
            return cb_isOpticalStabilizationSupported;
        }

        /// <summary>
        /// Entry point when Java calls isOpticalStabilizationSupported on an object backed by a
        /// managed subclass. The JNI caller still owns native__this, hence DoNotTransfer.
        /// </summary>
        static bool n_IsOpticalStabilizationSupported (IntPtr jnienv, IntPtr native__this)
        {
            global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures2 __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Goes through the virtual property, so a managed override is the code that answers
            // the Java call.
            return __this.IsOpticalStabilizationSupported;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached method ID for the Java isOpticalStabilizationSupported method.
        /// </summary>
        static IntPtr id_isOpticalStabilizationSupported;
        /// <summary>
        /// Calls the Java method rather than reading the field. The getter is virtual so managed
        /// subclasses can override it.
        /// </summary>
        public virtual unsafe bool IsOpticalStabilizationSupported {
            // Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures2']/method[@name='isOpticalStabilizationSupported' and count(parameter)=0]"
            [global::Android.Runtime.Register ("isOpticalStabilizationSupported", "()Z", "GetIsOpticalStabilizationSupportedHandler")]
            get {
                // The method ID is resolved on first access and reused on every later call.
                if (id_isOpticalStabilizationSupported == IntPtr.Zero)
                    id_isOpticalStabilizationSupported = JNIEnv.GetMethodID (class_ref, "isOpticalStabilizationSupported", "()Z");
                // For an exact CameraFeatures2 a normal virtual call is used. For a managed
                // subclass the base Java implementation is called non-virtually; otherwise a base
                // call from an override would dispatch back into the override without end.
                if (GetType () == ThresholdType)
                    return JNIEnv.CallBooleanMethod (Handle, id_isOpticalStabilizationSupported);
                else
                    return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isOpticalStabilizationSupported", "()Z"));
            }
        }

        /// <summary>
        /// Cached static method ID for getForAllCameras.
        /// </summary>
        static IntPtr id_getForAllCameras_Landroid_content_Context_;
        // Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures2']/method[@name='getForAllCameras' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [global::Android.Runtime.Register ("getForAllCameras", "(Landroid/content/Context;)[Lat/zalnelix/pelmerel/camera/CameraFeatures2;", "")]
        public static unsafe global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures2[] GetForAllCameras (global::Android.Content.Context context)
        {
            // Static lookup, because getForAllCameras belongs to the class, not to an instance. No
            // Handle is involved.
            if (id_getForAllCameras_Landroid_content_Context_ == IntPtr.Zero)
                id_getForAllCameras_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getForAllCameras", "(Landroid/content/Context;)[Lat/zalnelix/pelmerel/camera/CameraFeatures2;");
            // A single argument slot holding the Android Context.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (context);
            // The Java call returns a local reference to a CameraFeatures2[]. GetArray takes
            // ownership of it and converts the elements to managed CameraFeatures2 peers of the
            // given element type.
            return (global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures2[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_getForAllCameras_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef, typeof (global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures2));
        }

        // Metadata.xml XPath class reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures2.AutoExposureMode']"
        [global::Android.Runtime.Register ("at/zalnelix/pelmerel/camera/CameraFeatures2$AutoExposureMode", DoNotGenerateAcw=true)]
        public sealed class AutoExposureMode : global::Java.Lang.Enum {
            /// <summary>
            /// Cached static field ID of the OFF enum constant.
            /// </summary>
            static IntPtr OFF_jfieldId;

            [global::Android.Runtime.Register ("OFF")]
            public static global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures2.AutoExposureMode Off {
                get {
                    if (OFF_jfieldId == IntPtr.Zero)
                        OFF_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "OFF", "Lat/zalnelix/pelmerel/camera/CameraFeatures2$AutoExposureMode;");
                    // Reads the static field on the enum's own class and returns the managed peer
                    // of that constant.
                    return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures2.AutoExposureMode> (JNIEnv.GetStaticObjectField (class_ref, OFF_jfieldId), JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Cached static field ID of the ON constant.
            /// </summary>
            static IntPtr ON_jfieldId;

            [global::Android.Runtime.Register ("ON")]
            public static global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures2.AutoExposureMode On {
                get {
                    if (ON_jfieldId == IntPtr.Zero)
                        ON_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ON", "Lat/zalnelix/pelmerel/camera/CameraFeatures2$AutoExposureMode;");
                    // Same static-field read as Off, for ON.
                    return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures2.AutoExposureMode> (JNIEnv.GetStaticObjectField (class_ref, ON_jfieldId), JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Cached static field ID of the ON_ALWAYS_FLASH constant.
            /// </summary>
            static IntPtr ON_ALWAYS_FLASH_jfieldId;

            [global::Android.Runtime.Register ("ON_ALWAYS_FLASH")]
            public static global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures2.AutoExposureMode OnAlwaysFlash {
                get {
                    if (ON_ALWAYS_FLASH_jfieldId == IntPtr.Zero)
                        ON_ALWAYS_FLASH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ON_ALWAYS_FLASH", "Lat/zalnelix/pelmerel/camera/CameraFeatures2$AutoExposureMode;");
                    // Returns the managed peer of ON_ALWAYS_FLASH.
                    return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures2.AutoExposureMode> (JNIEnv.GetStaticObjectField (class_ref, ON_ALWAYS_FLASH_jfieldId), JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Cached static field ID of the ON_AUTO_FLASH constant.
            /// </summary>
            static IntPtr ON_AUTO_FLASH_jfieldId;

            [global::Android.Runtime.Register ("ON_AUTO_FLASH")]
            public static global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures2.AutoExposureMode OnAutoFlash {
                get {
                    if (ON_AUTO_FLASH_jfieldId == IntPtr.Zero)
                        ON_AUTO_FLASH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ON_AUTO_FLASH", "Lat/zalnelix/pelmerel/camera/CameraFeatures2$AutoExposureMode;");
                    // Returns the managed peer of ON_AUTO_FLASH.
                    return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures2.AutoExposureMode> (JNIEnv.GetStaticObjectField (class_ref, ON_AUTO_FLASH_jfieldId), JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Cached static field ID of the ON_AUTO_FLASH_REDEYE constant.
            /// </summary>
            static IntPtr ON_AUTO_FLASH_REDEYE_jfieldId;

            [global::Android.Runtime.Register ("ON_AUTO_FLASH_REDEYE")]
            public static global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures2.AutoExposureMode OnAutoFlashRedeye {
                get {
                    if (ON_AUTO_FLASH_REDEYE_jfieldId == IntPtr.Zero)
                        ON_AUTO_FLASH_REDEYE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ON_AUTO_FLASH_REDEYE", "Lat/zalnelix/pelmerel/camera/CameraFeatures2$AutoExposureMode;");
                    // Returns the managed peer of ON_AUTO_FLASH_REDEYE.
                    return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures2.AutoExposureMode> (JNIEnv.GetStaticObjectField (class_ref, ON_AUTO_FLASH_REDEYE_jfieldId), JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// The nested type keeps its own class handle cache, marked new to hide the inherited
            /// name. Its lookups then resolve against the enum class and not the outer class.
            /// </summary>
            internal static new IntPtr java_class_handle;
            internal static new IntPtr class_ref {
                get {
                    // The "$" in the JNI name marks AutoExposureMode as a nested class of
                    // CameraFeatures2 on the Java side.
                    return JNIEnv.FindClass ("at/zalnelix/pelmerel/camera/CameraFeatures2$AutoExposureMode", ref java_class_handle);
                }
            }

            /// <summary>
            /// Points the runtime at the enum's Java class rather than the outer class.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return typeof (AutoExposureMode); }
            }

            /// <summary>
            /// Internal, so managed code cannot create new enum values. Instances come only from
            /// wrapping existing Java constants.
            /// </summary>
            internal AutoExposureMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

            /// <summary>
            /// Cached static method ID for fromCamera2.
            /// </summary>
            static IntPtr id_fromCamera2_I;
            // Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures2.AutoExposureMode']/method[@name='fromCamera2' and count(parameter)=1 and parameter[1][@type='int']]"
            [global::Android.Runtime.Register ("fromCamera2", "(I)Lat/zalnelix/pelmerel/camera/CameraFeatures2$AutoExposureMode;", "")]
            public static unsafe global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures2.AutoExposureMode FromCamera2 (int mode)
            {
                // The int-to-constant mapping lives in the Java method. This binding only passes
                // mode through and wraps the result.
                if (id_fromCamera2_I == IntPtr.Zero)
                    id_fromCamera2_I = JNIEnv.GetStaticMethodID (class_ref, "fromCamera2", "(I)Lat/zalnelix/pelmerel/camera/CameraFeatures2$AutoExposureMode;");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (mode);
                // Returns the managed peer of whatever constant the Java method returns, with
                // ownership of the local reference transferred to GetObject.
                return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures2.AutoExposureMode> (JNIEnv.CallStaticObjectMethod  (class_ref, id_fromCamera2_I, __args), JniHandleOwnership.TransferLocalRef);
            }

            /// <summary>
            /// Cached method ID for toCamera2.
            /// </summary>
            static IntPtr id_toCamera2;
            // Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures2.AutoExposureMode']/method[@name='toCamera2' and count(parameter)=0]"
            [global::Android.Runtime.Register ("toCamera2", "()I", "")]
            public unsafe int ToCamera2 ()
            {
                // No ThresholdType check is needed here: the class is sealed, so a plain virtual
                // call always reaches the Java implementation.
                if (id_toCamera2 == IntPtr.Zero)
                    id_toCamera2 = JNIEnv.GetMethodID (class_ref, "toCamera2", "()I");
                try {
                    // Returns the int the Java method produces for this constant. It is the
                    // reverse direction of FromCamera2.
                    return JNIEnv.CallIntMethod (Handle, id_toCamera2);
                } finally {
                }
            }

            /// <summary>
            /// Cached method ID for the Java toString.
            /// </summary>
            static IntPtr id_toString;
            // Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures2.AutoExposureMode']/method[@name='toString' and count(parameter)=0]"
            [global::Android.Runtime.Register ("toString", "()Ljava/lang/String;", "")]
            public sealed override unsafe string ToString ()
            {
                // Sealed override: the managed ToString always reports the Java toString result
                // for this constant.
                if (id_toString == IntPtr.Zero)
                    id_toString = JNIEnv.GetMethodID (class_ref, "toString", "()Ljava/lang/String;");
                try {
                    // Converts the returned java.lang.String and frees its local reference.
                    return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_toString), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }

            /// <summary>
            /// Cached static method ID for valueOf.
            /// </summary>
            static IntPtr id_valueOf_Ljava_lang_String_;
            // Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures2.AutoExposureMode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/camera/CameraFeatures2$AutoExposureMode;", "")]
            public static unsafe global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures2.AutoExposureMode ValueOf (string name)
            {
                // Java's enum valueOf accepts only the exact name of a declared constant and
                // throws IllegalArgumentException for any other name.
                if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
                    id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lat/zalnelix/pelmerel/camera/CameraFeatures2$AutoExposureMode;");
                // The name becomes a local Java string, which is released in the finally block
                // after the call.
                IntPtr native_name = JNIEnv.NewString (name);
                try {
                    JValue* __args = stackalloc JValue [1];
                    __args [0] = new JValue (native_name);
                    return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures2.AutoExposureMode> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                } finally {
                    JNIEnv.DeleteLocalRef (native_name);
                }
            }

            /// <summary>
            /// Cached static method ID for values.
            /// </summary>
            static IntPtr id_values;
            // Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures2.AutoExposureMode']/method[@name='values' and count(parameter)=0]"
            [global::Android.Runtime.Register ("values", "()[Lat/zalnelix/pelmerel/camera/CameraFeatures2$AutoExposureMode;", "")]
            public static unsafe global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures2.AutoExposureMode[] Values ()
            {
                // Java's enum values() returns a new array on each call, so this returns a fresh
                // managed array every time.
                if (id_values == IntPtr.Zero)
                    id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lat/zalnelix/pelmerel/camera/CameraFeatures2$AutoExposureMode;");
                // Converts the returned Java array into a managed AutoExposureMode[], taking
                // ownership of the local reference.
                return (global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures2.AutoExposureMode[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::AT.Zalnelix.Pelmerel.Camera.CameraFeatures2.AutoExposureMode));
            }

        }
    }
}
