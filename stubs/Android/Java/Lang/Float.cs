// Stand-in for Java.Lang.Float (Mono.Android): a boxed Java float, holding its value.
using System;
using Android.Runtime;

namespace Java.Lang
{
    [Register("java/lang/Float", DoNotGenerateAcw = true)]
    public sealed class Float : Number
    {
        readonly float value;

        public Float(float value)
        {
            this.value = value;
        }

        public Float(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        /// <summary>
        /// Gives "1" for 1.0, where Java's toString gives "1.0".
        /// </summary>
        public override string ToString() => value.ToString(System.Globalization.CultureInfo.InvariantCulture);

        public static explicit operator float(Float value) => value.value;
    }
}
