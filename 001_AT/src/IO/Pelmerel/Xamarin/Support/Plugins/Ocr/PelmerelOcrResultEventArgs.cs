/*
 * Event data carrying the OCR scan result delivered to a listener; P0 returns exactly the object
 * passed to the constructor.
 */
using System;

using Android.Runtime;

namespace IO.Pelmerel.Xamarin.Support.Plugins.Ocr {
	public class PelmerelOcrResultEventArgs : global::System.EventArgs {

		public PelmerelOcrResultEventArgs (global::IO.Pelmerel.Xamarin.Support.Plugins.Ocr.PelmerelOcrScanResult p0)
		{
			this.p0 = p0;
		}

		global::IO.Pelmerel.Xamarin.Support.Plugins.Ocr.PelmerelOcrScanResult p0;
		public global::IO.Pelmerel.Xamarin.Support.Plugins.Ocr.PelmerelOcrScanResult P0 {
			get { return p0; }
		}
	}
}
