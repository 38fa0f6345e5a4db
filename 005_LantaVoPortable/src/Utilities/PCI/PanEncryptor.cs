/*
 * Encrypts a string with an RSA public key given as PEM text: its UTF-8 bytes go through one
 * PKCS#1 v1.5 padded RSA block, and the ciphertext comes back as Base64.
 */
using System;
using System.IO;
using System.Text;
using Org.BouncyCastle.Crypto.Encodings;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.OpenSsl;

namespace LantaVo.Portable.Utilities.PCI
{
    public class PanEncryptor : IEncrypt
    {
        public string Encrypt(string stringToEncrypt, string publicKey)
        {
            var data = Encoding.UTF8.GetBytes(stringToEncrypt);

            var cipherEngine = new Pkcs1Encoding(new RsaEngine());

            using (var textReader = new StringReader(publicKey))
            {
                var reader = new PemReader(textReader);
                var keyParameter = (Org.BouncyCastle.Crypto.AsymmetricKeyParameter)reader.ReadObject();
                cipherEngine.Init(true, keyParameter);
            }

            // This processes a single block only, so a 2048-bit key accepts at most 256 - 11 = 245
            // input bytes, and longer input throws.
            var encodedData = Convert.ToBase64String(cipherEngine.ProcessBlock(data, 0, data.Length));

            return encodedData;
        }
    }
}
