/*
 * Decorates another content store so that text is encrypted before it reaches the inner store and
 * decrypted after it comes back. Objects are turned into JSON first and then take the same string
 * path. Delete, bulk delete and path lookup pass straight through.
 */
using Newtonsoft.Json;
using LantaVo.Portable.Security;

namespace LantaVo.Portable.Storage
{
    public class EncryptedContentStore : IContentStore
    {
        private readonly IContentStore _innerRepository;
        private readonly IEncryptor _encryptor;

        public EncryptedContentStore(IContentStore innerRepository, IEncryptor encryptor)
        {
            _innerRepository = innerRepository;
            _encryptor = encryptor;
        }

        /// <summary>
        /// Only the content is encrypted; contentName reaches the inner store unchanged, so lookups
        /// by name still match.
        /// </summary>
        public void Save(string content, string contentName)
        {
            var encryptedContent = _encryptor.Encrypt(content);
            _innerRepository.Save(encryptedContent, contentName);   
        }

        public void Save(object content, string contentName)
        {
            Save(JsonConvert.SerializeObject(content), contentName);
        }

        public string Load(string contentName)
        {
            var content = _innerRepository.Load(contentName);

            // Null or empty stored content is returned as is instead of being decrypted, so a
            // missing entry never reaches the decryptor.
            if (string.IsNullOrEmpty(content))
                return content;

            return _encryptor.Decrypt(content);
        }

        public T Load<T>(string contentName)
        {
            var content = Load(contentName);
            // Only null maps to default(T); an empty string from Load is passed on to the JSON
            // deserializer.
            if (content == null)
                return default(T);

            return JsonConvert.DeserializeObject<T>(content);
        }

        public void Delete(string contentName)
        {
            _innerRepository.Delete(contentName);
        }

        public void DeleteAllWithNameContaining(string contentNameSubstring)
        {
            _innerRepository.DeleteAllWithNameContaining(contentNameSubstring);
        }

        public string GetPathForFileName(string fileName)
        {
            return _innerRepository.GetPathForFileName(fileName);
        }
    }
}
