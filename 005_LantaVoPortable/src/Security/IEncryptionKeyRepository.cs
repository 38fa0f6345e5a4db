/*
 * Contract to load and save encryption key data; Load may return none.
 */
namespace LantaVo.Portable.Security
{
	public interface IEncryptionKeyRepository
	{
		EncryptionKeyData? Load ();
		void Save(EncryptionKeyData encryptionKeyData);
	}
}
