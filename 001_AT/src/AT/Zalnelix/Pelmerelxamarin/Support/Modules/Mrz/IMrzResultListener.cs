using System;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerelxamarin.Support.Modules.Mrz
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='at.zalnelix.pelmerelxamarin.support.modules.mrz']/interface[@name='MrzResultListener']"
    [Register("at/zalnelix/pelmerelxamarin/support/modules/mrz/MrzResultListener", "", "AT.Zalnelix.Pelmerelxamarin.Support.Modules.Mrz.IMrzResultListenerInvoker")]
    public partial interface IMrzResultListener : IDisposable, IJavaObject
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerelxamarin.support.modules.mrz']/interface[@name='MrzResultListener']/method[@name='onResult' and count(parameter)=1 and parameter[1][@type='at.zalnelix.pelmerel.modules.mrz.MrzResult']]"
        [Register("onResult", "(Lat/zalnelix/pelmerel/modules/mrz/MrzResult;)V", "GetOnResult_Lat_zalnelix_pelmerel_modules_mrz_MrzResult_Handler:AT.Zalnelix.Pelmerelxamarin.Support.Modules.Mrz.IMrzResultListenerInvoker, ZendaVik.Droid")]
        void OnResult(global::AT.Zalnelix.Pelmerel.Modules.Mrz.MrzResult scanResult);

    }
}
