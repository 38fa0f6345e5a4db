/*
 * Reads and writes preferences by key as bools, strings, ints and string dictionaries, and can
 * remove a key. A getter should be used with the same type its setter stored. What a getter
 * returns for a missing key is left to the implementation.
 */
using System.Collections.Generic;

namespace LantaVo.Portable.Legacy
{
    public interface IPreferencesService
    {
        Dictionary<string, string> StringDictionaryForKey(string preferencesKey);

        void SaveDictionaryWithKey(string preferencesKey, Dictionary<string, string> dictionary);

        void RemoveKey(string preferencesKey);

        bool GetBool(string preferenceKey);

        void SetBool(string preferenceKey, bool preferenceValue);

        string GetString(string preferenceKey);

        void SetString(string preferenceKey, string preferenceValue);

        int GetInt(string preferenceKey);

        void SetInt(string preferenceKey, int preferenceValue);
    }
}
