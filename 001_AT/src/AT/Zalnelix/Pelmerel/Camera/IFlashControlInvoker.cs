/*
 * Wraps a Java object implementing FlashControl so .NET code can call its four setters, and
 * supplies static native entry points so Java can call a managed implementation. Construction
 * validates the handle, then stores a global reference to the object's concrete class; Dispose
 * deletes that reference. Each managed setter resolves its method ID against class_ref on first
 * use, packs its argument into one stack-allocated JValue and calls the Java void method on this
 * handle. Each n_ callback does the reverse: it wraps the Java receiver and argument as managed
 * objects and calls the interface method.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerel.Camera
{
	[Register ("at/zalnelix/pelmerel/camera/FlashControl", DoNotGenerateAcw=true)]
	internal class IFlashControlInvoker : global::Java.Lang.Object, global::AT.Zalnelix.Pelmerel.Camera.IFlashControl {
		/// <summary>
		/// Resolved once per type when the type is initialised; Validate checks incoming handles
		/// against it.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("at/zalnelix/pelmerel/camera/FlashControl");

		/// <summary>
		/// Global reference to the wrapped object's runtime class, released in Dispose.
		/// </summary>
		IntPtr class_ref;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IFlashControlInvoker); }
		}

		public static new IFlashControl GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Camera.IFlashControl> (handle, transfer);
		}

		/// <summary>
		/// Throws InvalidCastException, naming the actual Java class, when the handle does not
		/// implement FlashControl; the check runs before the base constructor stores the handle.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "at.zalnelix.pelmerel.camera.FlashControl"));
			return handle;
		}

		/// <summary>
		/// Deleting and zeroing the class reference first makes repeated Dispose calls harmless
		/// before the base releases the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The local class reference from GetObjectClass is made global and the local one freed,
		/// keeping the local reference table from growing.
		/// </summary>
		public IFlashControlInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Created on the first request and cached; JNINativeWrapper.CreateDelegate wraps the
		/// callback so managed exceptions are marshalled back to Java instead of crossing the
		/// boundary unhandled.
		/// </summary>
		static Delegate cb_setAutoModeEnabled_Z;
		static Delegate GetSetAutoModeEnabled_ZHandler ()
		{
			if (cb_setAutoModeEnabled_Z == null)
				cb_setAutoModeEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetAutoModeEnabled_Z);
			return cb_setAutoModeEnabled_Z;
		}

		/// <summary>
		/// Java passes the boolean directly, so only the receiver needs wrapping.
		/// </summary>
		static void n_SetAutoModeEnabled_Z (IntPtr jnienv, IntPtr native__this, bool isEnabled)
		{
			global::AT.Zalnelix.Pelmerel.Camera.IFlashControl __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.IFlashControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAutoModeEnabled (isEnabled);
		}

		IntPtr id_setAutoModeEnabled_Z;
		public unsafe void SetAutoModeEnabled (bool isEnabled)
		{
			// Method ID lookup happens once per instance; later calls reuse it.
			if (id_setAutoModeEnabled_Z == IntPtr.Zero)
				id_setAutoModeEnabled_Z = JNIEnv.GetMethodID (class_ref, "setAutoModeEnabled", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (isEnabled);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setAutoModeEnabled_Z, __args);
		}

		/// <summary>
		/// Cached delegate for the setCameraController native callback, built lazily like the
		/// others.
		/// </summary>
		static Delegate cb_setCameraController_Lat_zalnelix_pelmerel_camera_CameraController_;
		static Delegate GetSetCameraController_Lat_zalnelix_pelmerel_camera_CameraController_Handler ()
		{
			if (cb_setCameraController_Lat_zalnelix_pelmerel_camera_CameraController_ == null)
				cb_setCameraController_Lat_zalnelix_pelmerel_camera_CameraController_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCameraController_Lat_zalnelix_pelmerel_camera_CameraController_);
			return cb_setCameraController_Lat_zalnelix_pelmerel_camera_CameraController_;
		}

		/// <summary>
		/// The controller is wrapped with DoNotTransfer because the reference belongs to the
		/// calling Java frame.
		/// </summary>
		static void n_SetCameraController_Lat_zalnelix_pelmerel_camera_CameraController_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cameraController)
		{
			global::AT.Zalnelix.Pelmerel.Camera.IFlashControl __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.IFlashControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AT.Zalnelix.Pelmerel.Camera.CameraController cameraController = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraController> (native_cameraController, JniHandleOwnership.DoNotTransfer);
			__this.SetCameraController (cameraController);
		}

		IntPtr id_setCameraController_Lat_zalnelix_pelmerel_camera_CameraController_;
		public unsafe void SetCameraController (global::AT.Zalnelix.Pelmerel.Camera.CameraController cameraController)
		{
			// The JNI signature must match the Java method exactly or GetMethodID fails.
			if (id_setCameraController_Lat_zalnelix_pelmerel_camera_CameraController_ == IntPtr.Zero)
				id_setCameraController_Lat_zalnelix_pelmerel_camera_CameraController_ = JNIEnv.GetMethodID (class_ref, "setCameraController", "(Lat/zalnelix/pelmerel/camera/CameraController;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (cameraController);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setCameraController_Lat_zalnelix_pelmerel_camera_CameraController_, __args);
		}

		/// <summary>
		/// Lazily built, cached delegate for the setFlashOnIfAuto callback.
		/// </summary>
		static Delegate cb_setFlashOnIfAuto_Z;
		static Delegate GetSetFlashOnIfAuto_ZHandler ()
		{
			if (cb_setFlashOnIfAuto_Z == null)
				cb_setFlashOnIfAuto_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetFlashOnIfAuto_Z);
			return cb_setFlashOnIfAuto_Z;
		}

		/// <summary>
		/// Forwards the Java boolean unchanged to the managed implementation.
		/// </summary>
		static void n_SetFlashOnIfAuto_Z (IntPtr jnienv, IntPtr native__this, bool isOn)
		{
			global::AT.Zalnelix.Pelmerel.Camera.IFlashControl __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.IFlashControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetFlashOnIfAuto (isOn);
		}

		IntPtr id_setFlashOnIfAuto_Z;
		public unsafe void SetFlashOnIfAuto (bool isOn)
		{
			// Resolved on first call against this instance's class reference.
			if (id_setFlashOnIfAuto_Z == IntPtr.Zero)
				id_setFlashOnIfAuto_Z = JNIEnv.GetMethodID (class_ref, "setFlashOnIfAuto", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (isOn);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setFlashOnIfAuto_Z, __args);
		}

		/// <summary>
		/// Lazily built, cached delegate for the setMode callback.
		/// </summary>
		static Delegate cb_setMode_Lat_zalnelix_pelmerel_camera_FlashControl_Mode_;
		static Delegate GetSetMode_Lat_zalnelix_pelmerel_camera_FlashControl_Mode_Handler ()
		{
			if (cb_setMode_Lat_zalnelix_pelmerel_camera_FlashControl_Mode_ == null)
				cb_setMode_Lat_zalnelix_pelmerel_camera_FlashControl_Mode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMode_Lat_zalnelix_pelmerel_camera_FlashControl_Mode_);
			return cb_setMode_Lat_zalnelix_pelmerel_camera_FlashControl_Mode_;
		}

		/// <summary>
		/// The Java enum constant arrives as a reference and is wrapped as FlashControlMode before
		/// dispatch.
		/// </summary>
		static void n_SetMode_Lat_zalnelix_pelmerel_camera_FlashControl_Mode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mode)
		{
			global::AT.Zalnelix.Pelmerel.Camera.IFlashControl __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.IFlashControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AT.Zalnelix.Pelmerel.Camera.FlashControlMode mode = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.FlashControlMode> (native_mode, JniHandleOwnership.DoNotTransfer);
			__this.SetMode (mode);
		}

		IntPtr id_setMode_Lat_zalnelix_pelmerel_camera_FlashControl_Mode_;
		public unsafe void SetMode (global::AT.Zalnelix.Pelmerel.Camera.FlashControlMode mode)
		{
			// The signature names the nested FlashControl$Mode type, matching the class that
			// FlashControlMode is registered to.
			if (id_setMode_Lat_zalnelix_pelmerel_camera_FlashControl_Mode_ == IntPtr.Zero)
				id_setMode_Lat_zalnelix_pelmerel_camera_FlashControl_Mode_ = JNIEnv.GetMethodID (class_ref, "setMode", "(Lat/zalnelix/pelmerel/camera/FlashControl$Mode;)V");
			// One argument slot holds the mode's Java reference for the call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (mode);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setMode_Lat_zalnelix_pelmerel_camera_FlashControl_Mode_, __args);
		}

	}
}
