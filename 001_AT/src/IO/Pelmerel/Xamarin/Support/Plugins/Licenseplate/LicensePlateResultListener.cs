/*
 * Declares the one callback through which Java delivers a LicensePlateScanResult to managed code,
 * bound to onResult by its JNI signature.
 */
using System;
using Android.Runtime;

namespace IO.Pelmerel.Xamarin.Support.Plugins.Licenseplate
{
	/// <summary>
	/// Gets the result of the licenseplate scan view plugin.
	/// </summary>
	[Register ("io/pelmerel/xamarin/support/plugins/licenseplate/LicensePlateResultListener", "", "IO.Pelmerel.Xamarin.Support.Plugins.Licenseplate.ILicensePlateResultListenerInvoker")]
	public partial interface ILicensePlateResultListener : IDisposable, IJavaObject {
		[Register ("onResult", "(Lio/pelmerel/xamarin/support/plugins/licenseplate/LicensePlateScanResult;)V", "")]
		void OnResult (global::IO.Pelmerel.Xamarin.Support.Plugins.Licenseplate.LicensePlateScanResult p0);
	}
}
