// Stand-in for Android.Util.SizeF (Mono.Android): a width and a height in floats.
using System;
using Android.Runtime;

namespace Android.Util
{
    [Register("android/util/SizeF", DoNotGenerateAcw = true)]
    public sealed class SizeF : Java.Lang.Object
    {
        public SizeF() { }

        public SizeF(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
