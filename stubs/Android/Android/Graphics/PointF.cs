// Stand-in for Android.Graphics.PointF (Mono.Android): a point with float coordinates.
using System;
using Android.Runtime;

namespace Android.Graphics
{
    [Register("android/graphics/PointF", DoNotGenerateAcw = true)]
    public class PointF : Java.Lang.Object
    {
        public PointF() { }

        public PointF(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public PointF(float x, float y)
        {
            X = x;
            Y = y;
        }

        public float X { get; set; }
        public float Y { get; set; }
    }
}
