using System;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerel.Camera
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/interface[@name='ImageListener']"
    [Register("at/zalnelix/pelmerel/camera/ImageListener", "", "AT.Zalnelix.Pelmerel.Camera.IImageListenerInvoker")]
    public partial interface IImageListener : IDisposable, IJavaObject
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/interface[@name='ImageListener']/method[@name='onImageAvailable' and count(parameter)=1 and parameter[1][@type='at.zalnelix.pelmerel.camera.ImageReceiver']]"
        [Register("onImageAvailable", "(Lat/zalnelix/pelmerel/camera/ImageReceiver;)V", "GetOnImageAvailable_Lat_zalnelix_pelmerel_camera_ImageReceiver_Handler:AT.Zalnelix.Pelmerel.Camera.IImageListenerInvoker, ZendaVik.Droid")]
        void OnImageAvailable(ImageReceiver imageReceiver);

    }
}
