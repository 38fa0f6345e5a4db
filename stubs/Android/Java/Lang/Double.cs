// Stand-in for Java.Lang.Double (Mono.Android): a boxed Java double, holding its value.
using System;
using Android.Runtime;

namespace Java.Lang
{
    [Register("java/lang/Double", DoNotGenerateAcw = true)]
    public sealed class Double : Number
    {
        readonly double value;

        public Double(double value)
        {
            this.value = value;
        }

        public Double(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        /// <summary>
        /// Gives "1" for 1.0, where Java's toString gives "1.0".
        /// </summary>
        public override string ToString() => value.ToString(System.Globalization.CultureInfo.InvariantCulture);

        public static explicit operator double(Double value) => value.value;
    }
}
