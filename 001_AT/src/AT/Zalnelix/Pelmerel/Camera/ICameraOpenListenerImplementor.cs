/*
 * Bridges Java camera-open callbacks into .NET events. Java calls OnCameraError or OnCameraOpened
 * on this peer, and the matching handler field, if set, is invoked with the stored sender and a
 * new event-args object.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerel.Camera
{
	[Register ("mono/at/zalnelix/pelmerel/camera/CameraOpenListenerImplementor")]
	internal sealed class ICameraOpenListenerImplementor : global::Java.Lang.Object, global::AT.Zalnelix.Pelmerel.Camera.ICameraOpenListener {
		object sender;
		public EventHandler<CameraErrorEventArgs> OnCameraErrorHandler;
		public EventHandler<CameraOpenedEventArgs> OnCameraOpenedHandler;

		/// <summary>
		/// StartCreateInstance creates the Java peer with its no-argument constructor before the
		/// base call; FinishCreateInstance then runs that constructor once the managed side is
		/// bound.
		/// </summary>
		public ICameraOpenListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/at/zalnelix/pelmerel/camera/CameraOpenListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public void OnCameraError (global::Java.Lang.Exception e)
		{
			// Copying to a local first keeps the handler from turning null between the check and
			// the call.
			var __h = OnCameraErrorHandler;
			if (__h != null)
				__h (sender, new CameraErrorEventArgs (e));
		}

		public void OnCameraOpened (global::AT.Zalnelix.Pelmerel.Camera.CameraController cameraController, int width, int height)
		{
			var __h = OnCameraOpenedHandler;
			if (__h != null)
				__h (sender, new CameraOpenedEventArgs (cameraController, width, height));
		}

		/// <summary>
		/// True only when both handler fields are null.
		/// </summary>
		internal static bool __IsEmpty (ICameraOpenListenerImplementor value)
		{
			return value.OnCameraErrorHandler == null && value.OnCameraOpenedHandler == null;
		}
	}
}
