using System;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerel.Modules.Barcode
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.barcode']/interface[@name='NativeBarcodeResultListener']"
    [Register("at/zalnelix/pelmerel/modules/barcode/NativeBarcodeResultListener", "", "AT.Zalnelix.Pelmerel.Modules.Barcode.INativeBarcodeResultListenerInvoker")]
    public partial interface INativeBarcodeResultListener : IDisposable, IJavaObject
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.barcode']/interface[@name='NativeBarcodeResultListener']/method[@name='onBarcodesReceived' and count(parameter)=1 and parameter[1][@type='android.util.SparseArray']]"
        [Register("onBarcodesReceived", "(Landroid/util/SparseArray;)V", "GetOnBarcodesReceived_Landroid_util_SparseArray_Handler:AT.Zalnelix.Pelmerel.Modules.Barcode.INativeBarcodeResultListenerInvoker, ZendaVik.Droid")]
        void OnBarcodesReceived(global::Android.Util.SparseArray barcodes);

    }
}
