using System;
using Android.Runtime;

namespace IO.Pelmerel.Xamarin.Support.Plugins.Meter
{
	/// <summary>
	/// Gets the result of the meter scan view plugin.
	/// </summary>
	[Register ("io/pelmerel/xamarin/support/plugins/meter/MeterResultListener", "", "IO.Pelmerel.Xamarin.Support.Plugins.Meter.IMeterResultListenerInvoker")]
	public partial interface IMeterResultListener : IDisposable, IJavaObject {
		[Register ("onResult", "(Lio/pelmerel/xamarin/support/plugins/meter/MeterScanResult;)V", "")]
		void OnResult (global::IO.Pelmerel.Xamarin.Support.Plugins.Meter.MeterScanResult p0);
	}
}
