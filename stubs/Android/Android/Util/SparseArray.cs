// Stand-in for Android.Util.SparseArray (Mono.Android): a map from int keys to objects.
using System;
using Android.Runtime;

namespace Android.Util
{
    [Register("android/util/SparseArray", DoNotGenerateAcw = true)]
    public class SparseArray : Java.Lang.Object
    {
        public SparseArray() { }

        public SparseArray(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
