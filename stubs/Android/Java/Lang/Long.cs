// Stand-in for Java.Lang.Long (Mono.Android): a boxed Java long, holding its value.
using System;
using Android.Runtime;

namespace Java.Lang
{
    [Register("java/lang/Long", DoNotGenerateAcw = true)]
    public sealed class Long : Number
    {
        readonly long value;

        public Long(long value)
        {
            this.value = value;
        }

        /// <summary>
        /// The value stays 0 here; the real cast reads it from Java.
        /// </summary>
        public Long(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public override string ToString() => value.ToString(System.Globalization.CultureInfo.InvariantCulture);

        public static explicit operator long(Long value) => value.value;
    }
}
