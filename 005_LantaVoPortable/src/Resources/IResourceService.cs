namespace LantaVo.Portable.Resources
{
    /// <summary>
    /// Localized text and the app language.
    /// </summary>
    public interface IResourceService
    {
        string CurrentLanguageCode { get; }

        string GetString(string key);

        string GetFormattedString(string key, params object[] args) => string.Format(GetString(key), args);

        /// <summary>
        /// The text under zeroKey for 0, singularKey for 1 and pluralKey for any other count.
        /// </summary>
        string GetPluralOrSingular(string zeroKey, string singularKey, string pluralKey, int value)
            => GetString(value == 0 ? zeroKey : value == 1 ? singularKey : pluralKey);
        /// <summary>
        /// Maps an app language code to the matching .NET culture code.
        /// </summary>
        string GetNETLanguageCode(string appLanguage);
        void SetAppLanguage(string appLanguageCode);
    }
}
