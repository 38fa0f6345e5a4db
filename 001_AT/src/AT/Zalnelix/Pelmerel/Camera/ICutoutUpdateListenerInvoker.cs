/*
 * Lets .NET call a Java object that implements CutoutUpdateListener, and lets Java call a managed
 * implementation. The constructor checks the handle against the Java interface, then keeps a
 * global reference to the object's concrete class for method-ID lookup; Dispose releases it.
 * OnCutoutUpdate forwards a managed call to Java through a cached method ID. The static
 * n_OnCutoutUpdate entry handles the other direction: it wraps the Java receiver and both Rect
 * arguments and calls the managed interface.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerel.Camera
{
	[Register ("at/zalnelix/pelmerel/camera/CutoutUpdateListener", DoNotGenerateAcw=true)]
	internal class ICutoutUpdateListenerInvoker : global::Java.Lang.Object, global::AT.Zalnelix.Pelmerel.Camera.ICutoutUpdateListener {
		/// <summary>
		/// Loaded once per type and used only by Validate for the instance check.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("at/zalnelix/pelmerel/camera/CutoutUpdateListener");

		/// <summary>
		/// Per-instance global reference to the object's runtime class; method IDs are resolved
		/// against it.
		/// </summary>
		IntPtr class_ref;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ICutoutUpdateListenerInvoker); }
		}

		public static new ICutoutUpdateListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Camera.ICutoutUpdateListener> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, so a handle of the wrong Java type throws
		/// InvalidCastException before the wrapper takes it over.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "at.zalnelix.pelmerel.camera.CutoutUpdateListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The global reference is deleted only if set and then zeroed, so a second Dispose
			// does not delete it twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ICutoutUpdateListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is promoted to a global one so it
			// outlives the current JNI frame; the local copy is then freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onCutoutUpdate_Landroid_graphics_Rect_Landroid_graphics_Rect_;
		/// <summary>
		/// Builds the JNI-callable delegate on the first call and caches it in the static field.
		/// </summary>
		static Delegate GetOnCutoutUpdate_Landroid_graphics_Rect_Landroid_graphics_Rect_Handler ()
		{
			if (cb_onCutoutUpdate_Landroid_graphics_Rect_Landroid_graphics_Rect_ == null)
				cb_onCutoutUpdate_Landroid_graphics_Rect_Landroid_graphics_Rect_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnCutoutUpdate_Landroid_graphics_Rect_Landroid_graphics_Rect_);
			return cb_onCutoutUpdate_Landroid_graphics_Rect_Landroid_graphics_Rect_;
		}

		/// <summary>
		/// Entry point for calls coming from Java. DoNotTransfer wraps the receiver and both Rects
		/// without taking ownership of the references Java passed in.
		/// </summary>
		static void n_OnCutoutUpdate_Landroid_graphics_Rect_Landroid_graphics_Rect_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cutoutRect, IntPtr native_waterMarkRect)
		{
			global::AT.Zalnelix.Pelmerel.Camera.ICutoutUpdateListener __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.ICutoutUpdateListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Rect cutoutRect = global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (native_cutoutRect, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Rect waterMarkRect = global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (native_waterMarkRect, JniHandleOwnership.DoNotTransfer);
			__this.OnCutoutUpdate (cutoutRect, waterMarkRect);
		}

		IntPtr id_onCutoutUpdate_Landroid_graphics_Rect_Landroid_graphics_Rect_;
		public unsafe void OnCutoutUpdate (global::Android.Graphics.Rect cutoutRect, global::Android.Graphics.Rect waterMarkRect)
		{
			// The ID is cached per instance because class_ref is per instance and may differ
			// between objects.
			if (id_onCutoutUpdate_Landroid_graphics_Rect_Landroid_graphics_Rect_ == IntPtr.Zero)
				id_onCutoutUpdate_Landroid_graphics_Rect_Landroid_graphics_Rect_ = JNIEnv.GetMethodID (class_ref, "onCutoutUpdate", "(Landroid/graphics/Rect;Landroid/graphics/Rect;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (cutoutRect);
			__args [1] = new JValue (waterMarkRect);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onCutoutUpdate_Landroid_graphics_Rect_Landroid_graphics_Rect_, __args);
		}

	}
}
