/*
 * Contract turning a string into an encrypted string and back.
 */
namespace LantaVo.Portable.Security
{
	public interface IEncryptor
	{
		string Encrypt (string data);
		string Decrypt (string encryptedString);
	}
}
