using System;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerelxamarin.Support.Modules.LicensePlate
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='at.zalnelix.pelmerelxamarin.support.modules.licenseplate']/interface[@name='LicensePlateResultListener']"
    [Register("at/zalnelix/pelmerelxamarin/support/modules/licenseplate/LicensePlateResultListener", "", "AT.Zalnelix.Pelmerelxamarin.Support.Modules.LicensePlate.ILicensePlateResultListenerInvoker")]
    public partial interface ILicensePlateResultListener : IDisposable, IJavaObject
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerelxamarin.support.modules.licenseplate']/interface[@name='LicensePlateResultListener']/method[@name='onResult' and count(parameter)=1 and parameter[1][@type='at.zalnelix.pelmerel.modules.licenseplate.LicensePlateResult']]"
        [Register("onResult", "(Lat/zalnelix/pelmerel/modules/licenseplate/LicensePlateResult;)V", "GetOnResult_Lat_zalnelix_pelmerel_modules_licenseplate_LicensePlateResult_Handler:AT.Zalnelix.Pelmerelxamarin.Support.Modules.LicensePlate.ILicensePlateResultListenerInvoker, ZendaVik.Droid")]
        void OnResult(global::AT.Zalnelix.Pelmerel.Modules.LicensePlate.LicensePlateResult scanResult);

    }
}
