// Stand-in for Java.Lang.StringBuilder (Mono.Android): Java's mutable string, holding its text.
using System;
using Android.Runtime;

namespace Java.Lang
{
    [Register("java/lang/StringBuilder", DoNotGenerateAcw = true)]
    public sealed class StringBuilder : Object
    {
        readonly System.Text.StringBuilder text = new System.Text.StringBuilder();

        public StringBuilder() { }

        public StringBuilder(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public StringBuilder Append(string value)
        {
            // A null adds nothing here; Java appends the text "null".
            text.Append(value);
            return this;
        }

        public override string ToString() => text.ToString();
    }
}
