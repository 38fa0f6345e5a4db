// Stand-in for Android.Util (Mono.Android): the layout attribute set, the log (written to standard error), display
// metrics, size units, and the SparseArray, Range and SizeF value types the bindings name.
using System;
using Android.Runtime;

namespace Android.Util
{
    [Register("android/util/AttributeSet", "", "")]
    public interface IAttributeSet : IJavaObject
    {
    }

    public enum ComplexUnitType
    {
        Px = 0,
        Dip = 1,
        Sp = 2,
    }

    public static class Log
    {
        static int Write(string level, string tag, string msg)
        {
            Console.Error.WriteLine($"{level}/{tag}: {msg}");
            return 0;
        }

        public static int Debug(string tag, string msg) => Write("D", tag, msg);
        public static int Info(string tag, string msg) => Write("I", tag, msg);
        public static int Error(string tag, string msg) => Write("E", tag, msg);
    }

    [Register("android/util/DisplayMetrics", DoNotGenerateAcw = true)]
    public class DisplayMetrics : Java.Lang.Object
    {
    }
}
