// Stand-in for Android.Hardware.Camera (Mono.Android): the old camera API (no camera here).
using System;
using Android.Runtime;

namespace Android.Hardware
{
    [Register("android/hardware/Camera", DoNotGenerateAcw = true)]
    public sealed class Camera : Java.Lang.Object
    {
        public Camera() { }

        public Camera(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
