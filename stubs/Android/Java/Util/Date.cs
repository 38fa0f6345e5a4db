// Stand-in for Java.Util.Date (Mono.Android): an instant in time.
using System;
using Android.Runtime;

namespace Java.Util
{
    [Register("java/util/Date", DoNotGenerateAcw = true)]
    public class Date : Java.Lang.Object
    {
        public Date() { }

        public Date(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
