using System.Collections.Generic;
using Foundation;
using LantaVo.Portable.Legacy;

namespace LantaVo.iOS.Services
{
	/// <summary>
	/// Preferences service.
	/// </summary>
    public class PreferencesService : IPreferencesService
	{
        /// <summary>
        /// Returns null when the key is absent. Entries whose key or value is not an NSString are
        /// silently dropped.
        /// </summary>
        public Dictionary<string, string> StringDictionaryForKey(string preferencesKey)
        {
            var savedDictionary = NSUserDefaults.StandardUserDefaults.DictionaryForKey(preferencesKey);
            if (savedDictionary == null)
                return null;

            var dictionary = new Dictionary<string, string>();
            foreach (var key in savedDictionary.Keys)
            {
                var value = savedDictionary[key];
                if (key is NSString && value is NSString)
                    dictionary.Add(key.ToString(), value.ToString());
            }
            return dictionary;
        }

        public void SaveDictionaryWithKey(string preferencesKey, Dictionary<string, string> dictionary)
        {
            if (dictionary == null)
                return;

            var nsDictionary = new NSMutableDictionary();
            foreach (var key in dictionary.Keys)
            {
                // A null value in the dictionary would make NSString construction fail. Keys are
                // unique already, so Add never clashes.
                nsDictionary.Add(new NSString(key), new NSString(dictionary[key]));
            }

            // This replaces any dictionary stored under the key with the new one. Synchronize
            // forces it to be written at once.
            NSUserDefaults.StandardUserDefaults.SetValueForKey(nsDictionary, new NSString(preferencesKey));
            NSUserDefaults.StandardUserDefaults.Synchronize();
        }

        public void RemoveKey(string preferencesKey)
        {
            NSUserDefaults.StandardUserDefaults.RemoveObject(preferencesKey);
            NSUserDefaults.StandardUserDefaults.Synchronize();
        }

		/// <summary>
		/// Get the specified preference key as bool.
		/// </summary>
		/// <returns>The bool preference value.</returns>
		/// <param name="preferenceKey">Preference key.</param>
        public bool GetBool(string preferenceKey)
		{
			// Returns false when the key is absent.
			return NSUserDefaults.StandardUserDefaults.BoolForKey(preferenceKey);
		}

		/// <summary>
		/// Set the specified preference key as bool with a bool value.
		/// </summary>
		/// <param name="preferenceKey">Preference key.</param>
		/// <param name="preferenceValue">Preference value.</param>
        public void SetBool(string preferenceKey, bool preferenceValue)
		{
			NSUserDefaults.StandardUserDefaults.SetBool(preferenceValue, preferenceKey);
			NSUserDefaults.StandardUserDefaults.Synchronize();
		}

		/// <summary>
		/// Get the specified preference key as string.
		/// </summary>
		/// <returns>The string preference value.</returns>
		/// <param name="preferenceKey">Preference key.</param>
        public string GetString(string preferenceKey)
		{
			return NSUserDefaults.StandardUserDefaults.StringForKey(preferenceKey);
		}

		/// <summary>
		/// Set the specified preference key as string with a string value.
		/// </summary>
		/// <param name="preferenceKey">Preference key.</param>
		/// <param name="preferenceValue">Preference value.</param>
        public void SetString(string preferenceKey, string preferenceValue)
		{
			NSUserDefaults.StandardUserDefaults.SetString(preferenceValue, preferenceKey);
			NSUserDefaults.StandardUserDefaults.Synchronize();
		}

		/// <summary>
		/// Get the specified preference key as int.
		/// </summary>
		/// <returns>The int preference value.</returns>
		/// <param name="preferenceKey">Preference key.</param>
        public int GetInt(string preferenceKey)
		{
			// Missing keys read as 0, and the native integer is narrowed to int.
			return (int)NSUserDefaults.StandardUserDefaults.IntForKey(preferenceKey);
		}

		/// <summary>
		/// Set the specified preference key as int with a int value.
		/// </summary>
		/// <param name="preferenceKey">Preference key.</param>
		/// <param name="preferenceValue">Preference value.</param>
        public void SetInt(string preferenceKey, int preferenceValue)
		{
			NSUserDefaults.StandardUserDefaults.SetInt(preferenceValue, preferenceKey);
			NSUserDefaults.StandardUserDefaults.Synchronize();
		}
	}
}
