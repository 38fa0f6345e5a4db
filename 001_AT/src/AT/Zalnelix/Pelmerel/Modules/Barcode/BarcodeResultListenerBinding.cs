/*
 * Wraps a Java object that implements the BarcodeResultListener type so managed code can hold it
 * as a NativeBarcodeResultListener and call onResult on it. The constructor checks the handle's
 * Java type, then keeps a global reference to the object's own class, which Dispose releases.
 * OnResult calls into Java through a method ID that is looked up on first use. In the other
 * direction, a cached delegate over n_OnResult... turns a call arriving from Java into a call on
 * the managed peer's OnResult.
 */
using System;
using Android.Runtime;
using AT.Zalnelix.Pelmerel.Models;
using Java.Lang;

namespace AT.Zalnelix.Pelmerel.Modules.Barcode
{
	// Metadata.xml XPath class reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.barcode']/class[@name='BarcodeResultListener']"
	[global::Android.Runtime.Register("at/zalnelix/pelmerel/modules/barcode/BarcodeResultListener", DoNotGenerateAcw = true)]
	internal class NativeBarcodeResultListenerInvoker : global::Java.Lang.Object, global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeResultListener
	{
		/// <summary>
		/// Global reference to the wrapped object's runtime class, not just the listener type; it
		/// is set in the constructor, deleted and zeroed in Dispose, and serves both as
		/// ThresholdClass and for the onResult lookup.
		/// </summary>
		IntPtr class_ref;
		protected override IntPtr ThresholdClass
		{
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType
		{
			get { return typeof(NativeBarcodeResultListenerInvoker); }
		}

		public static new global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeResultListener GetObject(IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeResultListener>(handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor takes the handle, so a Java object that is not a
		/// BarcodeResultListener is rejected with an InvalidCastException naming its actual class
		/// instead of being wrapped.
		/// </summary>
		static IntPtr Validate(IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
				throw new global::System.InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance(handle), "at.zalnelix.pelmerel.modules.barcode.BarcodeResultListener"));
			return handle;
		}

		protected override void Dispose(bool disposing)
		{
			// Zeroing after deletion keeps a second Dispose call from deleting the same global
			// reference twice.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef(class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose(disposing);
		}

		/// <summary>
		/// Looked up once when the type is initialized and used only by Validate for the
		/// instance-of check.
		/// </summary>
		static readonly IntPtr java_class_ref = JNIEnv.FindClass("at/zalnelix/pelmerel/modules/barcode/BarcodeResultListener");
		public NativeBarcodeResultListenerInvoker(IntPtr handle, JniHandleOwnership transfer)
			: base(Validate(handle), transfer)
		{
			// GetObjectClass yields a local reference, which is promoted to a global one so it
			// outlives the current JNI frame; the local one is dropped right away.
			IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
			class_ref = JNIEnv.NewGlobalRef(local_ref);
			JNIEnv.DeleteLocalRef(local_ref);
		}

		static Delegate cb_onResult_Lat_zalnelix_pelmerel_models_PelmerelScanResult_;
#pragma warning disable 0169
		static Delegate GetOnResult_Lat_zalnelix_pelmerel_models_PelmerelScanResult_Handler()
		{
			// Builds the JNI-callable delegate on the first request and returns the same instance
			// afterwards.
			if (cb_onResult_Lat_zalnelix_pelmerel_models_PelmerelScanResult_ == null)
				cb_onResult_Lat_zalnelix_pelmerel_models_PelmerelScanResult_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_OnResult_Lat_zalnelix_pelmerel_models_PelmerelScanResult_);
			return cb_onResult_Lat_zalnelix_pelmerel_models_PelmerelScanResult_;
		}

		/// <summary>
		/// Resolves managed peers for the calling Java object and its argument without taking
		/// ownership of either handle (DoNotTransfer), then dispatches to OnResult; the argument
		/// arrives typed only as Java.Lang.Object.
		/// </summary>
		static void n_OnResult_Lat_zalnelix_pelmerel_models_PelmerelScanResult_(IntPtr jnienv, IntPtr native__this, IntPtr native_scanResult)
		{
			global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeResultListener __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeResultListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object scanResult = global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(native_scanResult, JniHandleOwnership.DoNotTransfer);
			__this.OnResult(scanResult);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache that stays zero until the first OnResult call looks up
		/// onResult(PelmerelScanResult) on class_ref.
		/// </summary>
		IntPtr id_onResult_Lat_zalnelix_pelmerel_models_PelmerelScanResult_;
		public unsafe void OnResult(global::Java.Lang.Object scanResult)
		{
			if (id_onResult_Lat_zalnelix_pelmerel_models_PelmerelScanResult_ == IntPtr.Zero)
				id_onResult_Lat_zalnelix_pelmerel_models_PelmerelScanResult_ = JNIEnv.GetMethodID(class_ref, "onResult", "(Lat/zalnelix/pelmerel/models/PelmerelScanResult;)V");
			// ToLocalJniHandle creates a new local reference, which is deleted after the call so
			// that repeated calls do not fill the local reference table.
			IntPtr native_scanResult = JNIEnv.ToLocalJniHandle(scanResult);
			JValue* __args = stackalloc JValue[1];
			__args[0] = new JValue(native_scanResult);
			JNIEnv.CallVoidMethod(Handle, id_onResult_Lat_zalnelix_pelmerel_models_PelmerelScanResult_, __args);
			JNIEnv.DeleteLocalRef(native_scanResult);
		}
	}

}
