// Stand-in for Android.Util.Range (Mono.Android): an immutable range of comparable values.
using System;
using Android.Runtime;

namespace Android.Util
{
    [Register("android/util/Range", DoNotGenerateAcw = true)]
    public sealed class Range : Java.Lang.Object
    {
        public Range() { }

        public Range(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
