using System;
using Android.Runtime;

namespace IO.Pelmerel.Plugin
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='io.pelmerel.plugin']/interface[@name='ScanInfoListener']"
    [Register("io/pelmerel/plugin/ScanInfoListener", "", "IO.Pelmerel.Plugin.IScanInfoListenerInvoker")]
    public partial interface IScanInfoListener : IDisposable, IJavaObject
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin']/interface[@name='ScanInfoListener']/method[@name='onInfo' and count(parameter)=1 and parameter[1][@type='io.pelmerel.plugin.ScanInfo']]"
        [Register("onInfo", "(Lio/pelmerel/plugin/ScanInfo;)V", "GetOnInfo_Lio_pelmerel_plugin_ScanInfo_Handler:IO.Pelmerel.Plugin.IScanInfoListenerInvoker, ZendaVik.Droid")]
        void OnInfo(global::IO.Pelmerel.Plugin.ScanInfo info);

    }
}
