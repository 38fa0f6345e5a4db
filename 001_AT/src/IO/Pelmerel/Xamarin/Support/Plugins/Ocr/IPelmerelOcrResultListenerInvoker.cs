/*
 * Wraps a Java object that implements the OCR result listener, so managed code can call it through
 * IPelmerelOcrResultListener; Java can call a managed implementation through the static native
 * callback. The constructor checks the handle's Java type, then stores the object's runtime class
 * as a global reference. OnResult uses that class to find the onResult method ID once and then
 * calls it. Dispose frees the class reference before the base frees the instance handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Pelmerel.Xamarin.Support.Plugins.Ocr {
	[global::Android.Runtime.Register ("io/pelmerel/xamarin/support/plugins/ocr/PelmerelOcrResultListener", DoNotGenerateAcw=true)]
	internal class IPelmerelOcrResultListenerInvoker : global::Java.Lang.Object, IPelmerelOcrResultListener {
		/// <summary>
		/// Global reference to the wrapped object's runtime class; nonzero from construction until
		/// Dispose.
		/// </summary>
		IntPtr class_ref;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IPelmerelOcrResultListenerInvoker); }
		}

		public static new IPelmerelOcrResultListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IPelmerelOcrResultListener> (handle, transfer);
		}

		/// <summary>
		/// Called inside the base constructor argument, so a handle of another Java type throws
		/// InvalidCastException before any wrapping happens.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "io.pelmerel.xamarin.support.plugins.ocr.PelmerelOcrResultListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Clearing the field after the release keeps a repeated Dispose from deleting the same
			// global reference again.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IPelmerelOcrResultListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (IPelmerelOcrResultListenerInvoker.Validate (handle), transfer)
		{
			// The class comes back as a local reference tied to the current JNI frame. It is
			// copied to a global reference for later method lookups, and the local is freed
			// immediately.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Callback delegate, built on the first request and returned on every later one.
		/// </summary>
		static Delegate cb_onResult_Lio_pelmerel_xamarin_support_plugins_ocr_PelmerelOcrScanResult_;
#pragma warning disable 0169
		static Delegate GetOnResult_Lio_pelmerel_xamarin_support_plugins_ocr_PelmerelOcrScanResult_Handler ()
		{
			if (cb_onResult_Lio_pelmerel_xamarin_support_plugins_ocr_PelmerelOcrScanResult_ == null)
				cb_onResult_Lio_pelmerel_xamarin_support_plugins_ocr_PelmerelOcrScanResult_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnResult_Lio_pelmerel_xamarin_support_plugins_ocr_PelmerelOcrScanResult_);
			return cb_onResult_Lio_pelmerel_xamarin_support_plugins_ocr_PelmerelOcrScanResult_;
		}

		/// <summary>
		/// Java-side entry point. The object and argument handles are resolved without taking
		/// ownership, because the calling frame owns them, and the call goes on to the managed
		/// OnResult.
		/// </summary>
		static void n_OnResult_Lio_pelmerel_xamarin_support_plugins_ocr_PelmerelOcrScanResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Pelmerel.Xamarin.Support.Plugins.Ocr.IPelmerelOcrResultListener __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Xamarin.Support.Plugins.Ocr.IPelmerelOcrResultListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Pelmerel.Xamarin.Support.Plugins.Ocr.PelmerelOcrScanResult p0 = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Xamarin.Support.Plugins.Ocr.PelmerelOcrScanResult> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnResult (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID; zero until the first call looks it up.
		/// </summary>
		IntPtr id_onResult_Lio_pelmerel_xamarin_support_plugins_ocr_PelmerelOcrScanResult_;
		public unsafe void OnResult (global::IO.Pelmerel.Xamarin.Support.Plugins.Ocr.PelmerelOcrScanResult p0)
		{
			if (id_onResult_Lio_pelmerel_xamarin_support_plugins_ocr_PelmerelOcrScanResult_ == IntPtr.Zero)
				id_onResult_Lio_pelmerel_xamarin_support_plugins_ocr_PelmerelOcrScanResult_ = JNIEnv.GetMethodID (class_ref, "onResult", "(Lio/pelmerel/xamarin/support/plugins/ocr/PelmerelOcrScanResult;)V");
			// A single JValue slot for the result object, matching the one-parameter onResult
			// signature.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onResult_Lio_pelmerel_xamarin_support_plugins_ocr_PelmerelOcrScanResult_, __args);
		}

		/// <summary>
		/// Looked up when the type is first used and compared with every handle given to Validate.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("io/pelmerel/xamarin/support/plugins/ocr/PelmerelOcrResultListener");
	}

}
