/*
 * Persists an encryption key and IV in the app's default shared preferences as Base64 strings, and
 * reads them back as an EncryptionKeyData.
 */
using System;
using Android.Content;
using Android.Preferences;
using LantaVo.Portable.Security;

namespace LantaVo.Droid.Services
{
    public class EncryptionKeyRepository : IEncryptionKeyRepository
    {
        const string EncryptionKeyDataKey = "EncryptionKeyDataKey";
        const string EncryptionKeyDataIV = "EncryptionKeyDataIV";

        public EncryptionKeyData? Load()
        {
            var sharedPreferences = PreferenceManager.GetDefaultSharedPreferences(global::Android.App.Application.Context);
            // Returns null unless both entries exist, so a half-written pair is treated as absent.
            if (!sharedPreferences.Contains(EncryptionKeyDataKey) || !sharedPreferences.Contains(EncryptionKeyDataIV))
                return null;

            return new EncryptionKeyData(Convert.FromBase64String(sharedPreferences.GetString(EncryptionKeyDataKey, "")), Convert.FromBase64String(sharedPreferences.GetString(EncryptionKeyDataIV, "")));
        }

        public void Save(EncryptionKeyData encryptionKeyData)
        {
            var sharedPreferences = PreferenceManager.GetDefaultSharedPreferences(global::Android.App.Application.Context);
            var sharedPreferencesEditor = sharedPreferences.Edit();

            sharedPreferencesEditor.PutString(EncryptionKeyDataKey, Convert.ToBase64String(encryptionKeyData.Key));
            sharedPreferencesEditor.PutString(EncryptionKeyDataIV, Convert.ToBase64String(encryptionKeyData.IV));

            // Apply updates the in-memory preferences at once and writes them to disk
            // asynchronously, so a Load right after Save sees the new values.
            sharedPreferencesEditor.Apply();
        }
    }
}
