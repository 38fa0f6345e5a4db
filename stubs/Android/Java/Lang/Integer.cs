// Stand-in for Java.Lang.Integer (Mono.Android): a boxed Java int, holding its value.
using System;
using Android.Runtime;

namespace Java.Lang
{
    [Register("java/lang/Integer", DoNotGenerateAcw = true)]
    public sealed class Integer : Number
    {
        readonly int value;

        public Integer(int value)
        {
            this.value = value;
        }

        /// <summary>
        /// The value stays 0 here; the real cast reads it from Java.
        /// </summary>
        public Integer(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public override string ToString() => value.ToString(System.Globalization.CultureInfo.InvariantCulture);

        public static explicit operator int(Integer value) => value.value;
    }
}
