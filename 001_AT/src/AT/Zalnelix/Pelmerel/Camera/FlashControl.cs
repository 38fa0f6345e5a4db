using System;
using Android.Runtime;

namespace AT.Zalnelix.Pelmerel.Camera
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/interface[@name='FlashControl']"
    [Register("at/zalnelix/pelmerel/camera/FlashControl", "", "AT.Zalnelix.Pelmerel.Camera.IFlashControlInvoker")]
    public partial interface IFlashControl : IDisposable, IJavaObject
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/interface[@name='FlashControl']/method[@name='setAutoModeEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register("setAutoModeEnabled", "(Z)V", "GetSetAutoModeEnabled_ZHandler:AT.Zalnelix.Pelmerel.Camera.IFlashControlInvoker, ZendaVik.Droid")]
        void SetAutoModeEnabled(bool isEnabled);

        // Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/interface[@name='FlashControl']/method[@name='setCameraController' and count(parameter)=1 and parameter[1][@type='at.zalnelix.pelmerel.camera.CameraController']]"
        [Register("setCameraController", "(Lat/zalnelix/pelmerel/camera/CameraController;)V", "GetSetCameraController_Lat_zalnelix_pelmerel_camera_CameraController_Handler:AT.Zalnelix.Pelmerel.Camera.IFlashControlInvoker, ZendaVik.Droid")]
        void SetCameraController(CameraController cameraController);

        // Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/interface[@name='FlashControl']/method[@name='setFlashOnIfAuto' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register("setFlashOnIfAuto", "(Z)V", "GetSetFlashOnIfAuto_ZHandler:AT.Zalnelix.Pelmerel.Camera.IFlashControlInvoker, ZendaVik.Droid")]
        void SetFlashOnIfAuto(bool isOn);

        // Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.camera']/interface[@name='FlashControl']/method[@name='setMode' and count(parameter)=1 and parameter[1][@type='at.zalnelix.pelmerel.camera.FlashControl.Mode']]"
        [Register("setMode", "(Lat/zalnelix/pelmerel/camera/FlashControl$Mode;)V", "GetSetMode_Lat_zalnelix_pelmerel_camera_FlashControl_Mode_Handler:AT.Zalnelix.Pelmerel.Camera.IFlashControlInvoker, ZendaVik.Droid")]
        void SetMode(FlashControlMode mode);

    }
}
