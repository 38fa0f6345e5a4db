/*
 * Keeps named text content as files in the app's Library/Caches folder, reached by going one level
 * up from the documents folder; every member turns a content name into a file there through
 * GetPathForFileName.
 */
using System;
using System.IO;
using System.Linq;
using LantaVo.Portable.Storage;

namespace LantaVo.iOS.Services
{
    public class FileContentStore : IContentStore
    {
        protected string RootFolderPath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "..", "Library", "Caches");

        public void Save(string content, string contentName)
        {
            var filePath = GetPathForFileName(contentName);
            File.WriteAllText(filePath, content);
        }

        public string Load(string contentName)
        {
            var filePath = GetPathForFileName(contentName);
            // When the file is absent, Load throws FileNotFoundException naming the content rather
            // than returning null or empty text.
            if (!File.Exists(filePath))
            {
                throw new FileNotFoundException($"Content not found: {contentName}", filePath);
            }

            return File.ReadAllText(GetPathForFileName(contentName));
        }

        public void Delete(string contentName)
        {
            File.Delete(GetPathForFileName(contentName));
        }

        public void DeleteAllWithNameContaining(string contentNameSubstring)
        {
            // The substring is tested against each full path from EnumerateFiles, folder part
            // included, and only files directly inside the folder are enumerated.
            foreach (var file in Directory.EnumerateFiles(RootFolderPath).Where(file => file.Contains(contentNameSubstring)))
            {
                File.Delete(file);
            }
        }

        public string GetPathForFileName(string fileName)
        {
            return Path.Combine(RootFolderPath, fileName);
        }
    }
}
