using System;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerel.Modules.Ocr
{
	/// <summary>
	/// Gets the PelmerelOcrResult of the OCR module through OnResult.
	/// </summary>
	[Register ("at/zalnelix/pelmerel/modules/ocr/PelmerelOcrResultListener", "", "AT.Zalnelix.Pelmerel.Modules.Ocr.NativePelmerelOcrResultListenerInvoker")]
	public partial interface NativePelmerelOcrResultListener : global::AT.Zalnelix.Pelmerel.Modules.IPelmerelModuleResultListener {
	}
}
