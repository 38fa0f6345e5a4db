using System;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerel.Camera
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/interface[@name='CameraOpenListener']"
    [Register("at/zalnelix/pelmerel/camera/CameraOpenListener", "", "AT.Zalnelix.Pelmerel.Camera.ICameraOpenListenerInvoker")]
    public partial interface ICameraOpenListener : IDisposable, IJavaObject
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/interface[@name='CameraOpenListener']/method[@name='onCameraError' and count(parameter)=1 and parameter[1][@type='java.lang.Exception']]"
        [Register("onCameraError", "(Ljava/lang/Exception;)V", "GetOnCameraError_Ljava_lang_Exception_Handler:AT.Zalnelix.Pelmerel.Camera.ICameraOpenListenerInvoker, ZendaVik.Droid")]
        void OnCameraError(Java.Lang.Exception e);

        // Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/interface[@name='CameraOpenListener']/method[@name='onCameraOpened' and count(parameter)=3 and parameter[1][@type='at.zalnelix.pelmerel.camera.CameraController'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
        [Register("onCameraOpened", "(Lat/zalnelix/pelmerel/camera/CameraController;II)V", "GetOnCameraOpened_Lat_zalnelix_pelmerel_camera_CameraController_IIHandler:AT.Zalnelix.Pelmerel.Camera.ICameraOpenListenerInvoker, ZendaVik.Droid")]
        void OnCameraOpened(CameraController cameraController, int width, int height);

    }
}
