/*
 * Encrypts a string using a supplied public key string.
 */
namespace LantaVo.Portable.Utilities.PCI
{
    public interface IEncrypt
    {
        string Encrypt(string stringToEncrypt, string publicKey);
    }
}
