/*
 * Provides localization on iOS: it reads strings from the app bundle, picks zero, singular or
 * plural keys, and maps app language codes to their Apple and .NET forms. SetAppLanguage records
 * the choice both in the system defaults and in app preferences before restarting the app.
 */
using System;
using System.Linq;
using Foundation;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Services;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Statics;

namespace LantaVo.iOS.Services
{
    public class ResourceService : IResourceService
    {
        private readonly IPreferencesService _preferencesService;

        /// <summary>
        /// Derived from the first preferred system language through the shared supported-language
        /// mapping.
        /// </summary>
        public string CurrentLanguageCode =>
            SupportedAppLanguages
                .GetAppSupportedLanguageCode(NSLocale.PreferredLanguages.FirstOrDefault());

        public ResourceService(IPreferencesService preferencesService)
        {
            _preferencesService = preferencesService;
        }

        public string GetString(string key)
        {
            return AppDelegate.MyMainBundle.GetLocalizedString(key);
        }

        public string GetFormattedString<T>(string key, T param0)
        {
            return string.Format(GetString(key), param0);
        }

        public string GetPluralOrSingular(string zeroKey, string singularKey, string pluralKey, int value)
        {
            // Values below 1 use zeroKey, exactly 1 uses singularKey, and larger values format
            // pluralKey with the number, so 5 fills pluralKey's {0} with 5.
            var resourceString = value switch
            {
                < 1 => GetString(zeroKey),
                1 => GetString(singularKey),
                _ => GetFormattedString(pluralKey, value),
            };

            return resourceString;
        }

        public string GetAppleLanguageCode(string appLanguage)
        {
            // Compared in lower case, so "ZH" gives "zh-Hans"; unknown codes fall back to "en".
            return appLanguage.ToLower() switch
            {
                "zh" => "zh-Hans",
                "ru" => "ru",
                "fr" => "fr",
                _ => "en",
            };
        }

        public string GetNETLanguageCode(string appLanguage)
        {
            // Case-sensitive, unlike GetAppleLanguageCode, so "ZH" falls through to "en-US".
            return appLanguage switch
            {
                "zh" => "zh-CN",
                "ru" => "ru-RU",
                "fr" => "fr-FR",
                _ => "en-US",
            };
        }

        public void SetAppLanguage(string appLanguageCode)
        {
            var appleLanguageCode = GetAppleLanguageCode(appLanguageCode);
            // The AppleLanguages override and the stored preference are both written and
            // synchronized before RestartApp, which runs last.
            NSUserDefaults.StandardUserDefaults.SetValueForKey(NSArray.FromStrings(appleLanguageCode), new NSString("AppleLanguages"));
            NSUserDefaults.StandardUserDefaults.Synchronize();

            _preferencesService.SetString(SettingsKeys.GeneralSettings_AppLanguageCode, appLanguageCode);

            AppDelegate.Current.RestartApp();
        }
    }
}
