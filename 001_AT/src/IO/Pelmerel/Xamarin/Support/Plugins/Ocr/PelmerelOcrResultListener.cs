/*
 * Declares the one callback through which Java passes a PelmerelOcrScanResult to managed code,
 * bound to onResult by its JNI signature.
 */
using System;
using Android.Runtime;

namespace IO.Pelmerel.Xamarin.Support.Plugins.Ocr
{
	/// <summary>
	/// Gets the result of the ocr scan view plugin.
	/// </summary>
	[Register ("io/pelmerel/xamarin/support/plugins/ocr/PelmerelOcrResultListener", "", "IO.Pelmerel.Xamarin.Support.Plugins.Ocr.IPelmerelOcrResultListenerInvoker")]
	public partial interface IPelmerelOcrResultListener : IDisposable, IJavaObject {
		[Register ("onResult", "(Lio/pelmerel/xamarin/support/plugins/ocr/PelmerelOcrScanResult;)V", "")]
		void OnResult (global::IO.Pelmerel.Xamarin.Support.Plugins.Ocr.PelmerelOcrScanResult p0);
	}
}
