/*
 * Wraps a Java object implementing HighResolutionImageListener so .NET can call its OnError and
 * OnImageTaken methods, and provides static entry points so Java can call a managed
 * implementation. The constructor validates the handle and keeps a global reference to the
 * object's concrete class, which Dispose deletes. Outgoing calls resolve a method ID once per
 * instance and pass one JValue argument; incoming n_ callbacks wrap the receiver and argument
 * without taking ownership and dispatch to the interface.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerel.Camera
{
	[Register ("at/zalnelix/pelmerel/camera/HighResolutionImageListener", DoNotGenerateAcw=true)]
	internal class IHighResolutionImageListenerInvoker : global::Java.Lang.Object, global::AT.Zalnelix.Pelmerel.Camera.IHighResolutionImageListener {
		/// <summary>
		/// Interface class looked up once per type; used only for the instance check in Validate.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("at/zalnelix/pelmerel/camera/HighResolutionImageListener");

		/// <summary>
		/// Global class reference for this instance; zero after Dispose.
		/// </summary>
		IntPtr class_ref;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IHighResolutionImageListenerInvoker); }
		}

		public static new IHighResolutionImageListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Camera.IHighResolutionImageListener> (handle, transfer);
		}

		/// <summary>
		/// Rejects handles whose Java object does not implement the listener, before the base
		/// constructor takes them.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "at.zalnelix.pelmerel.camera.HighResolutionImageListener"));
			return handle;
		}

		/// <summary>
		/// Frees the global class reference exactly once, then lets the base dispose the instance
		/// handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Turns the local class reference into a global one for method-ID lookups across calls,
		/// then frees the local reference.
		/// </summary>
		public IHighResolutionImageListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for the onError native callback, created on first request.
		/// </summary>
		static Delegate cb_onError_Ljava_lang_Throwable_;
		static Delegate GetOnError_Ljava_lang_Throwable_Handler ()
		{
			if (cb_onError_Ljava_lang_Throwable_ == null)
				cb_onError_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnError_Ljava_lang_Throwable_);
			return cb_onError_Ljava_lang_Throwable_;
		}

		/// <summary>
		/// Wraps the Java receiver and Throwable with DoNotTransfer, since Java keeps ownership of
		/// the references it passed.
		/// </summary>
		static void n_OnError_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e)
		{
			global::AT.Zalnelix.Pelmerel.Camera.IHighResolutionImageListener __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.IHighResolutionImageListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable e = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_e, JniHandleOwnership.DoNotTransfer);
			__this.OnError (e);
		}

		IntPtr id_onError_Ljava_lang_Throwable_;
		/// <summary>
		/// Resolves onError on first use, then calls it on the Java object with the Throwable as
		/// the single argument.
		/// </summary>
		public unsafe void OnError (global::Java.Lang.Throwable e)
		{
			if (id_onError_Ljava_lang_Throwable_ == IntPtr.Zero)
				id_onError_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "onError", "(Ljava/lang/Throwable;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (e);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onError_Ljava_lang_Throwable_, __args);
		}

		/// <summary>
		/// Cached delegate for the onImageTaken native callback, created on first request.
		/// </summary>
		static Delegate cb_onImageTaken_Lat_zalnelix_pelmerel_models_PelmerelImage_;
		static Delegate GetOnImageTaken_Lat_zalnelix_pelmerel_models_PelmerelImage_Handler ()
		{
			if (cb_onImageTaken_Lat_zalnelix_pelmerel_models_PelmerelImage_ == null)
				cb_onImageTaken_Lat_zalnelix_pelmerel_models_PelmerelImage_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnImageTaken_Lat_zalnelix_pelmerel_models_PelmerelImage_);
			return cb_onImageTaken_Lat_zalnelix_pelmerel_models_PelmerelImage_;
		}

		/// <summary>
		/// Wraps the incoming image reference as a managed PelmerelImage before calling the managed
		/// listener.
		/// </summary>
		static void n_OnImageTaken_Lat_zalnelix_pelmerel_models_PelmerelImage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_image)
		{
			global::AT.Zalnelix.Pelmerel.Camera.IHighResolutionImageListener __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.IHighResolutionImageListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AT.Zalnelix.Pelmerel.Models.PelmerelImage image = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Models.PelmerelImage> (native_image, JniHandleOwnership.DoNotTransfer);
			__this.OnImageTaken (image);
		}

		IntPtr id_onImageTaken_Lat_zalnelix_pelmerel_models_PelmerelImage_;
		public unsafe void OnImageTaken (global::AT.Zalnelix.Pelmerel.Models.PelmerelImage image)
		{
			// The method ID is looked up once per instance and reused on later calls.
			if (id_onImageTaken_Lat_zalnelix_pelmerel_models_PelmerelImage_ == IntPtr.Zero)
				id_onImageTaken_Lat_zalnelix_pelmerel_models_PelmerelImage_ = JNIEnv.GetMethodID (class_ref, "onImageTaken", "(Lat/zalnelix/pelmerel/models/PelmerelImage;)V");
			// A single stack slot is enough for the one image argument.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (image);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onImageTaken_Lat_zalnelix_pelmerel_models_PelmerelImage_, __args);
		}

	}
}
