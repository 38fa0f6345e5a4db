// Stand-in for Java.Lang.Number (Mono.Android): the base of the boxed Java numbers.
using System;
using Android.Runtime;

namespace Java.Lang
{
    [Register("java/lang/Number", DoNotGenerateAcw = true)]
    public abstract class Number : Object
    {
        protected Number() { }

        protected Number(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}
