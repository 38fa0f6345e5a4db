/*
 * Stores each key in its own private SharedPreferences file named after that key. The scalar
 * setters clear the file before writing, so each such file holds one value. The dictionary setter
 * replaces a file's entire contents with the given entries. Getters return false, "" or 0 when a
 * value is absent.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using LantaVo.Portable.Legacy;

namespace LantaVo.Droid.Services
{
    public class PreferencesService : IPreferencesService
    {
        public Dictionary<string, string> StringDictionaryForKey(string preferencesKey)
        {
            // Non-string entries become null through the as cast.
            var returnValue = GetPreferences(preferencesKey).All
                            .ToDictionary(x => x.Key, x => x.Value as string);

            // Never returns null; an empty file yields a new empty dictionary.
            return returnValue.Count > 0 ? returnValue : new Dictionary<string, string>();
        }

        public void SaveDictionaryWithKey(string preferencesKey, Dictionary<string, string> dictionary)
        {
            var edit = GetPreferences(preferencesKey).Edit();
            // Clearing first means saving replaces the file's contents rather than merging, and
            // keys missing from the new dictionary are dropped.
            edit.Clear();

            foreach (var entry in dictionary)
            {
                edit.PutString(entry.Key, entry.Value);
            }

            edit.Apply();
        }

        public void RemoveKey(string preferencesKey)
        {
            var edit = GetPreferences(preferencesKey).Edit();
            // Clear empties the whole file named by the key, not just the matching entry. Apply
            // writes asynchronously, while Commit writes synchronously.
            edit.Remove(preferencesKey);
            edit.Clear();
            edit.Apply();
            edit.Commit();
        }

        ISharedPreferences GetPreferences(string key)
        {
            return Application.Context.GetSharedPreferences(key, FileCreationMode.Private);
        }

        public bool GetBool(string preferenceKey)
        {
            return (GetPreferences(preferenceKey)).GetBoolean(preferenceKey, false);
        }

        public void SetBool(string preferenceKey, bool preferenceValue)
        {
            var edit = GetPreferences(preferenceKey).Edit();
            edit.Clear();
            edit.PutBoolean(preferenceKey, preferenceValue);
            edit.Apply();
        }

        public string GetString(string preferenceKey)
        {
            return (GetPreferences(preferenceKey)).GetString(preferenceKey, "");
        }

        public void SetString(string preferenceKey, string preferenceValue)
        {

            var edit = GetPreferences(preferenceKey).Edit();
            edit.Clear();
            edit.PutString(preferenceKey, preferenceValue);
            edit.Apply();
        }

        public int GetInt(string preferenceKey)
        {
            return (GetPreferences(preferenceKey)).GetInt(preferenceKey, 0);
        }

        public void SetInt(string preferenceKey, int preferenceValue)
        {
            var edit = GetPreferences(preferenceKey).Edit();
            edit.Clear();
            edit.PutInt(preferenceKey, preferenceValue);
            edit.Apply();
        }
    }
}
