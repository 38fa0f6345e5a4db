using System;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerelxamarin.Support.Modules.Energy
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='at.zalnelix.pelmerelxamarin.support.modules.energy']/interface[@name='EnergyResultListener']"
    [Register("at/zalnelix/pelmerelxamarin/support/modules/energy/EnergyResultListener", "", "AT.Zalnelix.Pelmerelxamarin.Support.Modules.Energy.IEnergyResultListenerInvoker")]
    public partial interface IEnergyResultListener : IDisposable, IJavaObject
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerelxamarin.support.modules.energy']/interface[@name='EnergyResultListener']/method[@name='onResult' and count(parameter)=1 and parameter[1][@type='at.zalnelix.pelmerel.modules.energy.EnergyResult']]"
        [Register("onResult", "(Lat/zalnelix/pelmerel/modules/energy/EnergyResult;)V", "GetOnResult_Lat_zalnelix_pelmerel_modules_energy_EnergyResult_Handler:AT.Zalnelix.Pelmerelxamarin.Support.Modules.Energy.IEnergyResultListenerInvoker, ZendaVik.Droid")]
        void OnResult(global::AT.Zalnelix.Pelmerel.Modules.Energy.EnergyResult scanResult);

    }
}
