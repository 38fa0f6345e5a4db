/*
 * Encrypts and decrypts strings with Rijndael using one key and IV that are stored through the
 * injected repository. The first Encrypt generates the key and IV and saves them, and every later
 * call reuses them. Decrypt only loads and never creates, so it depends on an earlier Encrypt
 * having saved the key. Ciphertext travels as Base64 text.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using LantaVo.Portable.Security;

namespace LantaVo.Droid.Services
{
    public class Encryptor : IEncryptor
    {
        readonly IEncryptionKeyRepository _encryptionKeyRepository;

        public Encryptor(IEncryptionKeyRepository encryptionKeyRepository)
        {
            _encryptionKeyRepository = encryptionKeyRepository;
        }

        public string Encrypt(string data)
        {
            // On the very first call the repository is empty, so a fresh key and IV are generated
            // and saved here.
            var encryptor = CreateEncryptor(CreateOrLoadEncryptionKeyData());
            return Encrypt(data, encryptor);
        }

        public string Decrypt(string encryptedString)
        {
            var decryptor = CreateDecryptor(LoadEncryptionKeyData());
            return Decrypt(encryptedString, decryptor);
        }

        EncryptionKeyData LoadEncryptionKeyData()
        {
            var loadedEncryptionKeyData = _encryptionKeyRepository.Load();
            // Value throws InvalidOperationException when nothing is stored, so Decrypt fails if
            // it runs before any Encrypt.
            return loadedEncryptionKeyData.Value;
        }

        EncryptionKeyData CreateOrLoadEncryptionKeyData()
        {
            var loadedEncryptionKeyData = _encryptionKeyRepository.Load();
            if (loadedEncryptionKeyData != null)
                return loadedEncryptionKeyData.Value;

            using (var cryptoProvider = new RijndaelManaged())
            {
                // The key and IV use RijndaelManaged's default sizes: a 256-bit key and a 128-bit
                // block, in CBC mode with PKCS7 padding.
                cryptoProvider.GenerateKey();
                cryptoProvider.GenerateIV();
                loadedEncryptionKeyData = new EncryptionKeyData(cryptoProvider.Key, cryptoProvider.IV);
                _encryptionKeyRepository.Save(loadedEncryptionKeyData.Value);
            }

            return loadedEncryptionKeyData.Value;
        }

        static ICryptoTransform CreateEncryptor(EncryptionKeyData encryptionData)
        {
            using (var provider = new RijndaelManaged())
            {
                return provider.CreateEncryptor(encryptionData.Key, encryptionData.IV);
            }
        }

        static ICryptoTransform CreateDecryptor(EncryptionKeyData encryptionKeyData)
        {
            using (var provider = new RijndaelManaged())
            {
                return provider.CreateDecryptor(encryptionKeyData.Key, encryptionKeyData.IV);
            }
        }

        static string Encrypt(string data, ICryptoTransform encryptor)
        {
            byte[] encrypted;

            using (var memoryStream = new MemoryStream())
            {
                // Disposing the writer also closes the CryptoStream, which writes the final padded
                // block. That is why ToArray comes after the writer's using block, and it still
                // works on the closed MemoryStream.
                using (var cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
                {
                    using (var streamWriter = new StreamWriter(cryptoStream))
                    {
                        streamWriter.Write(data);
                    }

                    encrypted = memoryStream.ToArray();
                }
            }

            return Convert.ToBase64String(encrypted);
        }

        static string Decrypt(string cipherString, ICryptoTransform decryptor)
        {
            // Reverses Encrypt: Base64 decode, decrypt, then read the text. Malformed Base64
            // throws FormatException, and a wrong key or corrupt data typically throws
            // CryptographicException.
            using (var memoryStream = new MemoryStream(Convert.FromBase64String(cipherString)))
            {
                using (var cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read))
                {
                    using (var reader = new StreamReader(cryptoStream))
                    {
                        return reader.ReadToEnd();
                    }
                }
            }
        }
    }
}
