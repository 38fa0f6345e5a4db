// Stand-in for Android.Hardware.Camera2.CameraCharacteristics (Mono.Android): what a camera can do (no camera here).
using System;
using Android.Runtime;

namespace Android.Hardware.Camera2
{
    [Register("android/hardware/camera2/CameraCharacteristics", DoNotGenerateAcw = true)]
    public sealed class CameraCharacteristics : Java.Lang.Object
    {
        public CameraCharacteristics() { }

        public CameraCharacteristics(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
