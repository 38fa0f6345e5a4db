using System;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerel.Modules.Barcode
{
	/// <summary>
	/// Gets the BarcodeResult of the barcode module through OnResult.
	/// </summary>
	[Register ("at/zalnelix/pelmerel/modules/barcode/BarcodeResultListener", "", "AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeResultListenerInvoker")]
	public partial interface NativeBarcodeResultListener : global::AT.Zalnelix.Pelmerel.Modules.IPelmerelModuleResultListener {
	}
}
