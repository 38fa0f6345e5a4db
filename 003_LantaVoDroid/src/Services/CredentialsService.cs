/*
 * Keeps the login email and password in the app's default shared preferences. Each value passes
 * through the injected encryptor on write and again on read. Set, Clear and both getters use the
 * same two keys, and HasCredentials requires both keys to be present.
 */
using Android.App;
using Android.Content;
using Android.Preferences;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Security;

namespace LantaVo.Droid.Services
{
    public class CredentialsService : ICredentialsService
    {
        private const string EmailKey = "credentials-email";
        private const string PasswordKey = "credentials-password";
        private readonly IEncryptor _encryptor;

        public CredentialsService(IEncryptor encryptor)
        {
            _encryptor = encryptor;
        }

        /// <summary>
        /// Looked up again on every access rather than cached, always from the application context.
        /// </summary>
        private ISharedPreferences Preferences => PreferenceManager.GetDefaultSharedPreferences(Application.Context);

        public void Set(string email, string password)
        {
            // Both encrypted values are put into one editor, so this method never writes one key
            // without the other. Apply saves asynchronously.
            Preferences.Edit()
                .PutString(EmailKey, _encryptor.Encrypt(email))
                .PutString(PasswordKey, _encryptor.Encrypt(password))
                .Apply();
        }

        public bool HasCredentials()
        {
            return Preferences.Contains(EmailKey) && Preferences.Contains(PasswordKey);
        }

        public string Email()
        {
            var email = Preferences.GetString(EmailKey, null);
            // A missing key returns null, and Decrypt is not called.
            return email == null ? null : _encryptor.Decrypt(email);
        }

        public string Password()
        {
            var password = Preferences.GetString(PasswordKey, null);
            return password == null ? null : _encryptor.Decrypt(password);
        }

        public string EncryptGbCardNumber(string cardNumber)
        {
            return _encryptor.Encrypt(cardNumber);
        }

        public bool Clear()
        {
            // Apply reports no outcome, so this always returns true.
            Preferences.Edit().Remove(EmailKey).Remove(PasswordKey).Apply();
            return true;
        }
    }
}
