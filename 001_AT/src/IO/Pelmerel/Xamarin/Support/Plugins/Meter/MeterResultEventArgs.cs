/*
 * Event data that carries the meter scan result delivered to a listener; P0 returns the object
 * given to the constructor.
 */
using System;

using Android.Runtime;

namespace IO.Pelmerel.Xamarin.Support.Plugins.Meter {
	public class MeterResultEventArgs : global::System.EventArgs {

		public MeterResultEventArgs (global::IO.Pelmerel.Xamarin.Support.Plugins.Meter.MeterScanResult p0)
		{
			this.p0 = p0;
		}

		global::IO.Pelmerel.Xamarin.Support.Plugins.Meter.MeterScanResult p0;
		public global::IO.Pelmerel.Xamarin.Support.Plugins.Meter.MeterScanResult P0 {
			get { return p0; }
		}
	}
}
