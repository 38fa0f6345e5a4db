/*
 * Lets C# code read and write the fields of a Java camera-features object through JNI, and call
 * one of its methods. Each property looks up its field ID on first use, stores it in a static
 * shared by all instances, and then reads or writes that field on the object's Handle. List fields
 * are converted through JavaList. The constructor creates the Java peer through its (int, Camera)
 * constructor. IsAutoExposureLockSupported calls into Java, and Java can call back into it through
 * the registered handler.
 */
using System;
using Android.Runtime;
using Java.Interop;
using System.Collections;
using System.Collections.Generic;

namespace AT.Zalnelix.Pelmerel.Camera {
	[Register ("at/zalnelix/pelmerel/camera/CameraFeatures1", DoNotGenerateAcw=true)]
	public class CameraFeatures1 : AT.Zalnelix.Pelmerel.Camera.CameraFeatures {

		/// <summary>
		/// The field ID is looked up once by both accessors and cached in cameraId_jfieldId; "I" is
		/// the JNI descriptor for a Java int field.
		/// </summary>
		[Register ("cameraId")]
		protected int CameraId {
			get {
				if (cameraId_jfieldId == IntPtr.Zero)
					cameraId_jfieldId = JNIEnv.GetFieldID (class_ref, "cameraId", "I");
				return JNIEnv.GetIntField (Handle, cameraId_jfieldId);
			}
			set {
				if (cameraId_jfieldId == IntPtr.Zero)
					cameraId_jfieldId = JNIEnv.GetFieldID (class_ref, "cameraId", "I");
				JNIEnv.SetField (Handle, cameraId_jfieldId, value);
			}
		}
		/// <summary>
		/// Caches the resolved Java class; FindClass fills it through the ref argument on the first
		/// class_ref access.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("at/zalnelix/pelmerel/camera/CameraFeatures1", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let IsAutoExposureLockSupported tell an exact instance
		/// from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (CameraFeatures1); }
		}

		/// <summary>
		/// Wraps an existing Java object by handle, with the given ownership transfer, instead of
		/// creating a new one.
		/// </summary>
		protected CameraFeatures1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("flashModes")]
		protected IList FlashModes {
			get {
				if (flashModes_jfieldId == IntPtr.Zero)
					flashModes_jfieldId = JNIEnv.GetFieldID (class_ref, "flashModes", "Ljava/util/List;");
				// TransferLocalRef hands the local reference returned by GetObjectField to the
				// wrapper, so it is not deleted here.
				return JavaList.FromJniHandle (JNIEnv.GetObjectField (Handle, flashModes_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (flashModes_jfieldId == IntPtr.Zero)
					flashModes_jfieldId = JNIEnv.GetFieldID (class_ref, "flashModes", "Ljava/util/List;");
				// ToLocalJniHandle creates a local reference that the finally block deletes even
				// if SetField throws, so repeated sets do not accumulate local references.
				IntPtr native_value = JavaList.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, flashModes_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Register ("focalLength")]
		protected float FocalLength {
			get {
				if (focalLength_jfieldId == IntPtr.Zero)
					focalLength_jfieldId = JNIEnv.GetFieldID (class_ref, "focalLength", "F");
				return JNIEnv.GetFloatField (Handle, focalLength_jfieldId);
			}
			set {
				if (focalLength_jfieldId == IntPtr.Zero)
					focalLength_jfieldId = JNIEnv.GetFieldID (class_ref, "focalLength", "F");
				JNIEnv.SetField (Handle, focalLength_jfieldId, value);
			}
		}

		[Register ("maxDetectedFaces")]
		protected int MaxDetectedFaces {
			get {
				if (maxDetectedFaces_jfieldId == IntPtr.Zero)
					maxDetectedFaces_jfieldId = JNIEnv.GetFieldID (class_ref, "maxDetectedFaces", "I");
				return JNIEnv.GetIntField (Handle, maxDetectedFaces_jfieldId);
			}
			set {
				if (maxDetectedFaces_jfieldId == IntPtr.Zero)
					maxDetectedFaces_jfieldId = JNIEnv.GetFieldID (class_ref, "maxDetectedFaces", "I");
				JNIEnv.SetField (Handle, maxDetectedFaces_jfieldId, value);
			}
		}

		[Register ("maxZoom")]
		protected int MaxZoom {
			get {
				if (maxZoom_jfieldId == IntPtr.Zero)
					maxZoom_jfieldId = JNIEnv.GetFieldID (class_ref, "maxZoom", "I");
				return JNIEnv.GetIntField (Handle, maxZoom_jfieldId);
			}
			set {
				if (maxZoom_jfieldId == IntPtr.Zero)
					maxZoom_jfieldId = JNIEnv.GetFieldID (class_ref, "maxZoom", "I");
				JNIEnv.SetField (Handle, maxZoom_jfieldId, value);
			}
		}

		[Register ("zoomRatios")]
		protected IList ZoomRatios {
			get {
				if (zoomRatios_jfieldId == IntPtr.Zero)
					zoomRatios_jfieldId = JNIEnv.GetFieldID (class_ref, "zoomRatios", "Ljava/util/List;");
				// Uses the same reference handling as FlashModes: the getter passes ownership to
				// the wrapper, and the setter frees its temporary reference.
				return JavaList.FromJniHandle (JNIEnv.GetObjectField (Handle, zoomRatios_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (zoomRatios_jfieldId == IntPtr.Zero)
					zoomRatios_jfieldId = JNIEnv.GetFieldID (class_ref, "zoomRatios", "Ljava/util/List;");
				IntPtr native_value = JavaList.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, zoomRatios_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr id_ctor_ILandroid_hardware_Camera_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures1']/constructor[@name='CameraFeatures1' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='android.hardware.Camera']]"
		[Register (".ctor", "(ILandroid/hardware/Camera;)V", "")]
		public unsafe CameraFeatures1 (int cameraId, Android.Hardware.Camera camera) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java peer is already attached, so no second instance is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// The argument order must match the (int, Camera) signature: cameraId goes at index 0
			// and camera at index 1.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (cameraId);
			__args [1] = new JValue (camera);
			// For a managed subclass, the instance is created from the subclass's own registered
			// Java class by signature, so the peer matches the runtime type.
			if (GetType () != typeof (CameraFeatures1)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "(ILandroid/hardware/Camera;)V", __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(ILandroid/hardware/Camera;)V", __args);
				return;
			}

			// The constructor method ID for this exact class is resolved once and reused on later
			// constructions.
			if (id_ctor_ILandroid_hardware_Camera_ == IntPtr.Zero)
				id_ctor_ILandroid_hardware_Camera_ = JNIEnv.GetMethodID (class_ref, "<init>", "(ILandroid/hardware/Camera;)V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_ILandroid_hardware_Camera_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_ILandroid_hardware_Camera_, __args);
		}

		static Delegate cb_isAutoExposureLockSupported;
		static IntPtr id_isAutoExposureLockSupported;
#pragma warning disable 0169
		/// <summary>
		/// Builds the callback delegate on first request and returns the cached one afterwards; the
		/// Register attribute on the getter names this method.
		/// </summary>
		static Delegate GetIsAutoExposureLockSupportedHandler ()
		{
			if (cb_isAutoExposureLockSupported == null)
				cb_isAutoExposureLockSupported = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAutoExposureLockSupported);
			return cb_isAutoExposureLockSupported;
		}

		/// <summary>
		/// Entry point when Java calls the method: it maps native__this to its managed wrapper
		/// without taking ownership, then reads the managed property, which may be an override.
		/// </summary>
		static bool n_IsAutoExposureLockSupported (IntPtr jnienv, IntPtr native__this)
		{
			CameraFeatures1 __this = Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Camera.CameraFeatures1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsAutoExposureLockSupported;
		}
#pragma warning restore 0169
		
	// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='CameraFeatures1']/method[@name='isAutoExposureLockSupported' and count(parameter)=0]"
		public virtual bool IsAutoExposureLockSupported {
			[Register ("isAutoExposureLockSupported", "()Z", "GetIsAutoExposureLockSupportedHandler")]
			get {
		if (id_isAutoExposureLockSupported == IntPtr.Zero)
			id_isAutoExposureLockSupported = JNIEnv.GetMethodID (class_ref, "isAutoExposureLockSupported", "()Z");
	try {
		// An exact instance makes a normal virtual call. A subclass calls this class's Java
		// implementation nonvirtually, so a managed override that calls base does not loop back
		// through Java dispatch.
		if (GetType () == ThresholdType)
			return JNIEnv.CallBooleanMethod  (Handle, id_isAutoExposureLockSupported);
		else
			return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isAutoExposureLockSupported", "()Z"));
			} finally {
			}
			}
		}
	

		/// <summary>
		/// A zero value means that field's ID has not been looked up yet; each property resolves
		/// its own on first access.
		/// </summary>
		static IntPtr cameraId_jfieldId;
		static IntPtr flashModes_jfieldId;
		static IntPtr focalLength_jfieldId;
		static IntPtr maxDetectedFaces_jfieldId;
		static IntPtr maxZoom_jfieldId;
		static IntPtr zoomRatios_jfieldId;
	}
}
