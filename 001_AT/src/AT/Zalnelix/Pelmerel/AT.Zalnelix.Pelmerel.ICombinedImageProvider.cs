/*
 * Wraps a Java object of the at/zalnelix/pelmerel/CombinedImageProvider class so managed code can
 * ask it for images and request high-resolution captures through JNI. Calls from managed code look
 * up a method ID on the wrapped object's own class the first time they are used, then invoke it on
 * the object's handle. Calls from Java go through the static n_ functions instead. Their delegates
 * are built on demand and cached. Each one finds the managed peer for the Java receiver and
 * forwards to the matching interface member. The constructor creates the global class reference
 * that every method ID lookup depends on, and Dispose releases it.
 */
using System;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerel {

	// Metadata.xml XPath interface reference: path="/api/package[@name='at.zalnelix.pelmerel']/interface[@name='CombinedImageProvider']"
	[global::Android.Runtime.Register ("at/zalnelix/pelmerel/CombinedImageProvider", DoNotGenerateAcw=true)]
	internal class ICombinedImageProviderInvoker : global::Java.Lang.Object, global::AT.Zalnelix.Pelmerel.ICombinedImageProvider {

		/// <summary>
		/// Resolved once when the type is initialized. It is used only by Validate to check that a
		/// handle really is an instance of the interface's Java class.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("at/zalnelix/pelmerel/CombinedImageProvider");
		/// <summary>
		/// Global reference to the runtime class of the wrapped object, not the interface class.
		/// Method IDs are resolved against it, so they match the object's actual implementation. It
		/// is zero after Dispose.
		/// </summary>
		IntPtr class_ref;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ICombinedImageProviderInvoker); }
		}
		
		/// <summary>
		/// Returns the managed object already bound to the handle, or wraps it. The transfer flag
		/// says whether ownership of the JNI reference passes to the wrapper.
		/// </summary>
		public static new global::AT.Zalnelix.Pelmerel.ICombinedImageProvider GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.ICombinedImageProvider> (handle, transfer);
		}
		
		/// <summary>
		/// Called as the base constructor's argument, so a handle of the wrong class throws
		/// InvalidCastException before the base class wraps it. The message names the handle's real
		/// class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "at.zalnelix.pelmerel.CombinedImageProvider"));
			return handle;
		}

		/// <summary>
		/// Releases the class reference before the base disposes the object handle. Zeroing the
		/// field means a second Dispose skips DeleteGlobalRef instead of freeing the same reference
		/// twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}
			
		public ICombinedImageProviderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which becomes invalid once the current
			// native call returns. It is promoted to a global reference so class_ref outlives the
			// constructor, and the local copy is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
		
		static Delegate cb_hasNewImage;
#pragma warning disable 0169
		/// <summary>
		/// Builds the Java-to-managed delegate on first request and keeps it in the static field.
		/// This stops the delegate from being collected while Java can still call it.
		/// </summary>
		static Delegate GetHasNewImageHandler ()
		{
			if (cb_hasNewImage == null)
				cb_hasNewImage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasNewImage);
			return cb_hasNewImage;
		}

		/// <summary>
		/// Entry point for Java calling hasNewImage on a managed implementation. DoNotTransfer
		/// leaves ownership of the receiver reference with the Java caller.
		/// </summary>
		static bool n_HasNewImage (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.ICombinedImageProvider __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.ICombinedImageProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasNewImage;
		}
#pragma warning restore 0169

		IntPtr id_hasNewImage;
		public bool HasNewImage {
			get {
				// A zero ID means the method has not been looked up yet. The signature "()Z" means
				// no arguments and a boolean result.
				if (id_hasNewImage == IntPtr.Zero)
					id_hasNewImage = JNIEnv.GetMethodID (class_ref, "hasNewImage", "()Z");
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_hasNewImage);
			}
		}
		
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
			global::AT.Zalnelix.Pelmerel.ICombinedImageProvider __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.ICombinedImageProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands Java a new local reference to the returned image. Java receives the reference
			// as the method's result.
			return JNIEnv.ToLocalJniHandle (__this.NewImage);
		}
#pragma warning restore 0169

		IntPtr id_getNewImage;
		public global::AT.Zalnelix.Pelmerel.Models.PelmerelImage NewImage {
			get {
				if (id_getNewImage == IntPtr.Zero)
					id_getNewImage = JNIEnv.GetMethodID (class_ref, "getNewImage", "()Lat/zalnelix/pelmerel/models/PelmerelImage;");
				// TransferLocalRef lets the returned wrapper take over the local reference from
				// CallObjectMethod, so the call does not leak a reference.
				return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Models.PelmerelImage> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getNewImage), JniHandleOwnership.TransferLocalRef);
			}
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
			global::AT.Zalnelix.Pelmerel.ICombinedImageProvider __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.ICombinedImageProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The listener handle is borrowed from the Java caller and wrapped without taking
			// ownership.
			global::AT.Zalnelix.Pelmerel.Camera.IHighResolutionImageListener highResolutionImageListener = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.IHighResolutionImageListener> (native_highResolutionImageListener, JniHandleOwnership.DoNotTransfer);
			__this.SetHighResolutionImageListener (highResolutionImageListener);
		}
#pragma warning restore 0169

		IntPtr id_setHighResolutionImageListener_Lat_zalnelix_pelmerel_camera_HighResolutionImageListener_;
		public unsafe void SetHighResolutionImageListener (global::AT.Zalnelix.Pelmerel.Camera.IHighResolutionImageListener highResolutionImageListener)
		{
			if (id_setHighResolutionImageListener_Lat_zalnelix_pelmerel_camera_HighResolutionImageListener_ == IntPtr.Zero)
				id_setHighResolutionImageListener_Lat_zalnelix_pelmerel_camera_HighResolutionImageListener_ = JNIEnv.GetMethodID (class_ref, "setHighResolutionImageListener", "(Lat/zalnelix/pelmerel/camera/HighResolutionImageListener;)V");
			// A one-slot argument buffer on the stack. It needs no cleanup and lasts only for this
			// call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (highResolutionImageListener);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setHighResolutionImageListener_Lat_zalnelix_pelmerel_camera_HighResolutionImageListener_, __args);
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
			global::AT.Zalnelix.Pelmerel.ICombinedImageProvider __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.ICombinedImageProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TakeHighResolutionImage ();
		}
#pragma warning restore 0169

		IntPtr id_takeHighResolutionImage;
		public void TakeHighResolutionImage ()
		{
			if (id_takeHighResolutionImage == IntPtr.Zero)
				id_takeHighResolutionImage = JNIEnv.GetMethodID (class_ref, "takeHighResolutionImage", "()V");
			// Void call with no arguments. Any result of the capture comes back through whatever
			// listener was set earlier.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_takeHighResolutionImage);
		}

	}
}
