using System;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerel.Camera
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/interface[@name='HighResolutionImageProvider']"
    [Register("at/zalnelix/pelmerel/camera/HighResolutionImageProvider", "", "AT.Zalnelix.Pelmerel.Camera.IHighResolutionImageProviderInvoker")]
    public partial interface IHighResolutionImageProvider : IDisposable, IJavaObject
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/interface[@name='HighResolutionImageProvider']/method[@name='setHighResolutionImageListener' and count(parameter)=1 and parameter[1][@type='at.zalnelix.pelmerel.camera.HighResolutionImageListener']]"
        [Register("setHighResolutionImageListener", "(Lat/zalnelix/pelmerel/camera/HighResolutionImageListener;)V", "GetSetHighResolutionImageListener_Lat_zalnelix_pelmerel_camera_HighResolutionImageListener_Handler:AT.Zalnelix.Pelmerel.Camera.IHighResolutionImageProviderInvoker, ZendaVik.Droid")]
        void SetHighResolutionImageListener(IHighResolutionImageListener highResolutionImageListener);

        // Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/interface[@name='HighResolutionImageProvider']/method[@name='takeHighResolutionImage' and count(parameter)=0]"
        [Register("takeHighResolutionImage", "()V", "GetTakeHighResolutionImageHandler:AT.Zalnelix.Pelmerel.Camera.IHighResolutionImageProviderInvoker, ZendaVik.Droid")]
        void TakeHighResolutionImage();

    }
}
