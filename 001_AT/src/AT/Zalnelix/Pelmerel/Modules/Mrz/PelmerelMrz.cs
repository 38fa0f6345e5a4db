/*
 * Wraps three Java types from the MRZ module for managed code: MrzResult, a result built from a
 * bounding box, a confidence, two images and an Identification; an invoker that lets managed code
 * call a Java MrzResultListener; and NativeMrzScanView, a view with two boolean settings and an
 * initPelmerel call. Each wrapper holds a Java Handle and forwards every member through JNI,
 * caching class references and method IDs on first use. Calls run both ways. Managed calls reach
 * Java through CallVoidMethod or CallBooleanMethod, while Java calls reach managed overrides
 * through the n_ callbacks, which look up the managed peer and forward to the matching member.
 * InitPelmerel hands the license key and a listener to the Java view, and results come back
 * through that listener's onResult.
 */
using System;
using System.Collections.Generic;

using Android.Runtime;
using Java.Interop;

using Java.Lang;

using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;

using Java.Util;

using AT.Zalnelix.Pelmerel.Models;

namespace AT.Zalnelix.Pelmerel.Modules.Mrz
{
	// Metadata.xml XPath class reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.mrz']/class[@name='MrzResult']"
	[global::Android.Runtime.Register ("at/zalnelix/pelmerel/modules/mrz/MrzResult", DoNotGenerateAcw=true)]
	public class MrzResult : global::AT.Zalnelix.Pelmerel.Models.PelmerelScanResult {
		/// <summary>
		/// The MrzResult wrapper keeps its own cached jclass, so it does not resolve to the
		/// PelmerelScanResult class held by the base.
		/// </summary>
		internal new static IntPtr java_class_handle;
		/// <summary>
		/// Resolved once through the ref argument, then served from java_class_handle on every
		/// later read.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("at/zalnelix/pelmerel/modules/mrz/MrzResult", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MrzResult); }
		}

		/// <summary>
		/// Adopts an existing Java object; transfer decides whether this wrapper takes over the
		/// reference.
		/// </summary>
		protected MrzResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Ljava_util_List_Ljava_lang_Integer_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_modules_mrz_Identification_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.mrz']/class[@name='MrzResult']/constructor[@name='MrzResult' and count(parameter)=5 and parameter[1][@type='java.util.List&lt;android.graphics.PointF&gt;'] and parameter[2][@type='java.lang.Integer'] and parameter[3][@type='at.zalnelix.pelmerel.models.PelmerelImage'] and parameter[4][@type='at.zalnelix.pelmerel.models.PelmerelImage'] and parameter[5][@type='at.zalnelix.pelmerel.modules.mrz.Identification']]"
		[Register (".ctor", "(Ljava/util/List;Ljava/lang/Integer;Lat/zalnelix/pelmerel/models/PelmerelImage;Lat/zalnelix/pelmerel/models/PelmerelImage;Lat/zalnelix/pelmerel/modules/mrz/Identification;)V", "")]
		public unsafe MrzResult (IList<global::Android.Graphics.PointF> boundingBox, Java.Lang.Integer confidence, global::AT.Zalnelix.Pelmerel.Models.PelmerelImage cutoutImage, global::AT.Zalnelix.Pelmerel.Models.PelmerelImage fullImage, global::AT.Zalnelix.Pelmerel.Modules.Mrz.Identification identification) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object already exists and this call only attaches the
			// managed peer, so no new instance is built.
			if (Handle != IntPtr.Zero)
				return;

			// Only the bounding box needs converting into a new local reference. Confidence, both
			// images and identification are Java objects already and go in by handle, so the
			// finally block deletes just this one reference.
			IntPtr native_boundingBox_local = global::Android.Runtime.JavaList<global::Android.Graphics.PointF>.ToLocalJniHandle (boundingBox);
			try {
				JValue* __args = stackalloc JValue [5];
				__args [0] = new JValue (native_boundingBox_local);
				__args [1] = new JValue (confidence);
				__args [2] = new JValue (cutoutImage);
				__args [3] = new JValue (fullImage);
				__args [4] = new JValue (identification);
				// Example: a managed class derived from MrzResult is created from its own type by
				// signature, giving a Java object of the subclass type instead of MrzResult.
				if (GetType () != typeof (MrzResult)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Ljava/util/List;Ljava/lang/Integer;Lat/zalnelix/pelmerel/models/PelmerelImage;Lat/zalnelix/pelmerel/models/PelmerelImage;Lat/zalnelix/pelmerel/modules/mrz/Identification;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Ljava/util/List;Ljava/lang/Integer;Lat/zalnelix/pelmerel/models/PelmerelImage;Lat/zalnelix/pelmerel/models/PelmerelImage;Lat/zalnelix/pelmerel/modules/mrz/Identification;)V", __args);
					return;
				}

				// The constructor method ID is looked up once and cached for later MrzResult
				// constructions.
				if (id_ctor_Ljava_util_List_Ljava_lang_Integer_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_modules_mrz_Identification_ == IntPtr.Zero)
					id_ctor_Ljava_util_List_Ljava_lang_Integer_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_modules_mrz_Identification_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/util/List;Ljava/lang/Integer;Lat/zalnelix/pelmerel/models/PelmerelImage;Lat/zalnelix/pelmerel/models/PelmerelImage;Lat/zalnelix/pelmerel/modules/mrz/Identification;)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_util_List_Ljava_lang_Integer_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_modules_mrz_Identification_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_util_List_Ljava_lang_Integer_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_models_PelmerelImage_Lat_zalnelix_pelmerel_modules_mrz_Identification_, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_boundingBox_local);
			}
		}

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.mrz']/interface[@name='MrzResultListener']"
	[Register ("at/zalnelix/pelmerel/modules/mrz/MrzResultListener", DoNotGenerateAcw=true)]
	internal class NativeMrzResultListenerInvoker : Java.Lang.Object, NativeMrzResultListener {
		/// <summary>
		/// Per-instance global reference to the runtime class of the wrapped listener object, not
		/// to the interface itself. It is created in the constructor, released in Dispose, and is
		/// where OnResult looks up its method ID.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the instance's own class, so it is zero after Dispose has run.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (NativeMrzResultListenerInvoker); }
		}
		/// <summary>
		/// Returns the managed peer already registered for this handle or makes a new one; transfer
		/// decides who owns the reference.
		/// </summary>
		public static NativeMrzResultListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<NativeMrzResultListener> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor receives the handle, so a Java object that does not
		/// implement MrzResultListener fails with an InvalidCastException naming its actual Java
		/// class instead of yielding a wrapper.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "at.zalnelix.pelmerel.modules.mrz.MrzResultListener"));
			return handle;
		}

		/// <summary>
		/// Deletes the class global reference before the base dispose. Zeroing it afterwards makes
		/// a repeated Dispose skip the delete.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public NativeMrzResultListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame. Promoting it to a global reference lets the class outlive the constructor,
			// and the local reference is deleted at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onResult_Lat_zalnelix_pelmerel_models_PelmerelScanResult_;
#pragma warning disable 0169
		static Delegate GetOnResult_Lat_zalnelix_pelmerel_models_PelmerelScanResult_Handler ()
		{
			if (cb_onResult_Lat_zalnelix_pelmerel_models_PelmerelScanResult_ == null)
				cb_onResult_Lat_zalnelix_pelmerel_models_PelmerelScanResult_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnResult_Lat_zalnelix_pelmerel_models_PelmerelScanResult_);
			return cb_onResult_Lat_zalnelix_pelmerel_models_PelmerelScanResult_;
		}

		/// <summary>
		/// Entry point when Java calls onResult on a managed listener. The scan result is wrapped
		/// as a plain Java.Lang.Object without taking ownership and passed to OnResult.
		/// </summary>
		static void n_OnResult_Lat_zalnelix_pelmerel_models_PelmerelScanResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_scanResult)
		{
			global::AT.Zalnelix.Pelmerel.Modules.Mrz.NativeMrzResultListener __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Mrz.NativeMrzResultListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object scanResult = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_scanResult, JniHandleOwnership.DoNotTransfer);
			__this.OnResult (scanResult);
		}
#pragma warning restore 0169

		/// <summary>
		/// Kept per instance rather than static because the ID comes from this listener's own
		/// class, which can differ between instances.
		/// </summary>
		IntPtr id_onResult_Lat_zalnelix_pelmerel_models_PelmerelScanResult_;
		public unsafe void OnResult (global::Java.Lang.Object scanResult)
		{
			if (id_onResult_Lat_zalnelix_pelmerel_models_PelmerelScanResult_ == IntPtr.Zero)
				id_onResult_Lat_zalnelix_pelmerel_models_PelmerelScanResult_ = JNIEnv.GetMethodID (class_ref, "onResult", "(Lat/zalnelix/pelmerel/models/PelmerelScanResult;)V");
			// The scan result becomes a local reference for the duration of the call and is
			// deleted once CallVoidMethod returns.
			IntPtr native_scanResult = JNIEnv.ToLocalJniHandle (scanResult);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_scanResult);
			JNIEnv.CallVoidMethod  (Handle, id_onResult_Lat_zalnelix_pelmerel_models_PelmerelScanResult_, __args);
			JNIEnv.DeleteLocalRef (native_scanResult);
		}

		/// <summary>
		/// Class reference for the MrzResultListener interface, looked up during type
		/// initialization and used by Validate to check incoming handles.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("at/zalnelix/pelmerel/modules/mrz/MrzResultListener");
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.mrz']/class[@name='MrzScanView']"
	[global::Android.Runtime.Register ("at/zalnelix/pelmerel/modules/mrz/MrzScanView", DoNotGenerateAcw=true)]
	public class NativeMrzScanView : PelmerelBaseModuleView {
		/// <summary>
		/// Separate class cache for MrzScanView. The "new" hides the one in PelmerelBaseModuleView.
		/// </summary>
		internal new static IntPtr java_class_handle;
		/// <summary>
		/// Same cached lookup pattern, here for the MrzScanView class.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("at/zalnelix/pelmerel/modules/mrz/MrzScanView", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (NativeMrzScanView); }
		}

		/// <summary>
		/// Adopts an existing Java view object, with transfer deciding ownership of the reference.
		/// </summary>
		protected NativeMrzScanView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.mrz']/class[@name='MrzScanView']/constructor[@name='MrzScanView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe NativeMrzScanView (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the Java view already exists and only the managed peer is being
			// attached.
			if (Handle != IntPtr.Zero)
				return;

			// Context and attrs are Java objects passed by handle, so unlike the result
			// constructors this one has no local references to clean up.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (context);
			__args [1] = new JValue (attrs);
			// Example: a managed class derived from NativeMrzScanView builds a Java object of its
			// own type through the same (Context, AttributeSet) signature, so Java calls on that
			// view can reach its overrides.
			if (GetType () != typeof (NativeMrzScanView)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args);
				return;
			}

			// Method ID for the two-argument constructor, resolved once and reused.
			if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;)V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args);
		}

		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.mrz']/class[@name='MrzScanView']/constructor[@name='MrzScanView' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet'] and parameter[3][@type='int']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe NativeMrzScanView (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs, int defStyleAttr) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The three-argument constructor follows the same activation, subclass and cached-ID
			// steps, passing defStyleAttr as a JNI int.
			if (Handle != IntPtr.Zero)
				return;

			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (context);
			__args [1] = new JValue (attrs);
			__args [2] = new JValue (defStyleAttr);
			if (GetType () != typeof (NativeMrzScanView)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", __args),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", __args);
				return;
			}

			if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, __args);
		}

		/// <summary>
		/// The delegate is created once and then returned on each request. The connector name in
		/// the Register attribute on the getter points the runtime here, so Java calls to
		/// getCropAndTransformID on a managed subclass reach n_GetCropAndTransformID.
		/// </summary>
		static Delegate cb_getCropAndTransformID;
#pragma warning disable 0169
		static Delegate GetGetCropAndTransformIDHandler ()
		{
			if (cb_getCropAndTransformID == null)
				cb_getCropAndTransformID = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetCropAndTransformID);
			return cb_getCropAndTransformID;
		}

		/// <summary>
		/// Resolves the managed view for the Java receiver and returns its property value, so an
		/// override in a managed subclass answers the Java call.
		/// </summary>
		static bool n_GetCropAndTransformID (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Modules.Mrz.NativeMrzScanView __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Mrz.NativeMrzScanView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CropAndTransformID;
		}
#pragma warning restore 0169

		static Delegate cb_setCropAndTransformID_Z;
#pragma warning disable 0169
		static Delegate GetSetCropAndTransformID_ZHandler ()
		{
			if (cb_setCropAndTransformID_Z == null)
				cb_setCropAndTransformID_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetCropAndTransformID_Z);
			return cb_setCropAndTransformID_Z;
		}

		/// <summary>
		/// Writes the boolean from Java into the managed property, so a managed override of the
		/// setter runs.
		/// </summary>
		static void n_SetCropAndTransformID_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			global::AT.Zalnelix.Pelmerel.Modules.Mrz.NativeMrzScanView __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Mrz.NativeMrzScanView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CropAndTransformID = enabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// The getter and setter are separate Java methods, so each ID is cached in its own field.
		/// </summary>
		static IntPtr id_getCropAndTransformID;
		static IntPtr id_setCropAndTransformID_Z;
		public virtual unsafe bool CropAndTransformID {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.mrz']/class[@name='MrzScanView']/method[@name='getCropAndTransformID' and count(parameter)=0]"
			[Register ("getCropAndTransformID", "()Z", "GetGetCropAndTransformIDHandler")]
			get {
				if (id_getCropAndTransformID == IntPtr.Zero)
					id_getCropAndTransformID = JNIEnv.GetMethodID (class_ref, "getCropAndTransformID", "()Z");
				// Example: on a plain NativeMrzScanView the virtual call runs. On a managed
				// subclass that overrides CropAndTransformID, a virtual call would loop back into
				// the override, so the Java getter of MrzScanView is called non-virtually.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_getCropAndTransformID);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCropAndTransformID", "()Z"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.mrz']/class[@name='MrzScanView']/method[@name='setCropAndTransformID' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setCropAndTransformID", "(Z)V", "GetSetCropAndTransformID_ZHandler")]
			set {
				if (id_setCropAndTransformID_Z == IntPtr.Zero)
					id_setCropAndTransformID_Z = JNIEnv.GetMethodID (class_ref, "setCropAndTransformID", "(Z)V");
				// The value goes into a one-slot JValue array to match the (Z)V signature.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// The setter uses the same dispatch rule as the getter, for the same reason.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setCropAndTransformID_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCropAndTransformID", "(Z)V"), __args);
			}
		}

		/// <summary>
		/// The StrictMode callbacks repeat the CropAndTransformID pattern, forwarding Java
		/// getStrictMode and setStrictMode calls to managed overrides.
		/// </summary>
		static Delegate cb_getStrictMode;
#pragma warning disable 0169
		static Delegate GetGetStrictModeHandler ()
		{
			if (cb_getStrictMode == null)
				cb_getStrictMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetStrictMode);
			return cb_getStrictMode;
		}

		/// <summary>
		/// Looks up the managed peer without taking ownership and returns its StrictMode value to
		/// Java.
		/// </summary>
		static bool n_GetStrictMode (IntPtr jnienv, IntPtr native__this)
		{
			global::AT.Zalnelix.Pelmerel.Modules.Mrz.NativeMrzScanView __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Mrz.NativeMrzScanView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.StrictMode;
		}
#pragma warning restore 0169

		static Delegate cb_setStrictMode_Z;
#pragma warning disable 0169
		static Delegate GetSetStrictMode_ZHandler ()
		{
			if (cb_setStrictMode_Z == null)
				cb_setStrictMode_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetStrictMode_Z);
			return cb_setStrictMode_Z;
		}

		/// <summary>
		/// Applies the Java-supplied flag through the managed setter.
		/// </summary>
		static void n_SetStrictMode_Z (IntPtr jnienv, IntPtr native__this, bool strictMode)
		{
			global::AT.Zalnelix.Pelmerel.Modules.Mrz.NativeMrzScanView __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Mrz.NativeMrzScanView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StrictMode = strictMode;
		}
#pragma warning restore 0169

		static IntPtr id_getStrictMode;
		static IntPtr id_setStrictMode_Z;
		/// <summary>
		/// Forwards to getStrictMode and setStrictMode, with the same cached IDs and virtual or
		/// non-virtual dispatch as CropAndTransformID.
		/// </summary>
		public virtual unsafe bool StrictMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.mrz']/class[@name='MrzScanView']/method[@name='getStrictMode' and count(parameter)=0]"
			[Register ("getStrictMode", "()Z", "GetGetStrictModeHandler")]
			get {
				if (id_getStrictMode == IntPtr.Zero)
					id_getStrictMode = JNIEnv.GetMethodID (class_ref, "getStrictMode", "()Z");
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_getStrictMode);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStrictMode", "()Z"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.mrz']/class[@name='MrzScanView']/method[@name='setStrictMode' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setStrictMode", "(Z)V", "GetSetStrictMode_ZHandler")]
			set {
				if (id_setStrictMode_Z == IntPtr.Zero)
					id_setStrictMode_Z = JNIEnv.GetMethodID (class_ref, "setStrictMode", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setStrictMode_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setStrictMode", "(Z)V"), __args);
			}
		}

		/// <summary>
		/// Delegate for Java calls to initPelmerel on a managed subclass, created on first request
		/// and then reused.
		/// </summary>
		static Delegate cb_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_mrz_MrzResultListener_;
#pragma warning disable 0169
		static Delegate GetInitPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_mrz_MrzResultListener_Handler ()
		{
			if (cb_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_mrz_MrzResultListener_ == null)
				cb_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_mrz_MrzResultListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_InitPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_mrz_MrzResultListener_);
			return cb_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_mrz_MrzResultListener_;
		}

		/// <summary>
		/// Copies the Java string into a managed string without releasing Java's reference. The
		/// listener handle is wrapped as a NativeMrzResultListener peer, so a managed override
		/// receives managed types.
		/// </summary>
		static void n_InitPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_mrz_MrzResultListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_licenseKey, IntPtr native_mrzResultListener)
		{
			global::AT.Zalnelix.Pelmerel.Modules.Mrz.NativeMrzScanView __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Mrz.NativeMrzScanView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string licenseKey = JNIEnv.GetString (native_licenseKey, JniHandleOwnership.DoNotTransfer);
			global::AT.Zalnelix.Pelmerel.Modules.Mrz.NativeMrzResultListener mrzResultListener = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Mrz.NativeMrzResultListener> (native_mrzResultListener, JniHandleOwnership.DoNotTransfer);
			__this.InitPelmerel (licenseKey, mrzResultListener);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for initPelmerel, cached after the first call.
		/// </summary>
		static IntPtr id_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_mrz_MrzResultListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.mrz']/class[@name='MrzScanView']/method[@name='initPelmerel' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='at.zalnelix.pelmerel.modules.mrz.MrzResultListener']]"
		[Register ("initPelmerel", "(Ljava/lang/String;Lat/zalnelix/pelmerel/modules/mrz/MrzResultListener;)V", "GetInitPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_mrz_MrzResultListener_Handler")]
		public virtual unsafe void InitPelmerel (string licenseKey, global::AT.Zalnelix.Pelmerel.Modules.Mrz.NativeMrzResultListener mrzResultListener)
		{
			if (id_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_mrz_MrzResultListener_ == IntPtr.Zero)
				id_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_mrz_MrzResultListener_ = JNIEnv.GetMethodID (class_ref, "initPelmerel", "(Ljava/lang/String;Lat/zalnelix/pelmerel/modules/mrz/MrzResultListener;)V");
			// The key becomes a Java string local reference owned here, and the finally block
			// deletes it even if the Java call throws. The listener goes in by its handle.
			IntPtr native_licenseKey = JNIEnv.NewString (licenseKey);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_licenseKey);
				__args [1] = new JValue (mrzResultListener);
				// Dispatch follows the same rule as the properties: virtual on the exact type,
				// non-virtual on the Java method for managed subclasses.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_initPelmerel_Ljava_lang_String_Lat_zalnelix_pelmerel_modules_mrz_MrzResultListener_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "initPelmerel", "(Ljava/lang/String;Lat/zalnelix/pelmerel/modules/mrz/MrzResultListener;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_licenseKey);
			}
		}

	}
}
