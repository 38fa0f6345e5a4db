// Stand-in for Java.Security.InvalidParameterException (Mono.Android).
using Android.Runtime;

namespace Java.Security
{
    [Register("java/security/InvalidParameterException", DoNotGenerateAcw = true)]
    public class InvalidParameterException : Java.Lang.Exception
    {
        /// <summary>
        /// Creates no Java peer; Handle stays zero.
        /// </summary>
        public InvalidParameterException() { }

        public InvalidParameterException(string msg) : base(msg) { }
    }
}
