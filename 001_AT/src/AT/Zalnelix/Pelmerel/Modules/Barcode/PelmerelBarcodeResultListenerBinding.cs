/*
 * Connects the Java NativeBarcodeResultListener interface with managed code in both directions.
 * INativeBarcodeResultListenerInvoker wraps a Java object that implements the interface, so
 * managed callers can invoke onBarcodesReceived on it. INativeBarcodeResultListenerImplementor is
 * a Java-visible listener whose OnBarcodesReceived raises its Handler delegate. It passes the
 * sender given at construction and a NativeBarcodeResultEventArgs that carries the received
 * SparseArray. An implementor with no handler reports itself empty through __IsEmpty.
 */
using System;
using Android.Runtime;
using Android.Util;

namespace AT.Zalnelix.Pelmerel.Modules.Barcode
{
	[global::Android.Runtime.Register ("at/zalnelix/pelmerel/modules/barcode/NativeBarcodeResultListener", DoNotGenerateAcw=true)]
	internal class INativeBarcodeResultListenerInvoker : global::Java.Lang.Object, global::AT.Zalnelix.Pelmerel.Modules.Barcode.INativeBarcodeResultListener {
		/// <summary>
		/// Global reference to the wrapped object's runtime class; it is owned by this instance and
		/// released in Dispose.
		/// </summary>
		IntPtr class_ref;
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (INativeBarcodeResultListenerInvoker); }
		}

		public static new global::AT.Zalnelix.Pelmerel.Modules.Barcode.INativeBarcodeResultListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
            return global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Barcode.INativeBarcodeResultListener>(handle, transfer);
		}

		/// <summary>
		/// Checked before the base constructor accepts the handle, so an object that does not
		/// implement NativeBarcodeResultListener fails with an InvalidCastException naming its
		/// class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "at.zalnelix.pelmerel.modules.barcode.NativeBarcodeResultListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			// Cleared after deletion so that a repeated Dispose finds nothing to delete.
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		static readonly IntPtr java_class_ref = JNIEnv.FindClass ("at/zalnelix/pelmerel/modules/barcode/NativeBarcodeResultListener");
		public INativeBarcodeResultListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class comes back as a local reference and is kept as a global one, because it
			// must outlive the current JNI frame.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onBarcodesReceived_Landroid_util_SparseArray_;
#pragma warning disable 0169
		static Delegate GetOnBarcodesReceived_Landroid_util_SparseArray_Handler ()
		{
			if (cb_onBarcodesReceived_Landroid_util_SparseArray_ == null)
				cb_onBarcodesReceived_Landroid_util_SparseArray_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnBarcodesReceived_Landroid_util_SparseArray_);
			return cb_onBarcodesReceived_Landroid_util_SparseArray_;
		}

		/// <summary>
		/// Looks up existing peers for both handles without taking ownership of them, then calls
		/// the managed OnBarcodesReceived on the listener.
		/// </summary>
		static void n_OnBarcodesReceived_Landroid_util_SparseArray_ (IntPtr jnienv, IntPtr native__this, IntPtr native_barcodes)
		{
			global::AT.Zalnelix.Pelmerel.Modules.Barcode.INativeBarcodeResultListener __this = global::Java.Lang.Object.GetObject<global::AT.Zalnelix.Pelmerel.Modules.Barcode.INativeBarcodeResultListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Util.SparseArray barcodes = global::Java.Lang.Object.GetObject<global::Android.Util.SparseArray> (native_barcodes, JniHandleOwnership.DoNotTransfer);
			__this.OnBarcodesReceived (barcodes);
		}
#pragma warning restore 0169

		IntPtr id_onBarcodesReceived_Landroid_util_SparseArray_;
		/// <summary>
		/// The SparseArray's own handle is passed straight through, so no local reference is
		/// created here and none needs deleting. The method ID is cached per instance on the first
		/// call.
		/// </summary>
		public unsafe void OnBarcodesReceived (global::Android.Util.SparseArray barcodes)
		{
			if (id_onBarcodesReceived_Landroid_util_SparseArray_ == IntPtr.Zero)
				id_onBarcodesReceived_Landroid_util_SparseArray_ = JNIEnv.GetMethodID (class_ref, "onBarcodesReceived", "(Landroid/util/SparseArray;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (barcodes);
			JNIEnv.CallVoidMethod (Handle, id_onBarcodesReceived_Landroid_util_SparseArray_, __args);
		}
	}

    /// <summary>  provides details that are raised when a barcode is found. </summary>
    public class NativeBarcodeResultEventArgs : EventArgs {
		
        /// <summary>
        /// Stores the reference it was given; the constructor makes no copy of the array.
        /// </summary>
        SparseArray barcodes;

		
        public NativeBarcodeResultEventArgs(SparseArray barcodes) 
        {
            this.barcodes = barcodes;
		}

		
        public SparseArray Barcodes {
			get { return barcodes; }
		}
	}
	
	[global::Android.Runtime.Register ("mono/at/zalnelix/pelmerel/modules/barcode/NativeBarcodeResultListenerImplementor")]
	sealed class INativeBarcodeResultListenerImplementor : global::Java.Lang.Object, global::AT.Zalnelix.Pelmerel.Modules.Barcode.INativeBarcodeResultListener {
		object sender;

		/// <summary>
		/// Creates the Java peer through the no-argument constructor of the registered implementor
		/// class and takes over the returned local reference. Construction finishes before the
		/// sender, later passed to Handler, is stored.
		/// </summary>
		public INativeBarcodeResultListenerImplementor (object sender) : 
				base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/at/zalnelix/pelmerel/modules/barcode/NativeBarcodeResultListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}

		/// <summary>
		/// Delegate raised for each received batch of barcodes; while it is null, a received batch
		/// causes nothing to happen.
		/// </summary>
		public EventHandler<NativeBarcodeResultEventArgs> Handler;

		public void OnBarcodesReceived (global::Android.Util.SparseArray barcodes)
		{
			// Read into a local first, so a handler removed between the null check and the call
			// cannot cause a NullReferenceException.
			var __h = Handler;
			if (__h != null)
				__h (sender, new NativeBarcodeResultEventArgs (barcodes));
		}

		/// <summary>
		/// Returns true when no handler is attached, whatever the sender.
		/// </summary>
		internal static bool __IsEmpty (INativeBarcodeResultListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
