// Stand-in for Android.Graphics.RectF (Mono.Android): a rectangle with float edges.
using System;
using Android.Runtime;

namespace Android.Graphics
{
    [Register("android/graphics/RectF", DoNotGenerateAcw = true)]
    public class RectF : Java.Lang.Object
    {
        public RectF() { }

        public RectF(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public RectF(float left, float top, float right, float bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public float Left { get; set; }
        public float Top { get; set; }
        public float Right { get; set; }
        public float Bottom { get; set; }
    }
}
