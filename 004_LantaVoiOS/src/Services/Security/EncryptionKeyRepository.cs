/*
 * Saves and loads a single encryption key and IV in the iOS keychain as a symmetric-key item
 * labelled with a fixed service string. The mapper handles the data format and
 * KeyChainRecordRepository handles the keychain calls. Load returns null when no matching item is
 * found.
 */
using Security;
using LantaVo.Portable.Security;

namespace LantaVo.iOS.Services.Security
{
    public class EncryptionKeyRepository : IEncryptionKeyRepository
    {
        const string EncryptionServiceKey = "CyroNiaEncryptionKeyData";
        readonly KeyChainRecordRepository _iosKeyChainRepository = new KeyChainRecordRepository();

        public EncryptionKeyData? Load()
        {
            // The same template is the query here and the stored item in Save, so the attributes
            // must match for a saved key to be found.
            var recordTemplate = CreateRecordTemplate(EncryptionServiceKey);

            var returnedRecord = _iosKeyChainRepository.LoadRecord(recordTemplate);

            if (returnedRecord == null)
            {
                return null;
            }
            
            return EncryptionKeyDataNSDataMapper.CreateEncryptionKeyData(returnedRecord.ValueData);
        }

        public void Save(EncryptionKeyData encryptionKeyData)
        {
            var record = EncryptionKeyDataNSDataMapper.CreateRecord(encryptionKeyData);

            var recordTemplate = CreateRecordTemplate(EncryptionServiceKey);
            recordTemplate.ValueData = record;

            // SaveRecord only adds, so a second Save while an item exists fails with a duplicate
            // status and throws.
            _iosKeyChainRepository.SaveRecord(recordTemplate);
        }

        static SecRecord CreateRecordTemplate(string service)
        {
            var recordTemplate = new SecRecord(SecKind.Key)
            {
                KeyClass = SecKeyClass.Symmetric,
                ApplicationLabel = service,
                Accessible = SecAccessible.AfterFirstUnlockThisDeviceOnly
            };

            return recordTemplate;
        }
    }
}
