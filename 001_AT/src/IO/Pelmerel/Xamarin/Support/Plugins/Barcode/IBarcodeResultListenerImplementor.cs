/*
 * Java-callable listener that turns each onResult call into a C# event. The plugin's Result event
 * registers one instance with Java and adds handlers to its Handler field. The sender given at
 * construction is passed to every handler, and __IsEmpty lets event removal tell when no handlers
 * remain.
 */
using System;
using Android.Runtime;
using IO.Pelmerel.Xamarin.Support.Plugins.Barcode;

namespace IO.Pelmerel.Xamarin.Support.Plugins.Barcode {
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.pelmerel.xamarin.support.plugins.barcode']/interface[@name='BarcodeResultListener']"
	[Register ("mono/io/pelmerel/xamarin/support/plugins/barcode/BarcodeResultListenerImplementor")]
	internal sealed class IBarcodeResultListenerImplementor : global::Java.Lang.Object, global::IO.Pelmerel.Xamarin.Support.Plugins.Barcode.IBarcodeResultListener {

		object sender;

		public EventHandler<global::IO.Pelmerel.Xamarin.Support.Plugins.Barcode.BarcodeResultEventArgs> Handler;

		public IBarcodeResultListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/io/pelmerel/xamarin/support/plugins/barcode/BarcodeResultListenerImplementor", "()V"), 
				JniHandleOwnership.TransferLocalRef) 
		{
			// The Java object is allocated in the base call, and its no-argument constructor runs
			// here before sender is stored.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.xamarin.support.plugins.barcode']/interface[@name='BarcodeResultListener']/method[@name='onResult' and count(parameter)=1 and parameter[1][@type='io.pelmerel.xamarin.support.plugins.barcode.BarcodeScanResult']]"
		public void OnResult (global::IO.Pelmerel.Xamarin.Support.Plugins.Barcode.BarcodeScanResult p0)
		{
			// Copied to a local so that a handler removed concurrently cannot turn it null between
			// the check and the call; with no handler the result is dropped.
			var __h = Handler;
			if (__h != null)
				__h (sender, new BarcodeResultEventArgs (p0));
		}

		internal static bool __IsEmpty (IBarcodeResultListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
