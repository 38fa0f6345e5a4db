/*
 * Wraps a Java object of the at/zalnelix/pelmerel/ImageProvider class so managed code can poll it
 * for a new image and fetch that image through JNI. The constructor checks the handle's class and
 * pins the object's runtime class in a global reference. Member accessors resolve their method IDs
 * against that class lazily. Static n_ functions with cached delegates carry calls from Java to a
 * managed implementation.
 */
using System;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerel {

	// Metadata.xml XPath interface reference: path="/api/package[@name='at.zalnelix.pelmerel']/interface[@name='ImageProvider']"
	[global::Android.Runtime.Register ("at/zalnelix/pelmerel/ImageProvider", DoNotGenerateAcw=true)]
	internal class IImageProviderInvoker : global::Java.Lang.Object, global::AT.Zalnelix.Pelmerel.IImageProvider {

		static IntPtr java_class_ref = JNIEnv.FindClass ("at/zalnelix/pelmerel/ImageProvider");
		/// <summary>
		/// Runtime class of this particular object. Dispose frees and clears it, and the method ID
		/// lookups below need it to be non-zero.
		/// </summary>
		IntPtr class_ref;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IImageProviderInvoker); }
		}
		
		public static new global::AT.Zalnelix.Pelmerel.IImageProvider GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.IImageProvider> (handle, transfer);
		}
		
		/// <summary>
		/// Runs before the base constructor, so a handle of the wrong class is rejected before it
		/// is wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "at.zalnelix.pelmerel.ImageProvider"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}
			
		/// <summary>
		/// Turns the object's local class reference into a global one that lives as long as this
		/// wrapper, then frees the local reference.
		/// </summary>
		public IImageProviderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
		
		static Delegate cb_hasNewImage;
#pragma warning disable 0169
		static Delegate GetHasNewImageHandler ()
		{
			if (cb_hasNewImage == null)
				cb_hasNewImage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasNewImage);
			return cb_hasNewImage;
		}

		/// <summary>
		/// Looks up the managed peer for the Java receiver without taking its reference, then
		/// returns that peer's answer to Java.
		/// </summary>
		static bool n_HasNewImage (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.IImageProvider __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.IImageProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasNewImage;
		}
#pragma warning restore 0169

		IntPtr id_hasNewImage;
		public bool HasNewImage {
			get {
				// The method ID is cached in the instance after the first call, so later polls
				// skip the lookup.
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
			global::AT.Zalnelix.Pelmerel.IImageProvider __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.IImageProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.NewImage);
		}
#pragma warning restore 0169

		IntPtr id_getNewImage;
		public global::AT.Zalnelix.Pelmerel.Models.PelmerelImage NewImage {
			get {
				if (id_getNewImage == IntPtr.Zero)
					id_getNewImage = JNIEnv.GetMethodID (class_ref, "getNewImage", "()Lat/zalnelix/pelmerel/models/PelmerelImage;");
				// The object reference returned by Java is handed to the wrapper with
				// TransferLocalRef, which then owns it.
				return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Models.PelmerelImage> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getNewImage), JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
