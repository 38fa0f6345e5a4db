// Stand-in for Android.Media.Image (Mono.Android): a frame from a camera (no camera here).
using System;
using Android.Runtime;

namespace Android.Media
{
    [Register("android/media/Image", DoNotGenerateAcw = true)]
    public abstract class Image : Java.Lang.Object
    {
        public Image() { }

        protected Image(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
