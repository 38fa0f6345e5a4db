// Stand-in for Java.Lang.ArrayIndexOutOfBoundsException (Mono.Android): what Android throws when an array is too short
// for what it is asked to hold (e.g. the colours of a bitmap).
using Android.Runtime;

namespace Java.Lang
{
    [Register("java/lang/ArrayIndexOutOfBoundsException", DoNotGenerateAcw = true)]
    public class ArrayIndexOutOfBoundsException : Exception
    {
        public ArrayIndexOutOfBoundsException() { }
    }
}
