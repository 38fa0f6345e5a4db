/*
 * Connects the Java listener that receives an ImageReceiver when an image is available to .NET.
 * The implementor creates a Java-side object, and its OnImageAvailable raises the .NET Handler
 * with a stored sender and an ImageEventArgs around the receiver. The invoker goes the other way:
 * it wraps a listener implemented in Java and forwards OnImageAvailable over JNI. Java callbacks
 * arrive at n_OnImageAvailable, which resolves the .NET peer and calls its OnImageAvailable.
 */
using System;
using Java.Interop;
using AT.Zalnelix.Pelmerel.Camera;
using Android.Runtime;
using Java.Lang;

namespace AT.Zalnelix.Pelmerel.Camera
{
    /// <summary>
    /// ImageListener an interface that can be implemented to be called by an ImageReceiver and passed to the camera
    /// </summary>
    [Register("at/zalnelix/pelmerel/camera/ImageListener", DoNotGenerateAcw = true)]
    public interface IImageListener : IJavaObject
    {
        /// <summary>
        /// The handler string names the invoker method that supplies the native callback delegate
        /// for this method.
        /// </summary>
        [Register("onImageAvailable", "(Lat/zalnelix/pelmerel/camera/ImageReceiver;)V", "GetOnImageAvailable_Lat_zalnelix_pelmerel_camera_ImageReceiver_Handler:AT.Zalnelix.Pelmerel.Camera.IImageListenerInvoker, ZendaVik.Droid")]
        void OnImageAvailable(ImageReceiver p0);
    }

    /// <summary>
    /// Registered under its own Java class name, so the Java object Java holds is tied to this .NET
    /// instance.
    /// </summary>
    [global::Android.Runtime.Register("mono/at/zalnelix/pelmerel/camera/ImageListenerImplementor")]
    internal sealed class IImageListenerImplementor : global::Java.Lang.Object, IImageListener
    {
        /// <summary>
        /// StartCreateInstance allocates the Java object, and base takes over its local reference.
        /// FinishCreateInstance then runs the Java no-argument constructor on that handle.
        /// </summary>
        public IImageListenerImplementor(object sender) : base(Android.Runtime.JNIEnv.StartCreateInstance("mono/at/zalnelix/pelmerel/camera/ImageListenerImplementor", "()V", new Android.Runtime.JValue[0]), Android.Runtime.JniHandleOwnership.TransferLocalRef)
        {
            Android.Runtime.JNIEnv.FinishCreateInstance(base.Handle, "()V", new Android.Runtime.JValue[0]);
            this.sender = sender;
        }

        /// <summary>
        /// Passed as the sender argument to every Handler call.
        /// </summary>
        private object sender;

        /// <summary>
        /// A plain public field: when it is null, OnImageAvailable does nothing.
        /// </summary>
        public EventHandler<ImageEventArgs> Handler;

        public void OnImageAvailable(ImageReceiver imageReceiver)
        {
            // Reading the field into a local once means a Handler set to null after the check
            // cannot cause a NullReferenceException.
            var __h = Handler;
            if (__h != null)
                __h(sender, new ImageEventArgs(imageReceiver));
        }

        /// <summary>
        /// True when no handler is attached. Value must not be null, because its field is read
        /// directly.
        /// </summary>
        internal static bool __IsEmpty(IImageListenerImplementor value)
        {
            return value.Handler == null;
        }
    }

    /// <summary>
    /// Carries the ImageReceiver from one callback. It can only be read after construction.
    /// </summary>
    public class ImageEventArgs : global::System.EventArgs
    {
        private ImageReceiver imageReceiver;

        public ImageReceiver ImageReceiver
        {
            get { return imageReceiver; }
        }

        public ImageEventArgs(ImageReceiver imageReceiver) : base()
        {
            this.imageReceiver = imageReceiver;
        }
    }

    /// <summary>
    /// Wraps a Java-implemented listener, so .NET code can call its OnImageAvailable like any
    /// interface method.
    /// </summary>
    [global::Android.Runtime.Register("at/zalnelix/pelmerel/camera/ImageListener", DoNotGenerateAcw = true)]
    internal class IImageListenerInvoker : global::Java.Lang.Object, IImageListener
    {
		/// <summary>
		/// The interface class, used only by Validate for type checks.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("at/zalnelix/pelmerel/camera/ImageListener");
		/// <summary>
		/// Global reference to the concrete class of the wrapped object, released in Dispose.
		/// </summary>
		IntPtr class_ref;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IImageListenerInvoker); }
		}

		public static IImageListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IImageListener> (handle, transfer);
		}
		
		/// <summary>
		/// Throws InvalidCastException before the base constructor can take a handle whose object
		/// is not an ImageListener.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "at.zalnelix.pelmerel.camera.ImageListener"));
			return handle;
		}

		/// <summary>
		/// Zeroing after the delete keeps a repeated Dispose from freeing the reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}
		
/// <summary>
/// Promotes the class to a global reference and frees the local reference right away.
/// </summary>
public IImageListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onImageAvailable_Lat_zalnelix_pelmerel_camera_ImageReceiver_;
#pragma warning disable 0169
		/// <summary>
		/// The delegate is created once and reused for every later registration request.
		/// </summary>
		static Delegate GetOnImageAvailable_Lat_zalnelix_pelmerel_camera_ImageReceiver_Handler ()
		{
			if (cb_onImageAvailable_Lat_zalnelix_pelmerel_camera_ImageReceiver_ == null)
				cb_onImageAvailable_Lat_zalnelix_pelmerel_camera_ImageReceiver_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnImageAvailable_Lat_zalnelix_pelmerel_camera_ImageReceiver_);
			return cb_onImageAvailable_Lat_zalnelix_pelmerel_camera_ImageReceiver_;
		}

		/// <summary>
		/// Both handles are borrowed from Java with DoNotTransfer. The receiver is wrapped as an
		/// ImageReceiver before the peer's OnImageAvailable runs.
		/// </summary>
		static void n_OnImageAvailable_Lat_zalnelix_pelmerel_camera_ImageReceiver_ (IntPtr jnienv, IntPtr native__this, IntPtr native_imageReceiver)
		{
			global::AT.Zalnelix.Pelmerel.Camera.IImageListener __this = global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Camera.IImageListener> (jnienv, native__this,  JniHandleOwnership.DoNotTransfer); 
			global::AT.Zalnelix.Pelmerel.Camera.ImageReceiver imageReceiver = global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Camera.ImageReceiver> (native_imageReceiver, JniHandleOwnership.DoNotTransfer); 
			__this.OnImageAvailable (imageReceiver);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached per invoker. Zero means it has not been looked up yet.
		/// </summary>
		IntPtr id_onImageAvailable_Lat_zalnelix_pelmerel_camera_ImageReceiver_;
		public unsafe void OnImageAvailable (AT.Zalnelix.Pelmerel.Camera.ImageReceiver imageReceiver)
		{
			if (id_onImageAvailable_Lat_zalnelix_pelmerel_camera_ImageReceiver_ == IntPtr.Zero)
				id_onImageAvailable_Lat_zalnelix_pelmerel_camera_ImageReceiver_ = JNIEnv.GetMethodID (class_ref, "onImageAvailable", "(Lat/zalnelix/pelmerel/camera/ImageReceiver;)V");
			// One stack JValue holds the receiver argument for the Java call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (imageReceiver);
			JNIEnv.CallVoidMethod (Handle, id_onImageAvailable_Lat_zalnelix_pelmerel_camera_ImageReceiver_, __args);
		}

	}

}
