/*
 * Wraps another user file repository so content is encrypted before it is handed to the inner
 * store and decrypted after it is read back, keyed by the same file name and user id; saving and
 * loading must use the same encryptor for the round trip to work.
 */
using LantaVo.Portable.Security;

namespace LantaVo.Portable.Storage;

public class EncryptedUserFileRepository : IUserFileRepository
{
    private readonly IUserFileRepository _innerRepository;
    private readonly IEncryptor _encryptor;

    public EncryptedUserFileRepository(IUserFileRepository innerRepository, IEncryptor encryptor)
    {
        _innerRepository = innerRepository;
        _encryptor = encryptor;
    }

    public void Save(string content, string fileName, int userId)
    {
        var encryptedContent = _encryptor.Encrypt(content);

        _innerRepository.Save(encryptedContent, fileName, userId);
    }

    public string Load(string fileName, int userId)
    {
        var encryptedContent = _innerRepository.Load(fileName, userId);

        return _encryptor.Decrypt(encryptedContent);
    }
}
