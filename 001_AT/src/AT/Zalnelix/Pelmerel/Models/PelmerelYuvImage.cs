/*
 * Wraps the Java class at/zalnelix/pelmerel/models/PelmerelYuvImage so that managed code can build
 * instances and call their members through JNI. Each constructor packs its arguments into a stack
 * array of JValue in signature order and creates the Java object, either through a cached
 * constructor ID or, for a managed subclass, through the subclass type. Each property and method
 * caches a JNI method ID in a static field on first use, then calls it virtually for this exact
 * type and non-virtually against this class for subclasses. The static n_ functions and their
 * Get...Handler factories carry calls the other way, from Java into overriding C# members, and
 * each Register attribute names the factory to use. Byte arrays are copied into a fresh Java array
 * for the call, and their contents are copied back afterwards.
 */
using Android.Content.PM;
using Android.Graphics;
using Android.Media;
using Android.Runtime;
using AT.Zalnelix.Pelmerel.Models;
using Java.Lang;
using System;

namespace AT.Zalnelix.Pelmerel.Models
{
	// Metadata.xml XPath class reference: path="/api/package[@name='at.zalnelix.pelmerel.models']/class[@name='PelmerelYuvImage']"
	[global::Android.Runtime.Register ("at/zalnelix/pelmerel/models/PelmerelYuvImage", DoNotGenerateAcw=true)]
	public class PelmerelYuvImage : global::Java.Lang.Object, global::Java.Lang.ICloneable {
		/// <summary>
		/// Global class reference that FindClass fills on first use; every member shares it through
		/// class_ref, so the class is looked up only once.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Resolves the Java class by its JNI name; all cached method IDs in this type are looked
		/// up against this reference.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("at/zalnelix/pelmerel/models/PelmerelYuvImage", ref java_class_handle);
			}
		}

		/// <summary>
		/// Together with ThresholdType, marks the boundary between this binding and managed
		/// subclasses; members compare GetType() with ThresholdType to choose virtual or
		/// non-virtual dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PelmerelYuvImage); }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether the
		/// wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected PelmerelYuvImage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached ID of the seven-argument Java constructor, zero until the first direct
		/// construction.
		/// </summary>
		static IntPtr id_ctor_Landroid_media_Image_IIIIIZ;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='at.zalnelix.pelmerel.models']/class[@name='PelmerelYuvImage']/constructor[@name='PelmerelYuvImage' and count(parameter)=7 and parameter[1][@type='android.media.Image'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='boolean']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/media/Image;IIIIIZ)V", "")]
		public unsafe PelmerelYuvImage (global::Android.Media.Image image, int targetOrientation, int cropX, int cropY, int cropWidth, int cropHeight, bool isGreyOnly)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already attached, so the constructor
			// returns rather than creating a second one.
			if (Handle != IntPtr.Zero)
				return;
			// Seven slots in the exact order of the signature (Landroid/media/Image;IIIIIZ)V: the
			// image, the orientation, the four crop values and the flag; reordering them would
			// pass values into the wrong Java parameters.
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [7];
			__args [0] = new global::Android.Runtime.JValue (image);
			__args [1] = new global::Android.Runtime.JValue (targetOrientation);
			__args [2] = new global::Android.Runtime.JValue (cropX);
			__args [3] = new global::Android.Runtime.JValue (cropY);
			__args [4] = new global::Android.Runtime.JValue (cropWidth);
			__args [5] = new global::Android.Runtime.JValue (cropHeight);
			__args [6] = new global::Android.Runtime.JValue (isGreyOnly);
			// Managed subclass path: creating by GetType() lets the runtime use the Java class
			// that stands for the subclass, so the signature string is passed instead of this
			// class's cached ID.
			if (GetType () != typeof (PelmerelYuvImage)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/media/Image;IIIIIZ)V", __args),
						JniHandleOwnership.TransferLocalRef);
				// StartCreateInstance only allocates the object; this call runs the matching Java
				// constructor on it with the same arguments.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/media/Image;IIIIIZ)V", __args);
				return;
			}

			// Exact-type path: the constructor ID is fetched once and reused by all later
			// instances.
			if (id_ctor_Landroid_media_Image_IIIIIZ == IntPtr.Zero)
				id_ctor_Landroid_media_Image_IIIIIZ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/media/Image;IIIIIZ)V");
			// TransferLocalRef lets the wrapper take over the local reference that
			// StartCreateInstance returns.
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_media_Image_IIIIIZ, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_media_Image_IIIIIZ, __args);
		}

		/// <summary>
		/// Cached ID of the constructor that takes format, size, a byte array, orientation and
		/// flag.
		/// </summary>
		static IntPtr id_ctor_IIIarrayBIZ;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='at.zalnelix.pelmerel.models']/class[@name='PelmerelYuvImage']/constructor[@name='PelmerelYuvImage' and count(parameter)=6 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='byte[]'] and parameter[5][@type='int'] and parameter[6][@type='boolean']]"
		[global::Android.Runtime.Register (".ctor", "(III[BIZ)V", "")]
		public unsafe PelmerelYuvImage (int format, int width, int height, byte[] data, int targetOrientation, bool isGreyOnly)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			// Builds a Java byte array from data, since JNI cannot pass a managed array; the local
			// reference it returns has to be released in the finally block.
			IntPtr native_data = JNIEnv.NewArray (data);
			// The try makes sure the copy-back and release below run even if construction throws.
			try {
				global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [6];
				__args [0] = new global::Android.Runtime.JValue (format);
				__args [1] = new global::Android.Runtime.JValue (width);
				__args [2] = new global::Android.Runtime.JValue (height);
				// The fourth argument is the Java array handle, not the managed array.
				__args [3] = new global::Android.Runtime.JValue (native_data);
				__args [4] = new global::Android.Runtime.JValue (targetOrientation);
				__args [5] = new global::Android.Runtime.JValue (isGreyOnly);
				// Same subclass-or-exact-type split as the constructor above, with the
				// six-argument signature.
				if (GetType () != typeof (PelmerelYuvImage)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(III[BIZ)V", __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(III[BIZ)V", __args);
					return;
				}

				if (id_ctor_IIIarrayBIZ == IntPtr.Zero)
					id_ctor_IIIarrayBIZ = JNIEnv.GetMethodID (class_ref, "<init>", "(III[BIZ)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_IIIarrayBIZ, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_IIIarrayBIZ, __args);
			} finally {
				// Copies the Java array's contents back into data, so any change the Java
				// constructor made is seen by the caller, then drops the local reference; with a
				// null data both steps are skipped.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
			}
		}

		/// <summary>
		/// Cached ID of the four-int constructor.
		/// </summary>
		static IntPtr id_ctor_IIII;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='at.zalnelix.pelmerel.models']/class[@name='PelmerelYuvImage']/constructor[@name='PelmerelYuvImage' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[global::Android.Runtime.Register (".ctor", "(IIII)V", "")]
		public unsafe PelmerelYuvImage (int format, int width, int height, int targetOrientation)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			// Format, width, height and orientation in signature order (IIII)V; no array is
			// passed, so no cleanup is needed.
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [4];
			__args [0] = new global::Android.Runtime.JValue (format);
			__args [1] = new global::Android.Runtime.JValue (width);
			__args [2] = new global::Android.Runtime.JValue (height);
			__args [3] = new global::Android.Runtime.JValue (targetOrientation);
			// Subclass path creates by managed type with the signature string, as in the other
			// constructors.
			if (GetType () != typeof (PelmerelYuvImage)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(IIII)V", __args),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(IIII)V", __args);
				return;
			}

			// Exact-type path caches the constructor ID on first use.
			if (id_ctor_IIII == IntPtr.Zero)
				id_ctor_IIII = JNIEnv.GetMethodID (class_ref, "<init>", "(IIII)V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_IIII, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_IIII, __args);
		}

		/// <summary>
		/// Holds the Java-to-managed callback for getAsBitmap, so one delegate is built and reused.
		/// </summary>
		static Delegate cb_getAsBitmap;
#pragma warning disable 0169
		/// <summary>
		/// Named in AsBitmap's Register attribute; the runtime calls it to get the native method
		/// for a Java subclass of this class.
		/// </summary>
		static Delegate GetGetAsBitmapHandler ()
		{
			if (cb_getAsBitmap == null)
				cb_getAsBitmap = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAsBitmap);
			return cb_getAsBitmap;
		}

		/// <summary>
		/// Entry point from Java: wraps native__this without taking ownership (DoNotTransfer),
		/// reads the possibly overridden AsBitmap, and hands Java a new local reference to the
		/// result.
		/// </summary>
		static IntPtr n_GetAsBitmap (IntPtr jnienv, IntPtr native__this)
		{
			PelmerelYuvImage __this = global::Java.Lang.Object.GetObject<PelmerelYuvImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AsBitmap);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of getAsBitmap, shared by all instances.
		/// </summary>
		static IntPtr id_getAsBitmap;
		public virtual unsafe global::Android.Graphics.Bitmap AsBitmap {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.models']/class[@name='PelmerelYuvImage']/method[@name='getAsBitmap' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getAsBitmap", "()Landroid/graphics/Bitmap;", "GetGetAsBitmapHandler")]
			get {
				// Looks up the ID on the first call only.
				if (id_getAsBitmap == IntPtr.Zero)
					id_getAsBitmap = JNIEnv.GetMethodID (class_ref, "getAsBitmap", "()Landroid/graphics/Bitmap;");
				// For this exact type a virtual call is enough. For a subclass the call is
				// non-virtual against ThresholdClass, so a managed override that reads the base
				// value reaches this class's Java code instead of looping back through
				// n_GetAsBitmap. That path looks up the ID on every call.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (JNIEnv.CallObjectMethod  (Handle, id_getAsBitmap), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAsBitmap", "()Landroid/graphics/Bitmap;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached callback delegate for getFormat.
		/// </summary>
		static Delegate cb_getFormat;
#pragma warning disable 0169
		static Delegate GetGetFormatHandler ()
		{
			if (cb_getFormat == null)
				cb_getFormat = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFormat);
			return cb_getFormat;
		}

		/// <summary>
		/// Java-side call into the managed Format; the int is returned as is, so no handle
		/// conversion is needed.
		/// </summary>
		static int n_GetFormat (IntPtr jnienv, IntPtr native__this)
		{
			PelmerelYuvImage __this = global::Java.Lang.Object.GetObject<PelmerelYuvImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Format;
		}
#pragma warning restore 0169

		static IntPtr id_getFormat;
		public virtual unsafe int Format {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.models']/class[@name='PelmerelYuvImage']/method[@name='getFormat' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getFormat", "()I", "GetGetFormatHandler")]
			get {
				// Same cached-ID and dispatch choice as AsBitmap; CallIntMethod returns the Java
				// int directly.
				if (id_getFormat == IntPtr.Zero)
					id_getFormat = JNIEnv.GetMethodID (class_ref, "getFormat", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getFormat);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFormat", "()I"));
			}
		}

		/// <summary>
		/// Cached callback delegate for isGreyOnly.
		/// </summary>
		static Delegate cb_isGreyOnly;
#pragma warning disable 0169
		static Delegate GetIsGreyOnlyHandler ()
		{
			if (cb_isGreyOnly == null)
				cb_isGreyOnly = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsGreyOnly);
			return cb_isGreyOnly;
		}

		/// <summary>
		/// Returns the managed IsGreyOnly value to the Java caller as a JNI boolean.
		/// </summary>
		static bool n_IsGreyOnly (IntPtr jnienv, IntPtr native__this)
		{
			PelmerelYuvImage __this = global::Java.Lang.Object.GetObject<PelmerelYuvImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsGreyOnly;
		}
#pragma warning restore 0169

		static IntPtr id_isGreyOnly;
		public virtual unsafe bool IsGreyOnly {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.models']/class[@name='PelmerelYuvImage']/method[@name='isGreyOnly' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isGreyOnly", "()Z", "GetIsGreyOnlyHandler")]
			get {
				// Caches the ID of isGreyOnly, signature ()Z.
				if (id_isGreyOnly == IntPtr.Zero)
					id_isGreyOnly = JNIEnv.GetMethodID (class_ref, "isGreyOnly", "()Z");
				// Exact type calls virtually; subclasses call this class's Java method
				// non-virtually.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isGreyOnly);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isGreyOnly", "()Z"));
			}
		}

		/// <summary>
		/// Cached callback delegate for getOriginalHeight.
		/// </summary>
		static Delegate cb_getOriginalHeight;
#pragma warning disable 0169
		static Delegate GetGetOriginalHeightHandler ()
		{
			if (cb_getOriginalHeight == null)
				cb_getOriginalHeight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetOriginalHeight);
			return cb_getOriginalHeight;
		}

		/// <summary>
		/// Forwards a Java call to the managed OriginalHeight, which a subclass may override.
		/// </summary>
		static int n_GetOriginalHeight (IntPtr jnienv, IntPtr native__this)
		{
			PelmerelYuvImage __this = global::Java.Lang.Object.GetObject<PelmerelYuvImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.OriginalHeight;
		}
#pragma warning restore 0169

		static IntPtr id_getOriginalHeight;
		public virtual unsafe int OriginalHeight {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.models']/class[@name='PelmerelYuvImage']/method[@name='getOriginalHeight' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getOriginalHeight", "()I", "GetGetOriginalHeightHandler")]
			get {
				// The ID is fetched once; later calls reuse it.
				if (id_getOriginalHeight == IntPtr.Zero)
					id_getOriginalHeight = JNIEnv.GetMethodID (class_ref, "getOriginalHeight", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getOriginalHeight);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOriginalHeight", "()I"));
			}
		}

		/// <summary>
		/// Cached callback delegate for getOriginalWidth.
		/// </summary>
		static Delegate cb_getOriginalWidth;
#pragma warning disable 0169
		static Delegate GetGetOriginalWidthHandler ()
		{
			if (cb_getOriginalWidth == null)
				cb_getOriginalWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetOriginalWidth);
			return cb_getOriginalWidth;
		}

		/// <summary>
		/// Forwards a Java call to the managed OriginalWidth.
		/// </summary>
		static int n_GetOriginalWidth (IntPtr jnienv, IntPtr native__this)
		{
			PelmerelYuvImage __this = global::Java.Lang.Object.GetObject<PelmerelYuvImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.OriginalWidth;
		}
#pragma warning restore 0169

		static IntPtr id_getOriginalWidth;
		public virtual unsafe int OriginalWidth {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.models']/class[@name='PelmerelYuvImage']/method[@name='getOriginalWidth' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getOriginalWidth", "()I", "GetGetOriginalWidthHandler")]
			get {
				// Same dispatch pattern as OriginalHeight, for the width getter.
				if (id_getOriginalWidth == IntPtr.Zero)
					id_getOriginalWidth = JNIEnv.GetMethodID (class_ref, "getOriginalWidth", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getOriginalWidth);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOriginalWidth", "()I"));
			}
		}

		/// <summary>
		/// Cached callback delegate for getTargetHeight.
		/// </summary>
		static Delegate cb_getTargetHeight;
#pragma warning disable 0169
		static Delegate GetGetTargetHeightHandler ()
		{
			if (cb_getTargetHeight == null)
				cb_getTargetHeight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTargetHeight);
			return cb_getTargetHeight;
		}

		/// <summary>
		/// Forwards a Java call to the managed TargetHeight.
		/// </summary>
		static int n_GetTargetHeight (IntPtr jnienv, IntPtr native__this)
		{
			PelmerelYuvImage __this = global::Java.Lang.Object.GetObject<PelmerelYuvImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TargetHeight;
		}
#pragma warning restore 0169

		static IntPtr id_getTargetHeight;
		public virtual unsafe int TargetHeight {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.models']/class[@name='PelmerelYuvImage']/method[@name='getTargetHeight' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getTargetHeight", "()I", "GetGetTargetHeightHandler")]
			get {
				// Caches the getTargetHeight ID, then picks virtual or non-virtual dispatch by
				// type.
				if (id_getTargetHeight == IntPtr.Zero)
					id_getTargetHeight = JNIEnv.GetMethodID (class_ref, "getTargetHeight", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getTargetHeight);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTargetHeight", "()I"));
			}
		}

		/// <summary>
		/// Cached callback delegate for getTargetOrientation.
		/// </summary>
		static Delegate cb_getTargetOrientation;
#pragma warning disable 0169
		static Delegate GetGetTargetOrientationHandler ()
		{
			if (cb_getTargetOrientation == null)
				cb_getTargetOrientation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTargetOrientation);
			return cb_getTargetOrientation;
		}

		/// <summary>
		/// Forwards a Java call to the managed TargetOrientation.
		/// </summary>
		static int n_GetTargetOrientation (IntPtr jnienv, IntPtr native__this)
		{
			PelmerelYuvImage __this = global::Java.Lang.Object.GetObject<PelmerelYuvImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TargetOrientation;
		}
#pragma warning restore 0169

		static IntPtr id_getTargetOrientation;
		public virtual unsafe int TargetOrientation {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.models']/class[@name='PelmerelYuvImage']/method[@name='getTargetOrientation' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getTargetOrientation", "()I", "GetGetTargetOrientationHandler")]
			get {
				// Caches the getTargetOrientation ID, then dispatches as the other int getters do.
				if (id_getTargetOrientation == IntPtr.Zero)
					id_getTargetOrientation = JNIEnv.GetMethodID (class_ref, "getTargetOrientation", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getTargetOrientation);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTargetOrientation", "()I"));
			}
		}

		/// <summary>
		/// Cached callback delegate for getTargetWidth.
		/// </summary>
		static Delegate cb_getTargetWidth;
#pragma warning disable 0169
		static Delegate GetGetTargetWidthHandler ()
		{
			if (cb_getTargetWidth == null)
				cb_getTargetWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTargetWidth);
			return cb_getTargetWidth;
		}

		/// <summary>
		/// Forwards a Java call to the managed TargetWidth.
		/// </summary>
		static int n_GetTargetWidth (IntPtr jnienv, IntPtr native__this)
		{
			PelmerelYuvImage __this = global::Java.Lang.Object.GetObject<PelmerelYuvImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TargetWidth;
		}
#pragma warning restore 0169

		static IntPtr id_getTargetWidth;
		public virtual unsafe int TargetWidth {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.models']/class[@name='PelmerelYuvImage']/method[@name='getTargetWidth' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getTargetWidth", "()I", "GetGetTargetWidthHandler")]
			get {
				// Caches the getTargetWidth ID, then dispatches by type.
				if (id_getTargetWidth == IntPtr.Zero)
					id_getTargetWidth = JNIEnv.GetMethodID (class_ref, "getTargetWidth", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getTargetWidth);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTargetWidth", "()I"));
			}
		}

		/// <summary>
		/// Cached callback delegate for clone.
		/// </summary>
		static Delegate cb_clone;
#pragma warning disable 0169
		static Delegate GetCloneHandler ()
		{
			if (cb_clone == null)
				cb_clone = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Clone);
			return cb_clone;
		}

		/// <summary>
		/// Returns the managed Clone result to Java as a new local reference.
		/// </summary>
		static IntPtr n_Clone (IntPtr jnienv, IntPtr native__this)
		{
			PelmerelYuvImage __this = global::Java.Lang.Object.GetObject<PelmerelYuvImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Clone ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of clone; its return type in the signature is this class, not
		/// java.lang.Object.
		/// </summary>
		static IntPtr id_clone;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.models']/class[@name='PelmerelYuvImage']/method[@name='clone' and count(parameter)=0]"
		[global::Android.Runtime.Register ("clone", "()Lat/zalnelix/pelmerel/models/PelmerelYuvImage;", "GetCloneHandler")]
		public virtual unsafe global::AT.Zalnelix.Pelmerel.Models.PelmerelYuvImage Clone ()
		{
			if (id_clone == IntPtr.Zero)
				id_clone = JNIEnv.GetMethodID (class_ref, "clone", "()Lat/zalnelix/pelmerel/models/PelmerelYuvImage;");
			// Wraps the returned object as a PelmerelYuvImage that owns the local reference; a
			// subclass reaches this class's Java clone non-virtually.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Models.PelmerelYuvImage> (JNIEnv.CallObjectMethod  (Handle, id_clone), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Models.PelmerelYuvImage> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clone", "()Lat/zalnelix/pelmerel/models/PelmerelYuvImage;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached callback delegate for crop.
		/// </summary>
		static Delegate cb_crop_IIIIZ;
#pragma warning disable 0169
		static Delegate GetCrop_IIIIZHandler ()
		{
			if (cb_crop_IIIIZ == null)
				cb_crop_IIIIZ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, int, bool, IntPtr>) n_Crop_IIIIZ);
			return cb_crop_IIIIZ;
		}

		/// <summary>
		/// The five primitives reach this method already converted to managed values; only the
		/// returned wrapper needs turning into a local JNI handle.
		/// </summary>
		static IntPtr n_Crop_IIIIZ (IntPtr jnienv, IntPtr native__this, int cropX, int cropY, int cropWidth, int cropHeight, bool isGreyOnly)
		{
			PelmerelYuvImage __this = global::Java.Lang.Object.GetObject<PelmerelYuvImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Crop (cropX, cropY, cropWidth, cropHeight, isGreyOnly));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of crop with signature (IIIIZ).
		/// </summary>
		static IntPtr id_crop_IIIIZ;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.models']/class[@name='PelmerelYuvImage']/method[@name='crop' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='boolean']]"
		[global::Android.Runtime.Register ("crop", "(IIIIZ)Lat/zalnelix/pelmerel/models/PelmerelYuvImage;", "GetCrop_IIIIZHandler")]
		public virtual unsafe global::AT.Zalnelix.Pelmerel.Models.PelmerelYuvImage Crop (int cropX, int cropY, int cropWidth, int cropHeight, bool isGreyOnly)
		{
			if (id_crop_IIIIZ == IntPtr.Zero)
				id_crop_IIIIZ = JNIEnv.GetMethodID (class_ref, "crop", "(IIIIZ)Lat/zalnelix/pelmerel/models/PelmerelYuvImage;");
			// Arguments in signature order: x, y, width, height, then the flag.
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [5];
			__args [0] = new global::Android.Runtime.JValue (cropX);
			__args [1] = new global::Android.Runtime.JValue (cropY);
			__args [2] = new global::Android.Runtime.JValue (cropWidth);
			__args [3] = new global::Android.Runtime.JValue (cropHeight);
			__args [4] = new global::Android.Runtime.JValue (isGreyOnly);
			// Exact type calls virtually; subclasses call non-virtually, and the result becomes a
			// wrapper that owns the local reference.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Models.PelmerelYuvImage> (JNIEnv.CallObjectMethod  (Handle, id_crop_IIIIZ, __args), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Models.PelmerelYuvImage> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "crop", "(IIIIZ)Lat/zalnelix/pelmerel/models/PelmerelYuvImage;"), __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached callback delegate for getData.
		/// </summary>
		static Delegate cb_getData;
#pragma warning disable 0169
		static Delegate GetGetDataHandler ()
		{
			if (cb_getData == null)
				cb_getData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetData);
			return cb_getData;
		}

		/// <summary>
		/// Turns the managed array from a possibly overridden GetData into a new Java array for the
		/// Java caller.
		/// </summary>
		static IntPtr n_GetData (IntPtr jnienv, IntPtr native__this)
		{
			PelmerelYuvImage __this = global::Java.Lang.Object.GetObject<PelmerelYuvImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetData ());
		}
#pragma warning restore 0169

		static IntPtr id_getData;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.models']/class[@name='PelmerelYuvImage']/method[@name='getData' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getData", "()[B", "GetGetDataHandler")]
		public virtual unsafe byte[] GetData ()
		{
			// Caches the getData ID on the first call.
			if (id_getData == IntPtr.Zero)
				id_getData = JNIEnv.GetMethodID (class_ref, "getData", "()[B");
			// GetArray turns the returned Java byte array into a byte[], and TransferLocalRef lets
			// it release the local reference afterwards.
			if (GetType () == ThresholdType)
				return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getData), JniHandleOwnership.TransferLocalRef, typeof (byte));
			else
				return (byte[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getData", "()[B")), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Cached callback delegate for setTo, an Action since the Java method returns void.
		/// </summary>
		static Delegate cb_setTo_arrayB;
#pragma warning disable 0169
		static Delegate GetSetTo_arrayBHandler ()
		{
			if (cb_setTo_arrayB == null)
				cb_setTo_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTo_arrayB);
			return cb_setTo_arrayB;
		}

		/// <summary>
		/// DoNotTransfer is used because the Java caller still owns native_data; after SetTo runs,
		/// the contents are copied back into the Java array so that changes the override made reach
		/// the caller.
		/// </summary>
		static void n_SetTo_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			PelmerelYuvImage __this = global::Java.Lang.Object.GetObject<PelmerelYuvImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] data = (byte[]) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetTo (data);
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
		}
#pragma warning restore 0169

		static IntPtr id_setTo_arrayB;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.models']/class[@name='PelmerelYuvImage']/method[@name='setTo' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("setTo", "([B)V", "GetSetTo_arrayBHandler")]
		public virtual unsafe void SetTo (byte[] data)
		{
			// Caches the setTo ID on the first call.
			if (id_setTo_arrayB == IntPtr.Zero)
				id_setTo_arrayB = JNIEnv.GetMethodID (class_ref, "setTo", "([B)V");
			// Same array handling as the byte-array constructor: a Java copy for the call, then
			// copy-back and release in finally.
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_data);
				// Exact type calls virtually; subclasses call this class's Java setTo
				// non-virtually.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setTo_arrayB, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTo", "([B)V"), __args);
			} finally {
				// Writes any change the Java method made back into data and drops the local
				// reference; a null data skips both.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
			}
		}

	}
}
