/*
 * Lets .NET code and Java code share the Java interface for asking for a high-resolution image and
 * for setting the listener that receives it. The invoker wraps a Java object that implements the
 * interface. Each .NET call looks up the Java method ID once per invoker, keeps it in a field, and
 * calls the method on the wrapped handle. Calls coming from Java go through a static n_ callback,
 * reached through a delegate that a Get...Handler method creates on first use. The invoker holds a
 * global reference to the object's runtime class from construction until Dispose.
 */
using System;
using Java.Interop;
using Android.Runtime;
using Java.Lang;

namespace AT.Zalnelix.Pelmerel.Camera
{
    /// <summary>
    /// HighResolutionImageProvider an interface for adding support for high resolution images.
    /// </summary>
    [Register("at/zalnelix/pelmerel/camera/HighResolutionImageProvider", DoNotGenerateAcw = true)]
    public interface IHighResolutionImageProvider : IJavaObject
    {

        /// <summary>
        /// The third Register string names the invoker method that supplies the native callback
        /// delegate, plus the assembly to load it from. Renaming that handler method breaks the
        /// path from Java to .NET.
        /// </summary>
        [Register("setHighResolutionImageListener", "(Lat/zalnelix/pelmerel/camera/HighResolutionImageListener;)V", "GetSetHighResolutionImageListener_Lat_zalnelix_pelmerel_camera_HighResolutionImageListener_Handler:AT.Zalnelix.Pelmerel.Camera.IHighResolutionImageProviderInvoker, ZendaVik.Droid")]
		void SetHighResolutionImageListener(IHighResolutionImageListener highResolutionImageListener);
		[Register("takeHighResolutionImage", "()V", "GetTakeHighResolutionImageHandler:AT.Zalnelix.Pelmerel.Camera.IHighResolutionImageProviderInvoker, ZendaVik.Droid")]
		void TakeHighResolutionImage();
    }
    
    /// <summary>
    /// Wraps a Java object known only through this interface, forwarding each interface method to
    /// the Java object's own implementation.
    /// </summary>
    [global::Android.Runtime.Register("at/zalnelix/pelmerel/camera/HighResolutionImageProvider", DoNotGenerateAcw = true)]
    internal class IHighResolutionImageProviderInvoker : global::Java.Lang.Object, IHighResolutionImageProvider
    {
		/// <summary>
		/// The interface class, resolved once when this type is first used. Validate tests handles
		/// against it, while class_ref below holds the concrete class of one object.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("at/zalnelix/pelmerel/camera/HighResolutionImageProvider");
		/// <summary>
		/// A global rather than local reference, because local references are invalid once the JNI
		/// call that produced them returns. Zero after Dispose.
		/// </summary>
		IntPtr class_ref;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IHighResolutionImageProviderInvoker); }
		}

		/// <summary>
		/// Reuses an existing .NET peer for the handle or creates one. The transfer argument
		/// decides whether the wrapper takes ownership of the handle.
		/// </summary>
		public static IHighResolutionImageProvider GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IHighResolutionImageProvider> (handle, transfer);
		}
		
		/// <summary>
		/// Runs before the base constructor, so a handle whose object does not implement the
		/// interface throws InvalidCastException before any wrapper owns it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "at.zalnelix.pelmerel.camera.HighResolutionImageProvider"));
			return handle;
		}

		/// <summary>
		/// Frees the class reference once. Zeroing it makes a second Dispose skip the delete.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}
        
/// <summary>
/// Turns the object's class into a global reference for later method lookups, then deletes the
/// local reference so the JNI local table does not fill up.
/// </summary>
public IHighResolutionImageProviderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_setHighResolutionImageListener_Lat_zalnelix_pelmerel_camera_HighResolutionImageListener_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate only on the first request and reuses it afterwards.
		/// </summary>
		static Delegate GetSetHighResolutionImageListener_Lat_zalnelix_pelmerel_camera_HighResolutionImageListener_Handler ()
		{
			if (cb_setHighResolutionImageListener_Lat_zalnelix_pelmerel_camera_HighResolutionImageListener_ == null)
				cb_setHighResolutionImageListener_Lat_zalnelix_pelmerel_camera_HighResolutionImageListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetHighResolutionImageListener_Lat_zalnelix_pelmerel_camera_HighResolutionImageListener_);
			return cb_setHighResolutionImageListener_Lat_zalnelix_pelmerel_camera_HighResolutionImageListener_;
		}

		/// <summary>
		/// DoNotTransfer is used because Java still owns the references it passes in. The call then
		/// reaches the .NET implementation of the interface through the resolved peer.
		/// </summary>
		static void n_SetHighResolutionImageListener_Lat_zalnelix_pelmerel_camera_HighResolutionImageListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_highResolutionImageListener)
		{
			global::AT.Zalnelix.Pelmerel.Camera.IHighResolutionImageProvider __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.IHighResolutionImageProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AT.Zalnelix.Pelmerel.Camera.IHighResolutionImageListener highResolutionImageListener = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.IHighResolutionImageListener> (native_highResolutionImageListener, JniHandleOwnership.DoNotTransfer);
			__this.SetHighResolutionImageListener (highResolutionImageListener);
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero means the method ID has not yet been looked up on class_ref.
		/// </summary>
		IntPtr id_setHighResolutionImageListener_Lat_zalnelix_pelmerel_camera_HighResolutionImageListener_;
		public unsafe void SetHighResolutionImageListener (global::AT.Zalnelix.Pelmerel.Camera.IHighResolutionImageListener highResolutionImageListener)
		{
			if (id_setHighResolutionImageListener_Lat_zalnelix_pelmerel_camera_HighResolutionImageListener_ == IntPtr.Zero)
				id_setHighResolutionImageListener_Lat_zalnelix_pelmerel_camera_HighResolutionImageListener_ = JNIEnv.GetMethodID (class_ref, "setHighResolutionImageListener", "(Lat/zalnelix/pelmerel/camera/HighResolutionImageListener;)V");
			// A single JValue on the stack carries the listener argument, with no heap allocation.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (highResolutionImageListener);
			JNIEnv.CallVoidMethod (Handle, id_setHighResolutionImageListener_Lat_zalnelix_pelmerel_camera_HighResolutionImageListener_, __args);
		}

		static Delegate cb_takeHighResolutionImage;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy caching as the listener handler, for the method that takes no arguments.
		/// </summary>
		static Delegate GetTakeHighResolutionImageHandler ()
		{
			if (cb_takeHighResolutionImage == null)
				cb_takeHighResolutionImage = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_TakeHighResolutionImage);
			return cb_takeHighResolutionImage;
		}

		/// <summary>
		/// Resolves the .NET peer of the calling Java object and runs its TakeHighResolutionImage.
		/// </summary>
		static void n_TakeHighResolutionImage (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Camera.IHighResolutionImageProvider __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.IHighResolutionImageProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TakeHighResolutionImage ();
		}
#pragma warning restore 0169

		IntPtr id_takeHighResolutionImage;
		public unsafe void TakeHighResolutionImage ()
		{
			// Looked up against class_ref, so a Dispose before the first call leaves the lookup
			// with no valid class.
			if (id_takeHighResolutionImage == IntPtr.Zero)
				id_takeHighResolutionImage = JNIEnv.GetMethodID (class_ref, "takeHighResolutionImage", "()V");
			JNIEnv.CallVoidMethod (Handle, id_takeHighResolutionImage);
		}
    }

}
