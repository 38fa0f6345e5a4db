/*
 * Connects a Java camera-open listener interface to C# in both directions through JNI.
 * ICameraOpenListener declares the error and opened callbacks, and each Register attribute names
 * the Java method, its JNI signature and the static handler getter in ICameraOpenListenerInvoker.
 * The invoker wraps an existing Java implementation: its constructor checks the handle against the
 * Java interface, keeps a global reference to the object's runtime class, and each managed call
 * resolves a method ID once and invokes the Java method with a stack-allocated argument array. The
 * static n_ methods run the other way, converting JNI arguments to managed objects and forwarding
 * them to the managed implementation. Dispose releases the global class reference.
 */
using System;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerel.Camera {
	/// <java-name>
	/// at/zalnelix/pelmerel/camera/CameraOpenListener
	/// </java-name>
	[global::Android.Runtime.Register ("at/zalnelix/pelmerel/camera/CameraOpenListener", DoNotGenerateAcw=true)]
	public partial interface ICameraOpenListener : global::Java.Lang.IObject {

		/// <java-name>
		/// onCameraError
		/// </java-name>
		[global::Android.Runtime.Register ("onCameraError", "(Ljava/lang/Exception;)V", "GetOnCameraError_Ljava_lang_Exception_Handler:AT.Zalnelix.Pelmerel.Camera.ICameraOpenListenerInvoker, ZendaVik.Droid")]
		void OnCameraError (global::Java.Lang.Exception e);

		/// <java-name>
		/// onCameraOpened
		/// </java-name>
		[global::Android.Runtime.Register ("onCameraOpened", "(Lat/zalnelix/pelmerel/camera/CameraController;II)V", "GetOnCameraOpened_Lat_zalnelix_pelmerel_camera_CameraController_IIHandler:AT.Zalnelix.Pelmerel.Camera.ICameraOpenListenerInvoker, ZendaVik.Droid")]
		void OnCameraOpened (global::AT.Zalnelix.Pelmerel.Camera.CameraController cameraController, int width, int height);

	}

	/// <summary>
	/// Lets managed callers invoke a listener that is implemented on the Java side, with every call
	/// forwarded through the wrapped handle.
	/// </summary>
	[global::Android.Runtime.Register ("at/zalnelix/pelmerel/camera/CameraOpenListener", DoNotGenerateAcw=true)]
	internal class ICameraOpenListenerInvoker : global::Java.Lang.Object, global::AT.Zalnelix.Pelmerel.Camera.ICameraOpenListener {

		/// <summary>
		/// Resolved once by the static initializer and used only by Validate for the instance-of
		/// check; it is the interface, while class_ref is the wrapped object's concrete class.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("at/zalnelix/pelmerel/camera/CameraOpenListener");

		/// <summary>
		/// Global reference to the wrapped object's runtime class. Method IDs are looked up against
		/// it, and Dispose deletes it.
		/// </summary>
		IntPtr class_ref;

		public static global::AT.Zalnelix.Pelmerel.Camera.ICameraOpenListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.ICameraOpenListener> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base-constructor call, so a handle of the wrong Java type throws
		/// InvalidCastException before any wrapper state exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "at.zalnelix.pelmerel.camera.CameraOpenListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing the field after the delete makes a second Dispose skip the delete, so the
			// global reference is never freed twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ICameraOpenListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is only valid in the current JNI
			// frame, so it is promoted to a global one and the local is freed right away.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ICameraOpenListenerInvoker); }
		}

		/// <summary>
		/// Cached in a static field so the delegate is created once and stays reachable while Java
		/// can still call it.
		/// </summary>
		static Delegate cb_onCameraError_Ljava_lang_Exception_;
		static Delegate GetOnCameraError_Ljava_lang_Exception_Handler ()
		{
			if (cb_onCameraError_Ljava_lang_Exception_ == null)
				cb_onCameraError_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnCameraError_Ljava_lang_Exception_);
			return cb_onCameraError_Ljava_lang_Exception_;
		}

		/// <summary>
		/// Called from Java. DoNotTransfer is used because the references passed in belong to the
		/// Java caller, so the wrappers must not delete them.
		/// </summary>
		static void n_OnCameraError_Ljava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e)
		{
			global::AT.Zalnelix.Pelmerel.Camera.ICameraOpenListener __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.ICameraOpenListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Exception e = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_e, JniHandleOwnership.DoNotTransfer);
			__this.OnCameraError (e);
		}

		IntPtr id_onCameraError_Ljava_lang_Exception_;
		public unsafe void OnCameraError (global::Java.Lang.Exception e)
		{
			// Method ID cached per instance and resolved against class_ref on first use.
			if (id_onCameraError_Ljava_lang_Exception_ == IntPtr.Zero)
				id_onCameraError_Ljava_lang_Exception_ = JNIEnv.GetMethodID (class_ref, "onCameraError", "(Ljava/lang/Exception;)V");
			// One JValue slot per Java parameter, in signature order.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (e);
			JNIEnv.CallVoidMethod  (Handle, id_onCameraError_Ljava_lang_Exception_, __args);
		}

		static Delegate cb_onCameraOpened_Lat_zalnelix_pelmerel_camera_CameraController_II;
		static Delegate GetOnCameraOpened_Lat_zalnelix_pelmerel_camera_CameraController_IIHandler ()
		{
			if (cb_onCameraOpened_Lat_zalnelix_pelmerel_camera_CameraController_II == null)
				cb_onCameraOpened_Lat_zalnelix_pelmerel_camera_CameraController_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int>) n_OnCameraOpened_Lat_zalnelix_pelmerel_camera_CameraController_II);
			return cb_onCameraOpened_Lat_zalnelix_pelmerel_camera_CameraController_II;
		}

		/// <summary>
		/// Width and height arrive as plain JNI ints and pass through unchanged; only the
		/// controller handle needs wrapping.
		/// </summary>
		static void n_OnCameraOpened_Lat_zalnelix_pelmerel_camera_CameraController_II (IntPtr jnienv, IntPtr native__this, IntPtr native_cameraController, int width, int height)
		{
			global::AT.Zalnelix.Pelmerel.Camera.ICameraOpenListener __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.ICameraOpenListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AT.Zalnelix.Pelmerel.Camera.CameraController cameraController = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.CameraController> (native_cameraController, JniHandleOwnership.DoNotTransfer);
			__this.OnCameraOpened (cameraController, width, height);
		}

		IntPtr id_onCameraOpened_Lat_zalnelix_pelmerel_camera_CameraController_II;
		public unsafe void OnCameraOpened (global::AT.Zalnelix.Pelmerel.Camera.CameraController cameraController, int width, int height)
		{
			if (id_onCameraOpened_Lat_zalnelix_pelmerel_camera_CameraController_II == IntPtr.Zero)
				id_onCameraOpened_Lat_zalnelix_pelmerel_camera_CameraController_II = JNIEnv.GetMethodID (class_ref, "onCameraOpened", "(Lat/zalnelix/pelmerel/camera/CameraController;II)V");
			// Slot order must match "(L...CameraController;II)V": controller first, then width,
			// then height.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (cameraController);
			__args [1] = new JValue (width);
			__args [2] = new JValue (height);
			JNIEnv.CallVoidMethod  (Handle, id_onCameraOpened_Lat_zalnelix_pelmerel_camera_CameraController_II, __args);
		}

	}

}
