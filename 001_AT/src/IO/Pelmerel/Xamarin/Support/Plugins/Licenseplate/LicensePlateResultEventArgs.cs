/*
 * Carries one LicensePlateScanResult to Result event handlers; the value is set once in the
 * constructor and read back through P0.
 */
using System;

using Android.Runtime;

namespace IO.Pelmerel.Xamarin.Support.Plugins.Licenseplate {

	public class LicensePlateResultEventArgs : global::System.EventArgs {

		public LicensePlateResultEventArgs (global::IO.Pelmerel.Xamarin.Support.Plugins.Licenseplate.LicensePlateScanResult p0)
		{
			this.p0 = p0;
		}

		global::IO.Pelmerel.Xamarin.Support.Plugins.Licenseplate.LicensePlateScanResult p0;
		public global::IO.Pelmerel.Xamarin.Support.Plugins.Licenseplate.LicensePlateScanResult P0 {
			get { return p0; }
		}
	}
}
