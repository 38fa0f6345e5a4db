using System;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerelxamarin.Support.Modules.Barcode
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='at.zalnelix.pelmerelxamarin.support.modules.barcode']/interface[@name='BarcodeResultListener']"
    [Register("at/zalnelix/pelmerelxamarin/support/modules/barcode/BarcodeResultListener", "", "AT.Zalnelix.Pelmerelxamarin.Support.Modules.Barcode.IBarcodeResultListenerInvoker")]
    public partial interface IBarcodeResultListener : IDisposable, IJavaObject
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerelxamarin.support.modules.barcode']/interface[@name='BarcodeResultListener']/method[@name='onResult' and count(parameter)=1 and parameter[1][@type='at.zalnelix.pelmerel.modules.barcode.BarcodeResult']]"
        [Register("onResult", "(Lat/zalnelix/pelmerel/modules/barcode/BarcodeResult;)V", "GetOnResult_Lat_zalnelix_pelmerel_modules_barcode_BarcodeResult_Handler:AT.Zalnelix.Pelmerelxamarin.Support.Modules.Barcode.IBarcodeResultListenerInvoker, ZendaVik.Droid")]
        void OnResult(global::AT.Zalnelix.Pelmerel.Modules.Barcode.BarcodeResult scanResult);

    }
}
