// Stand-in for Android.Net.Uri (Mono.Android): a parsed URI string.
using System;
using Android.Runtime;

namespace Android.Net
{
    [Register("android/net/Uri", DoNotGenerateAcw = true)]
    public sealed class Uri : Java.Lang.Object
    {
        readonly string text;

        Uri(string text)
        {
            this.text = text;
        }

        public static Uri Parse(string uriString) => new Uri(uriString);

        public static Uri FromParts(string scheme, string ssp, string fragment) =>
            new Uri(scheme + ":" + Encode(ssp) + (fragment == null ? string.Empty : "#" + Encode(fragment)));

        public static string Encode(string s) => s == null ? null : System.Uri.EscapeDataString(s);

        public override string ToString() => text;
    }
}
