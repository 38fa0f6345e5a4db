/*
 * Wraps a Java object that implements BarcodeResultListener so that C# code can call its onResult,
 * and defines the event arguments that carry a BarcodeScanResult to C# Result handlers. The
 * invoker checks the handle's Java type when it is built. It holds a global reference to the
 * object's class until Dispose and resolves the onResult method ID against that class on the first
 * call.
 */
using System;
using Android.Runtime;
using IO.Pelmerel.Xamarin.Support.Plugins.Barcode;

namespace IO.Pelmerel.Xamarin.Support.Plugins.Barcode {
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.pelmerel.xamarin.support.plugins.barcode']/interface[@name='BarcodeResultListener']"
	[global::Android.Runtime.Register ("io/pelmerel/xamarin/support/plugins/barcode/BarcodeResultListener", DoNotGenerateAcw=true)]
	internal class IBarcodeResultListenerInvoker : global::Java.Lang.Object, IO.Pelmerel.Xamarin.Support.Plugins.Barcode.IBarcodeResultListener {

		/// <summary>
		/// Global reference to the wrapped object's runtime class, not to the interface; it is
		/// created in the constructor and released in Dispose.
		/// </summary>
		IntPtr class_ref;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IBarcodeResultListenerInvoker); }
		}

		/// <summary>
		/// Returns the managed wrapper for a Java handle typed as the interface; transfer controls
		/// who owns the handle.
		/// </summary>
		public static global::IO.Pelmerel.Xamarin.Support.Plugins.Barcode.IBarcodeResultListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Xamarin.Support.Plugins.Barcode.IBarcodeResultListener> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor sees the handle; a Java object that does not implement
		/// BarcodeResultListener raises InvalidCastException, with both type names in the message.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", 
						JNIEnv.GetClassNameFromInstance (handle), "io.pelmerel.xamarin.support.plugins.barcode.BarcodeResultListener"));
			return handle;
		}

		/// <summary>
		/// Frees the class global reference and zeroes it, so a second Dispose does not delete it
		/// again; base disposal then releases the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IBarcodeResultListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is promoted to a global one so that
			// it outlives this call; the local reference is then dropped.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

#pragma warning disable 0169
		static Delegate cb_onResult_Lio_pelmerel_xamarin_support_plugins_barcode_BarcodeScanResult_;
#pragma warning restore 0169
		static Delegate GetOnResult_Lio_pelmerel_xamarin_support_plugins_barcode_BarcodeScanResult_Handler ()
		{
			if (cb_onResult_Lio_pelmerel_xamarin_support_plugins_barcode_BarcodeScanResult_ == null)
				cb_onResult_Lio_pelmerel_xamarin_support_plugins_barcode_BarcodeScanResult_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnResult_Lio_pelmerel_xamarin_support_plugins_barcode_BarcodeScanResult_);
			return cb_onResult_Lio_pelmerel_xamarin_support_plugins_barcode_BarcodeScanResult_;
		}

		/// <summary>
		/// Entry for Java calls into onResult: it resolves both handles to managed objects without
		/// taking ownership and forwards the result.
		/// </summary>
		static void n_OnResult_Lio_pelmerel_xamarin_support_plugins_barcode_BarcodeScanResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Pelmerel.Xamarin.Support.Plugins.Barcode.IBarcodeResultListener __this = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Xamarin.Support.Plugins.Barcode.IBarcodeResultListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Pelmerel.Xamarin.Support.Plugins.Barcode.BarcodeScanResult p0 = global::Java.Lang.Object.GetObject<global::IO.Pelmerel.Xamarin.Support.Plugins.Barcode.BarcodeScanResult> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnResult (p0);
		}
#pragma warning disable 0169
		/// <summary>
		/// An instance field rather than a static one, because it is resolved against this
		/// instance's class_ref, which can differ between implementing classes.
		/// </summary>
		IntPtr id_onResult_Lio_pelmerel_xamarin_support_plugins_barcode_BarcodeScanResult_;
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.xamarin.support.plugins.barcode']/interface[@name='BarcodeResultListener']/method[@name='onResult' and count(parameter)=1 and parameter[1][@type='io.pelmerel.xamarin.support.plugins.barcode.BarcodeScanResult']]"
		public unsafe void OnResult (IO.Pelmerel.Xamarin.Support.Plugins.Barcode.BarcodeScanResult p0)
		{
			if (id_onResult_Lio_pelmerel_xamarin_support_plugins_barcode_BarcodeScanResult_ == IntPtr.Zero)
				id_onResult_Lio_pelmerel_xamarin_support_plugins_barcode_BarcodeScanResult_ = JNIEnv.GetMethodID (class_ref, "onResult", "(Lio/pelmerel/xamarin/support/plugins/barcode/BarcodeScanResult;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Always a virtual call, so the Java object's own onResult implementation runs.
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onResult_Lio_pelmerel_xamarin_support_plugins_barcode_BarcodeScanResult_, __args);
		}
		/// <summary>
		/// Interface class used by Validate; it is set when the type is initialised, before any
		/// constructor runs.
		/// </summary>
		static readonly IntPtr java_class_ref = JNIEnv.FindClass ("io/pelmerel/xamarin/support/plugins/barcode/BarcodeResultListener");
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='io.pelmerel.xamarin.support.plugins.barcode']/class[@name='BarcodeResultEventArgs']"
	public class BarcodeResultEventArgs : global::System.EventArgs
	{
		/// <summary>
		/// Stores the scan result for handlers; P0 returns it unchanged.
		/// </summary>
		public BarcodeResultEventArgs (IO.Pelmerel.Xamarin.Support.Plugins.Barcode.BarcodeScanResult p0)
		{
			this.p0 = p0;
		}

		IO.Pelmerel.Xamarin.Support.Plugins.Barcode.BarcodeScanResult p0;
		// Metadata.xml XPath field reference: path="/api/package[@name='io.pelmerel.xamarin.support.plugins.barcode']/class[@name='BarcodeResultEventArgs']/field[@name='p0']"
		public IO.Pelmerel.Xamarin.Support.Plugins.Barcode.BarcodeScanResult P0 {
			get { return p0; }
		}
	}
}
