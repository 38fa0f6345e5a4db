/*
 * Declares the single callback through which Java hands a BarcodeScanResult to managed code, bound
 * to onResult by the JNI signature in its Register attribute.
 */
using System;
using Android.Runtime;

namespace IO.Pelmerel.Xamarin.Support.Plugins.Barcode
{
	/// <summary>
	/// Gets the result of the barcode scan view plugin.
	/// </summary>
	[Register ("io/pelmerel/xamarin/support/plugins/barcode/BarcodeResultListener", "", "IO.Pelmerel.Xamarin.Support.Plugins.Barcode.IBarcodeResultListenerInvoker")]
	public partial interface IBarcodeResultListener : IDisposable, IJavaObject {
		[Register ("onResult", "(Lio/pelmerel/xamarin/support/plugins/barcode/BarcodeScanResult;)V", "")]
		void OnResult (global::IO.Pelmerel.Xamarin.Support.Plugins.Barcode.BarcodeScanResult p0);
	}
}
