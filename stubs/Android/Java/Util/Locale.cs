// Stand-in for Java.Util.Locale (Mono.Android): a language and country, with the process's default locale.
using System;
using Android.Runtime;

namespace Java.Util
{
    [Register("java/util/Locale", DoNotGenerateAcw = true)]
    public sealed class Locale : Java.Lang.Object
    {
        public Locale(string language) : this(language, string.Empty) { }

        public Locale(string language, string country)
        {
            Language = (language ?? string.Empty).ToLowerInvariant();
            Country = (country ?? string.Empty).ToUpperInvariant();
        }

        public string Language { get; }
        public string Country { get; }

        public static Locale English { get; } = new Locale("en");
        public static Locale SimplifiedChinese { get; } = new Locale("zh", "CN");

        /// <summary>
        /// Starts as en_US here, not the device's locale, and setting it changes only this
        /// property.
        /// </summary>
        public static Locale Default { get; set; } = new Locale("en", "US");

        public override string ToString() => Country.Length == 0 ? Language : Language + "_" + Country;
    }
}
