using System;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerelxamarin.Support.Modules.Ocr
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='at.zalnelix.pelmerelxamarin.support.modules.ocr']/interface[@name='PelmerelOcrResultListener']"
    [Register("at/zalnelix/pelmerelxamarin/support/modules/ocr/PelmerelOcrResultListener", "", "AT.Zalnelix.Pelmerelxamarin.Support.Modules.Ocr.IPelmerelOcrResultListenerInvoker")]
    public partial interface IPelmerelOcrResultListener : IDisposable, IJavaObject
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerelxamarin.support.modules.ocr']/interface[@name='PelmerelOcrResultListener']/method[@name='onResult' and count(parameter)=1 and parameter[1][@type='at.zalnelix.pelmerel.modules.ocr.PelmerelOcrResult']]"
        [Register("onResult", "(Lat/zalnelix/pelmerel/modules/ocr/PelmerelOcrResult;)V", "GetOnResult_Lat_zalnelix_pelmerel_modules_ocr_PelmerelOcrResult_Handler:AT.Zalnelix.Pelmerelxamarin.Support.Modules.Ocr.IPelmerelOcrResultListenerInvoker, ZendaVik.Droid")]
        void OnResult(global::AT.Zalnelix.Pelmerel.Modules.Ocr.PelmerelOcrResult scanResult);

    }
}
