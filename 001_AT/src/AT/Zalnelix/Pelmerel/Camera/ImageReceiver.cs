/*
 * Wraps the Java ImageReceiver class, whose two getYuvImage overloads return a PelmerelYuvImage,
 * either for the full image or cropped to a Rect, with a greyOnly flag. The class reference and
 * both method IDs are static, so every instance shares them after the first lookup. Each .NET
 * overload calls Java virtually when the object is exactly an ImageReceiver. When a .NET subclass
 * is involved, it calls nonvirtually on ThresholdClass, so calling base from an override does not
 * loop back through Java. Java callbacks arrive through the n_ methods, which call the virtual
 * .NET method and return its result as a local JNI handle.
 */
using System;
using Java.Interop;
using Android.Runtime;
using Android.Graphics;
using AT.Zalnelix.Pelmerel.Models;

namespace AT.Zalnelix.Pelmerel.Camera
{
	// Metadata.xml XPath class reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='ImageReceiver']"
    [Register ("at/zalnelix/pelmerel/camera/ImageReceiver", DoNotGenerateAcw=true)]
    public class ImageReceiver : Java.Lang.Object
    {
		/// <summary>
		/// Holds the class handle once FindClass has resolved it. Zero until first access.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// The ref overload of FindClass stores the handle in java_class_handle, so later reads
		/// reuse it instead of searching again.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass("at/zalnelix/pelmerel/camera/ImageReceiver", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ImageReceiver); }
		}

		/// <summary>
		/// Used when wrapping an existing Java reference. Transfer decides whether this object
		/// takes ownership of it.
		/// </summary>
		protected ImageReceiver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_getYuvImage_Landroid_graphics_Rect_Z;
#pragma warning disable 0169
		/// <summary>
		/// Creates the callback delegate for the cropping overload on first request, then reuses
		/// it.
		/// </summary>
		static Delegate GetGetYuvImage_Landroid_graphics_Rect_ZHandler ()
		{
			if (cb_getYuvImage_Landroid_graphics_Rect_Z == null)
				cb_getYuvImage_Landroid_graphics_Rect_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, IntPtr>) n_GetYuvImage_Landroid_graphics_Rect_Z);
			return cb_getYuvImage_Landroid_graphics_Rect_Z;
		}

		/// <summary>
		/// The crop rectangle is only borrowed. The .NET result goes back to Java as a new local
		/// handle.
		/// </summary>
		static IntPtr n_GetYuvImage_Landroid_graphics_Rect_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_cropRect, bool greyOnly)
		{
			global::AT.Zalnelix.Pelmerel.Camera.ImageReceiver __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.ImageReceiver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Rect cropRect = global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (native_cropRect, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetYuvImage (cropRect, greyOnly));
		}
#pragma warning restore 0169

		/// <summary>
		/// Static because class_ref is the same class for every instance.
		/// </summary>
		static IntPtr id_getYuvImage_Landroid_graphics_Rect_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='ImageReceiver']/method[@name='getYuvImage' and count(parameter)=2 and parameter[1][@type='android.graphics.Rect'] and parameter[2][@type='boolean']]"
		[Register ("getYuvImage", "(Landroid/graphics/Rect;Z)Lat/zalnelix/pelmerel/models/PelmerelYuvImage;", "GetGetYuvImage_Landroid_graphics_Rect_ZHandler")]
		public virtual unsafe AT.Zalnelix.Pelmerel.Models.PelmerelYuvImage GetYuvImage (global::Android.Graphics.Rect cropRect, bool greyOnly)
		{
			if (id_getYuvImage_Landroid_graphics_Rect_Z == IntPtr.Zero)
				id_getYuvImage_Landroid_graphics_Rect_Z = JNIEnv.GetMethodID (class_ref, "getYuvImage", "(Landroid/graphics/Rect;Z)Lat/zalnelix/pelmerel/models/PelmerelYuvImage;");
			// The argument order must match the signature: Rect first, then boolean.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (cropRect);
			__args [1] = new JValue (greyOnly);
			AT.Zalnelix.Pelmerel.Models.PelmerelYuvImage __ret;
			// For a .NET subclass, the method ID is fetched again on each call and the call is
			// nonvirtual, so Java runs the base implementation. TransferLocalRef lets the wrapper
			// own the returned local reference.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Models.PelmerelYuvImage> (JNIEnv.CallObjectMethod  (Handle, id_getYuvImage_Landroid_graphics_Rect_Z, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Models.PelmerelYuvImage> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getYuvImage", "(Landroid/graphics/Rect;Z)Lat/zalnelix/pelmerel/models/PelmerelYuvImage;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static Delegate cb_getYuvImage_Z;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy delegate caching as above, for the greyOnly-only overload.
		/// </summary>
		static Delegate GetGetYuvImage_ZHandler ()
		{
			if (cb_getYuvImage_Z == null)
				cb_getYuvImage_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_GetYuvImage_Z);
			return cb_getYuvImage_Z;
		}

		/// <summary>
		/// Calls the one-argument .NET overload, so a subclass override of it takes the Java call.
		/// </summary>
		static IntPtr n_GetYuvImage_Z (IntPtr jnienv, IntPtr native__this, bool greyOnly)
		{
			global::AT.Zalnelix.Pelmerel.Camera.ImageReceiver __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Camera.ImageReceiver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetYuvImage (greyOnly));
		}
#pragma warning restore 0169

		static IntPtr id_getYuvImage_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/class[@name='ImageReceiver']/method[@name='getYuvImage' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("getYuvImage", "(Z)Lat/zalnelix/pelmerel/models/PelmerelYuvImage;", "GetGetYuvImage_ZHandler")]
		public virtual unsafe AT.Zalnelix.Pelmerel.Models.PelmerelYuvImage GetYuvImage (bool greyOnly)
		{
			// Resolved once per process against the shared class_ref.
			if (id_getYuvImage_Z == IntPtr.Zero)
				id_getYuvImage_Z = JNIEnv.GetMethodID (class_ref, "getYuvImage", "(Z)Lat/zalnelix/pelmerel/models/PelmerelYuvImage;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (greyOnly);
			// Same dispatch rule as the cropping overload: virtual for an exact ImageReceiver,
			// nonvirtual on ThresholdClass otherwise.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Models.PelmerelYuvImage> (JNIEnv.CallObjectMethod  (Handle, id_getYuvImage_Z, __args), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<AT.Zalnelix.Pelmerel.Models.PelmerelYuvImage> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getYuvImage", "(Z)Lat/zalnelix/pelmerel/models/PelmerelYuvImage;"), __args), JniHandleOwnership.TransferLocalRef);
		}
    }
}
