/*
 * Maps a platform's language code onto one of the app's three languages (English, Russian,
 * Chinese), and onto the .NET culture name used for that language. Both methods fall back to
 * English.
 */
using System;

namespace LantaVo.Portable.Statics
{
    public static class SupportedAppLanguages
    {
        public const string APP_ENGLISH = "en";
        public const string APP_RUSSIAN = "ru";
        public const string APP_CHINESE = "zh";

        public const string IOS_ENGLISH = "en";
        public const string IOS_RUSSIAN = "ru";
        public const string IOS_CHINESE_SIMPLIFIED = "zh-Hans";
        public const string IOS_CHINESE_TRADITIONAL = "zh-Hant";
        public const string IOS_CHINESE_HONGKONG = "zh-HK";

        public const string DROID_ENGLISH = "en_US";
        public const string DROID_RUSSIAN = "ru_RU";
        public const string DROID_CHINESE_SIMPLIFIED = "zh_CN";
        public const string DROID_CHINESE_TRADITIONAL = "zh_TW";
        public const string DROID_CHINESE_HONGKONG = "zh_HK";

        public const string NET_ENGLISH = "en-US";
        public const string NET_RUSSIAN = "ru-RU";
        public const string NET_RUSSIAN_US = "ru-US";
        public const string NET_CHINESE_SIMPLIFIED = "zh-CN";
        public const string NET_CHINESE_TRADITIONAL = "zh-TW";
        public const string NET_CHINESE_HONGKONG = "zh-HK";

        /// <summary>
        /// Matches by prefix, with a case-insensitive, current-culture comparison. For example,
        /// "ru_RU" gives "ru", "zh-Hant" and "ZH_tw" give "zh", and "fr-FR", an empty string or
        /// null give "en".
        /// </summary>
        public static string GetAppSupportedLanguageCode(string platformLanguageCode)
        {
            if (string.IsNullOrEmpty(platformLanguageCode))
                return APP_ENGLISH;

            if (platformLanguageCode.StartsWith(APP_RUSSIAN, StringComparison.CurrentCultureIgnoreCase))
                return APP_RUSSIAN;
            else if (platformLanguageCode.StartsWith(APP_CHINESE, StringComparison.CurrentCultureIgnoreCase))
                return APP_CHINESE;

            return APP_ENGLISH;
        }

        public static string GetNETLanguageCode(string platformLanguageCode)
        {
            // Matches exactly and case-sensitively. Every listed Chinese form, traditional and
            // Hong Kong included, collapses to "zh-CN"; "ru" and "ru_RU" give "ru-RU"; anything
            // else, null included, gives "en-US". IOS_RUSSIAN needs no case of its own because it
            // equals APP_RUSSIAN, and a duplicate label would not compile. Output of
            // GetAppSupportedLanguageCode fits here: "zh" becomes "zh-CN", and "en" becomes
            // "en-US".
            switch (platformLanguageCode)
            {
                case SupportedAppLanguages.APP_CHINESE:
                case SupportedAppLanguages.IOS_CHINESE_SIMPLIFIED:
                case SupportedAppLanguages.IOS_CHINESE_TRADITIONAL:
                case SupportedAppLanguages.IOS_CHINESE_HONGKONG:
                case SupportedAppLanguages.DROID_CHINESE_SIMPLIFIED:
                case SupportedAppLanguages.DROID_CHINESE_TRADITIONAL:
                case SupportedAppLanguages.DROID_CHINESE_HONGKONG:
                    return SupportedAppLanguages.NET_CHINESE_SIMPLIFIED;

                case SupportedAppLanguages.APP_RUSSIAN:
                case SupportedAppLanguages.DROID_RUSSIAN:
                    return SupportedAppLanguages.NET_RUSSIAN;

                default:
                    return SupportedAppLanguages.NET_ENGLISH;
            }
        }
    }
}
