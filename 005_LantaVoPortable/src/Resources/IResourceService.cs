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
        /// Maps an app language code to the matching .NET culture code.
        /// </summary>
        string GetNETLanguageCode(string appLanguage);
        void SetAppLanguage(string appLanguageCode);
    }
}
