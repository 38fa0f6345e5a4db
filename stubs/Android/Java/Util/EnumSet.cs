// Stand-in for Java.Util.EnumSet (Mono.Android): a set of enum values.
using System;
using Android.Runtime;

namespace Java.Util
{
    [Register("java/util/EnumSet", DoNotGenerateAcw = true)]
    public abstract class EnumSet : Java.Lang.Object
    {
        public EnumSet() { }

        protected EnumSet(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
