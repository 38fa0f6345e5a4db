/*
 * Encrypts and decrypts strings with AES under one key and IV held by the key repository. Encrypt
 * loads that pair or, when none is stored, generates and saves one, so the first encryption fixes
 * the key that every later Encrypt and Decrypt call uses. Decrypt only loads. Each call builds a
 * fresh transform, streams the text through a CryptoStream as UTF-8, and passes ciphertext around
 * as Base64.
 */
using System.Security.Cryptography;

namespace LantaVo.Portable.Security
{
    public class Encryptor
        : IEncryptor
    {
        private readonly IEncryptionKeyRepository _encryptionKeyRepository;

        public Encryptor(IEncryptionKeyRepository encryptionKeyRepository)
        {
            _encryptionKeyRepository = encryptionKeyRepository;
        }

        public string Encrypt(string data)
        {
            var encryptionKeyData = CreateOrLoadEncryptionKeyData();
            var encryptor = CreateEncryptor(encryptionKeyData);
            return Encrypt(data, encryptor!);
        }

        public string Decrypt(string encryptedString)
        {
            // Expects a key saved by an earlier Encrypt; when the repository holds none, reading
            // Value on the empty result throws InvalidOperationException.
            var encryptionKeyData = LoadEncryptionKeyData();
            var decryptor = CreateDecryptor(encryptionKeyData);
            return Decrypt(encryptedString, decryptor!);
        }

        private EncryptionKeyData LoadEncryptionKeyData()
        {
            var encryptionKeyData = _encryptionKeyRepository.Load();
            return encryptionKeyData.Value;
        }

        private EncryptionKeyData CreateOrLoadEncryptionKeyData()
        {
            var encryptionKeyData = _encryptionKeyRepository.Load();
            if (encryptionKeyData != null)
            {
                return encryptionKeyData.Value;
            }

            // Only reached while the repository is empty; the generated IV is saved together with
            // the key and used again by each later call.
            using var aesAlg = Aes.Create();
            aesAlg.GenerateKey();
            aesAlg.GenerateIV();

            encryptionKeyData = new EncryptionKeyData(aesAlg.Key, aesAlg.IV);

            _encryptionKeyRepository.Save(encryptionKeyData.Value);

            return encryptionKeyData.Value;
        }

        private static ICryptoTransform? CreateEncryptor(EncryptionKeyData encryptionData)
        {
            using var aesAlg = Aes.Create();
            return aesAlg.CreateEncryptor(encryptionData.Key, encryptionData.IV);
        }

        private static ICryptoTransform? CreateDecryptor(EncryptionKeyData encryptionKeyData)
        {
            using var aesAlg = Aes.Create();
            return aesAlg.CreateDecryptor(encryptionKeyData.Key, encryptionKeyData.IV);
        }

        private static string Encrypt(string data, ICryptoTransform encryptor)
        {
            byte[] encrypted;
            using (var msEncrypt = new MemoryStream())
            using (var csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
            {
                // Disposing the writer flushes it and closes the CryptoStream, which writes the
                // final padded block; reading msEncrypt before this block ends would miss that
                // tail.
                using (var swDecrypt = new StreamWriter(csEncrypt))
                {
                    swDecrypt.Write(data);
                }
                encrypted = msEncrypt.ToArray();
            }

            return Convert.ToBase64String(encrypted);
        }

        private static string Decrypt(string cipherString, ICryptoTransform decryptor)
        {
            // Input that is not valid Base64 throws FormatException here; a wrong key or altered
            // ciphertext can surface as a CryptographicException during ReadToEnd.
            using var msEncrypt = new MemoryStream(Convert.FromBase64String(cipherString));
            using CryptoStream startReader = new CryptoStream(msEncrypt, decryptor, CryptoStreamMode.Read);
            using StreamReader endReader = new StreamReader(startReader);
            return endReader.ReadToEnd();
        }
    }
}
