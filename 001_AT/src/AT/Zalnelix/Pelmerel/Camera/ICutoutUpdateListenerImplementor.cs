/*
 * Delivers Java cutout-update callbacks as a .NET event. When Java calls OnCutoutUpdate, the
 * single Handler field, if set, receives the stored sender and a CutoutUpdateEventArgs holding the
 * two Rect objects.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerel.Camera
{
	/// <summary>
	/// Holds the two Rect references exactly as passed in; no copy is made.
	/// </summary>
	public class CutoutUpdateEventArgs : global::System.EventArgs {

		public CutoutUpdateEventArgs (global::Android.Graphics.Rect cutoutRect, global::Android.Graphics.Rect waterMarkRect)
		{
			this.cutoutRect = cutoutRect;
			this.waterMarkRect = waterMarkRect;
		}

		global::Android.Graphics.Rect cutoutRect;
		public global::Android.Graphics.Rect CutoutRect {
			get { return cutoutRect; }
		}

		global::Android.Graphics.Rect waterMarkRect;
		public global::Android.Graphics.Rect WaterMarkRect {
			get { return waterMarkRect; }
		}
	}

	[Register ("mono/at/zalnelix/pelmerel/camera/CutoutUpdateListenerImplementor")]
	internal sealed class ICutoutUpdateListenerImplementor : global::Java.Lang.Object, global::AT.Zalnelix.Pelmerel.Camera.ICutoutUpdateListener {
		object sender;
		/// <summary>
		/// Only one callback exists, so one handler field covers it.
		/// </summary>
		public EventHandler<CutoutUpdateEventArgs> Handler;

		public ICutoutUpdateListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/at/zalnelix/pelmerel/camera/CutoutUpdateListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public void OnCutoutUpdate (global::Android.Graphics.Rect cutoutRect, global::Android.Graphics.Rect waterMarkRect)
		{
			// Reading into a local avoids a null call if Handler is cleared after the check.
			var __h = Handler;
			if (__h != null)
				__h (sender, new CutoutUpdateEventArgs (cutoutRect, waterMarkRect));
		}

		/// <summary>
		/// True only when Handler is null.
		/// </summary>
		internal static bool __IsEmpty (ICutoutUpdateListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
