// Stand-in for Org.Json.JSONObject (Mono.Android): a JSON object.
using System;
using Android.Runtime;

namespace Org.Json
{
    [Register("org/json/JSONObject", DoNotGenerateAcw = true)]
    public class JSONObject : Java.Lang.Object
    {
        /// <summary>
        /// Creates no Java peer; Handle stays zero.
        /// </summary>
        public JSONObject() { }

        public JSONObject(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
