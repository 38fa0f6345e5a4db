using System;
using Android.Runtime;
using AT.Zalnelix.Pelmerel;

namespace IO.Pelmerel.Plugin
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='io.pelmerel.plugin']/interface[@name='ScanPlugin']"
    [Register("io/pelmerel/plugin/ScanPlugin", "", "IO.Pelmerel.Plugin.IScanPluginInvoker")]
    [global::Java.Interop.JavaTypeParameters (new string [] {"ResultType extends io.pelmerel.plugin.ScanResult"})]
    public partial interface IScanPlugin : IDisposable, IJavaObject
    {
        // Bound to Java getId, whose signature ()Ljava/lang/String; returns a Java string that is
        // marshalled to a managed string. This binding drops the Java type parameter ResultType,
        // which is bounded by io.pelmerel.plugin.ScanResult. The result-listener methods below take
        // a plain IScanResultListener, so nothing at compile time ties a listener to this plugin's
        // result type.
        string Id {
            // Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin']/interface[@name='ScanPlugin']/method[@name='getId' and count(parameter)=0]"
            [Register("getId", "()Ljava/lang/String;", "GetGetIdHandler:IO.Pelmerel.Plugin.IScanPluginInvoker, ZendaVik.Droid")]
            get;
        }

        // Unlike Id, this property can be written. The getter maps to getImageProvider and the
        // setter to setImageProvider. Each has its own Register attribute and connector string, so
        // both handler methods must exist on IScanPluginInvoker. A value assigned here crosses JNI
        // as at/zalnelix/pelmerel/ImageProvider, which is why IImageProvider derives from
        // IJavaObject. A managed implementation needs a Java peer before it can be passed across.
        IImageProvider ImageProvider {
            // Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin']/interface[@name='ScanPlugin']/method[@name='getImageProvider' and count(parameter)=0]"
            [Register("getImageProvider", "()Lat/zalnelix/pelmerel/ImageProvider;", "GetGetImageProviderHandler:IO.Pelmerel.Plugin.IScanPluginInvoker, ZendaVik.Droid")]
            get;
            // Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin']/interface[@name='ScanPlugin']/method[@name='setImageProvider' and count(parameter)=1 and parameter[1][@type='at.zalnelix.pelmerel.ImageProvider']]"
            [Register("setImageProvider", "(Lat/zalnelix/pelmerel/ImageProvider;)V", "GetSetImageProvider_Lat_zalnelix_pelmerel_ImageProvider_Handler:IO.Pelmerel.Plugin.IScanPluginInvoker, ZendaVik.Droid")]
            set;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin']/interface[@name='ScanPlugin']/method[@name='addScanInfoListener' and count(parameter)=1 and parameter[1][@type='io.pelmerel.plugin.ScanInfoListener']]"
        [Register("addScanInfoListener", "(Lio/pelmerel/plugin/ScanInfoListener;)V", "GetAddScanInfoListener_Lio_pelmerel_plugin_ScanInfoListener_Handler:IO.Pelmerel.Plugin.IScanPluginInvoker, ZendaVik.Droid")]
        void AddScanInfoListener(IScanInfoListener listener);

        // Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin']/interface[@name='ScanPlugin']/method[@name='addScanResultListener' and count(parameter)=1 and parameter[1][@type='io.pelmerel.plugin.ScanResultListener&lt;ResultType&gt;']]"
        [Register("addScanResultListener", "(Lio/pelmerel/plugin/ScanResultListener;)V", "GetAddScanResultListener_Lio_pelmerel_plugin_ScanResultListener_Handler:IO.Pelmerel.Plugin.IScanPluginInvoker, ZendaVik.Droid")]
        void AddScanResultListener(IScanResultListener listener);

        // Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin']/interface[@name='ScanPlugin']/method[@name='addScanRunSkippedListener' and count(parameter)=1 and parameter[1][@type='io.pelmerel.plugin.ScanRunSkippedListener']]"
        [Register("addScanRunSkippedListener", "(Lio/pelmerel/plugin/ScanRunSkippedListener;)V", "GetAddScanRunSkippedListener_Lio_pelmerel_plugin_ScanRunSkippedListener_Handler:IO.Pelmerel.Plugin.IScanPluginInvoker, ZendaVik.Droid")]
        void AddScanRunSkippedListener(IScanRunSkippedListener listener);

        // Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin']/interface[@name='ScanPlugin']/method[@name='removeScanInfoListener' and count(parameter)=1 and parameter[1][@type='io.pelmerel.plugin.ScanInfoListener']]"
        [Register("removeScanInfoListener", "(Lio/pelmerel/plugin/ScanInfoListener;)V", "GetRemoveScanInfoListener_Lio_pelmerel_plugin_ScanInfoListener_Handler:IO.Pelmerel.Plugin.IScanPluginInvoker, ZendaVik.Droid")]
        void RemoveScanInfoListener(IScanInfoListener listener);

        // Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin']/interface[@name='ScanPlugin']/method[@name='removeScanResultListener' and count(parameter)=1 and parameter[1][@type='io.pelmerel.plugin.ScanResultListener&lt;ResultType&gt;']]"
        [Register("removeScanResultListener", "(Lio/pelmerel/plugin/ScanResultListener;)V", "GetRemoveScanResultListener_Lio_pelmerel_plugin_ScanResultListener_Handler:IO.Pelmerel.Plugin.IScanPluginInvoker, ZendaVik.Droid")]
        void RemoveScanResultListener(IScanResultListener listener);

        // Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin']/interface[@name='ScanPlugin']/method[@name='removeScanRunSkippedListener' and count(parameter)=1 and parameter[1][@type='io.pelmerel.plugin.ScanRunSkippedListener']]"
        [Register("removeScanRunSkippedListener", "(Lio/pelmerel/plugin/ScanRunSkippedListener;)V", "GetRemoveScanRunSkippedListener_Lio_pelmerel_plugin_ScanRunSkippedListener_Handler:IO.Pelmerel.Plugin.IScanPluginInvoker, ZendaVik.Droid")]
        void RemoveScanRunSkippedListener(IScanRunSkippedListener listener);

        // Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin']/interface[@name='ScanPlugin']/method[@name='start' and count(parameter)=0]"
        [Register("start", "()V", "GetStartHandler:IO.Pelmerel.Plugin.IScanPluginInvoker, ZendaVik.Droid")]
        void Start();

        // Metadata.xml XPath method reference: path="/api/package[@name='io.pelmerel.plugin']/interface[@name='ScanPlugin']/method[@name='stop' and count(parameter)=0]"
        [Register("stop", "()V", "GetStopHandler:IO.Pelmerel.Plugin.IScanPluginInvoker, ZendaVik.Droid")]
        void Stop();

    }
}
