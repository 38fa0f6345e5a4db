/*
 * Maps the app's language codes to Java locales and applies one to the application resources. It
 * then recreates the current activity so that it reloads its text. At startup it can also create a
 * Thai Buddhist calendar once, but only on devices whose default locale is Thai.
 */
using System.Globalization;
using Android.App;
using Android.Content.Res;
using Android.Runtime;
using CommonServiceLocator;
using LantaVo.Droid.Activities;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Statics;

namespace LantaVo.Droid.Utils
{
    public static class LocaleUtils
    {
        public static Java.Util.Locale GetLocale(string appLanguageCode)
        {
            // Only "zh" and "ru" have their own locales. "en", null and any other code fall back
            // to English (US).
            switch (appLanguageCode)
            {
                case "zh":
                    return Java.Util.Locale.SimplifiedChinese;
                case "ru":
                    return new Java.Util.Locale("ru", "RU");
                case "en":
                default:
                    return new Java.Util.Locale("en", "US");
            }
        }

        public static void SetLocale(string appLanguageCode)
        {
            var locale = GetLocale(appLanguageCode);
            var config = new Configuration();
            var context = Application.Context;
            var resources = context.Resources;

            // Sets the Java default locale as well as the resources configuration, so formatting
            // that relies on the default follows the app language.
            Java.Util.Locale.Default = locale;

            if (config != null)
            {
                config.Locale = locale;
                // The new Configuration carries only the locale, and it is applied to the
                // application context's resources.
                context.Resources.UpdateConfiguration(config, context.Resources.DisplayMetrics);
            }

            // If no activity is open, nothing is recreated.
            ActivityBase.CurrentActivity?.Recreate();
        }

        // https://stackoverflow.com/questions/45389420/thaibuddhistcalendar-causes-super-linear-delay-behaviour
        // https://developer.xamarin.com/releases/android/other_releases/xamarin.android_8/xamarin.android_8.2/memory_leak_android_8.2/
        // https://forums.xamarin.com/discussion/100968/xamarin-app-crashing-with-messagequeue-next-lockcounter-not-balanced-in-android-oreo-8-0/p1
        public static void InitThaiCalendarCrashFix()
        {
            // Matches only the exact default locale string "th_TH".
            if (Java.Util.Locale.Default.ToString().Equals("th_TH"))
            {
                // ignore result, just let static constructor do its job at app start
                #pragma warning disable CC0091
                new ThaiBuddhistCalendar();
                #pragma warning restore CC0091
            }
        }
    }
}
