/*
 * Turns Java high-resolution-image callbacks into .NET events. Two event-args types carry the
 * Throwable or the captured image; OnError and OnImageTaken invoke their matching handler field,
 * if set, with the stored sender and a new args object.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerel.Camera
{
	/// <summary>
	/// Wraps the Throwable reported by OnError; the Event property returns it unchanged.
	/// </summary>
	public class ErrorEventArgs : global::System.EventArgs {

		public ErrorEventArgs (global::Java.Lang.Throwable e)
		{
			this.e = e;
		}

		global::Java.Lang.Throwable e;
		public global::Java.Lang.Throwable Event {
			get { return e; }
		}
	}

	/// <summary>
	/// Carries the image passed to OnImageTaken, stored by reference.
	/// </summary>
	public class ImageTakenEventArgs : global::System.EventArgs {

		public ImageTakenEventArgs (global::AT.Zalnelix.Pelmerel.Models.PelmerelImage image)
		{
			this.image = image;
		}

		global::AT.Zalnelix.Pelmerel.Models.PelmerelImage image;
		public global::AT.Zalnelix.Pelmerel.Models.PelmerelImage Image {
			get { return image; }
		}
	}

	[Register ("mono/at/zalnelix/pelmerel/camera/HighResolutionImageListenerImplementor")]
	internal sealed class IHighResolutionImageListenerImplementor : global::Java.Lang.Object, global::AT.Zalnelix.Pelmerel.Camera.IHighResolutionImageListener {
		object sender;
		public EventHandler<ErrorEventArgs> OnErrorHandler;
		public EventHandler<ImageTakenEventArgs> OnImageTakenHandler;

		/// <summary>
		/// The Java peer is created first through StartCreateInstance and finished once the managed
		/// object exists; the sender is then stored for every later event.
		/// </summary>
		public IHighResolutionImageListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/at/zalnelix/pelmerel/camera/HighResolutionImageListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public void OnError (global::Java.Lang.Throwable e)
		{
			// The handler is read into a local once, so clearing it mid-call cannot cause a null
			// invocation.
			var __h = OnErrorHandler;
			if (__h != null)
				__h (sender, new ErrorEventArgs (e));
		}

		public void OnImageTaken (global::AT.Zalnelix.Pelmerel.Models.PelmerelImage image)
		{
			var __h = OnImageTakenHandler;
			if (__h != null)
				__h (sender, new ImageTakenEventArgs (image));
		}

		/// <summary>
		/// True only when neither handler is set.
		/// </summary>
		internal static bool __IsEmpty (IHighResolutionImageListenerImplementor value)
		{
			return value.OnErrorHandler == null && value.OnImageTakenHandler == null;
		}
	}
}
