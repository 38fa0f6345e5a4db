/*
 * Looks up localized strings by reflecting on the field names of the generated Resource.String
 * class. It maps two-letter language codes to Android and .NET locale formats, and persists the
 * chosen app language through preferences before applying it.
 */
using System;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Statics;

namespace LantaVo.Droid.Services
{
    public class ResourceService : IResourceService
    {
        readonly IPreferencesService _preferencesService;

        public ResourceService(IPreferencesService preferencesService)
        {
            _preferencesService = preferencesService;
        }

        public string CurrentLanguageCode => GetCurrentLanguage();

        public string GetString(string key)
        {
            try
            {
                // Uses the field whose name equals the key. A missing field makes the lookup
                // throw, so the key itself is returned and shows in the UI.
                var resourceID = (int) typeof(Resource.String).GetField(key).GetValue(null);
                return Android.App.Application.Context.Resources.GetString(resourceID);
            }
            catch (Exception)
            {
                return key;
            }
        }

        public string GetDroidLanguageCode(string appLanguage)
        {
            // Only zh and ru have mappings; every other code, e.g. "de", falls back to "en_US".
            // ToLower makes "RU" work too.
            switch (appLanguage.ToLower())
            {
                case "zh":
                    return "zh_CN";

                case "ru":
                    return "ru_RU";

                default:
                    return "en_US";
            }
        }

        public string GetNETLanguageCode(string appLanguage)
        {
            switch (appLanguage.ToLower())
            {
                case "zh":
                    return "zh-CN";

                case "ru":
                    return "ru-RU";

                default:
                    return "en-US";
            }
        }

        public void SetAppLanguage(string appLanguageCode)
        {
            // Saved before the locale is applied, so CurrentLanguageCode reflects the new choice
            // at once.
            _preferencesService.SetString(SettingsKeys.GeneralSettings_AppLanguageCode, appLanguageCode);
            Droid.Utils.LocaleUtils.SetLocale(appLanguageCode);
        }

        string GetCurrentLanguage()
        {
            var savedLanguageKey = _preferencesService?.GetString(SettingsKeys.GeneralSettings_AppLanguageCode);
            var defaultLanguageKey = Java.Util.Locale.Default.Language;
            var deviceLanguageKey = SupportedAppLanguages.GetAppSupportedLanguageCode(System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName);

            // A saved choice wins. GetString returns "" when nothing is saved, so the device UI
            // language mapped through SupportedAppLanguages is used instead.
            if (!string.IsNullOrEmpty(savedLanguageKey))
            {
                return savedLanguageKey;
            }
            return deviceLanguageKey;
        }
    }
}
