/*
 * Converts an encryption key and IV to and from NSData for keychain storage. Both byte arrays are
 * stored as Base64 strings in an NSDictionary under fixed keys, and that dictionary is
 * keyed-archived. CreateRecord and CreateEncryptionKeyData are inverses, so the key names and the
 * encoding must change together.
 */
using System;
using Foundation;
using LantaVo.Portable.Security;

namespace LantaVo.iOS.Services.Security
{
    class EncryptionKeyDataNSDataMapper
    {
        const string EncryptionKeyKey = "EncryptionKey";
        const string EncryptionIVKey = "EncryptionIV";

        public static EncryptionKeyData CreateEncryptionKeyData(NSData valueData)
        {
            NSError unarchivingError;
            // The unarchiving error is not inspected; a missing entry or non-Base64 text makes
            // GetDecodedValue throw, and nothing here catches it.
            var keyAndIvDictionary = NSKeyedUnarchiver.GetUnarchivedObject(typeof(NSDictionary), valueData, out unarchivingError);

            var encryptionKey = GetDecodedValue(keyAndIvDictionary, new NSString(EncryptionKeyKey));
            var encryptionIV = GetDecodedValue(keyAndIvDictionary, new NSString(EncryptionIVKey));

            return new EncryptionKeyData(encryptionKey, encryptionIV);
        }

        public static NSData CreateRecord(EncryptionKeyData encryptionData)
        {
            var keyAndIVDictionary = new NSMutableDictionary();
            SetEncodedValue(keyAndIVDictionary, new NSString(EncryptionKeyKey), encryptionData.Key);
            SetEncodedValue(keyAndIVDictionary, new NSString(EncryptionIVKey), encryptionData.IV);

            NSError archivingError;
            // Passing false archives the dictionary without requiring secure coding.
            return NSKeyedArchiver.GetArchivedData(keyAndIVDictionary, false, out archivingError);
        }

        static void SetEncodedValue(NSObject encryptionDataDictionary, NSString key, byte[] value)
        {
            var base64EncryptionKeyValue = Convert.ToBase64String(value);
            // Key-value coding on the mutable dictionary stores the Base64 string under the given
            // key.
            encryptionDataDictionary.SetValueForKey(new NSString(base64EncryptionKeyValue), key);
        }

        static byte[] GetDecodedValue(NSObject keyAndIVDictionary, NSString encryptionKeyKey)
        {
            return Convert.FromBase64String(keyAndIVDictionary.ValueForKey(encryptionKeyKey).ToString());
        }
    }
}
