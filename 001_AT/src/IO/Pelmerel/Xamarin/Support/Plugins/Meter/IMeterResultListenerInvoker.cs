/*
 * Wraps a Java object that implements the meter result listener, so managed code can call it
 * through IMeterResultListener; Java can call a managed implementation through the static native
 * callback. The constructor validates the handle, then keeps the object's runtime class as a
 * global reference in class_ref. OnResult resolves its method ID against that class on first use
 * and calls into Java. Dispose releases the class reference before the base releases the instance
 * handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Pelmerel.Xamarin.Support.Plugins.Meter {
	[global::Android.Runtime.Register ("io/pelmerel/xamarin/support/plugins/meter/MeterResultListener", DoNotGenerateAcw=true)]
	internal class IMeterResultListenerInvoker : global::Java.Lang.Object, IMeterResultListener {
		/// <summary>
		/// Global reference to the wrapped object's runtime class; nonzero from construction until
		/// Dispose.
		/// </summary>
		IntPtr class_ref;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IMeterResultListenerInvoker); }
		}

		public static new IMeterResultListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IMeterResultListener> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor takes the handle, so an object of the wrong Java type
		/// is rejected with InvalidCastException instead of being wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "io.pelmerel.xamarin.support.plugins.meter.MeterResultListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing after the release makes a second Dispose skip the delete instead of freeing
			// the same global reference twice.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IMeterResultListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (IMeterResultListenerInvoker.Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that is valid only in the current JNI frame.
			// It is promoted to a global one for later calls, and the local is released at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Callback delegate, created on the first request and reused afterwards.
		/// </summary>
		static Delegate cb_onResult_Lio_pelmerel_xamarin_support_plugins_meter_MeterScanResult_;
#pragma warning disable 0169
		static Delegate GetOnResult_Lio_pelmerel_xamarin_support_plugins_meter_MeterScanResult_Handler ()
		{
			if (cb_onResult_Lio_pelmerel_xamarin_support_plugins_meter_MeterScanResult_ == null)
				cb_onResult_Lio_pelmerel_xamarin_support_plugins_meter_MeterScanResult_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnResult_Lio_pelmerel_xamarin_support_plugins_meter_MeterScanResult_);
			return cb_onResult_Lio_pelmerel_xamarin_support_plugins_meter_MeterScanResult_;
		}

		/// <summary>
		/// Entry point for calls from Java. Both handles are resolved to managed peers without
		/// taking ownership, since the references belong to the calling JNI frame, and the call is
		/// forwarded to the managed OnResult.
		/// </summary>
		static void n_OnResult_Lio_pelmerel_xamarin_support_plugins_meter_MeterScanResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Pelmerel.Xamarin.Support.Plugins.Meter.IMeterResultListener __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Xamarin.Support.Plugins.Meter.IMeterResultListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Pelmerel.Xamarin.Support.Plugins.Meter.MeterScanResult p0 = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Xamarin.Support.Plugins.Meter.MeterScanResult> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnResult (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID; zero means it has not been looked up yet.
		/// </summary>
		IntPtr id_onResult_Lio_pelmerel_xamarin_support_plugins_meter_MeterScanResult_;
		public unsafe void OnResult (global::IO.Pelmerel.Xamarin.Support.Plugins.Meter.MeterScanResult p0)
		{
			if (id_onResult_Lio_pelmerel_xamarin_support_plugins_meter_MeterScanResult_ == IntPtr.Zero)
				id_onResult_Lio_pelmerel_xamarin_support_plugins_meter_MeterScanResult_ = JNIEnv.GetMethodID (class_ref, "onResult", "(Lio/pelmerel/xamarin/support/plugins/meter/MeterScanResult;)V");
			// One JValue slot holding the result object, matching the single parameter in the
			// onResult signature.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onResult_Lio_pelmerel_xamarin_support_plugins_meter_MeterScanResult_, __args);
		}

		/// <summary>
		/// Resolved when the type is first used; Validate checks every incoming handle against it.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("io/pelmerel/xamarin/support/plugins/meter/MeterResultListener");
	}

}
