/*
 * Stores named text content as files directly under a root folder that each subclass supplies. The
 * content name is used as the file name inside that folder.
 */
using System;
using System.IO;
using System.Linq;
using LantaVo.Portable.Storage;

namespace LantaVo.Droid.Services
{
    public abstract class FileContentStore : IContentStore
    {
        protected abstract string RootFolderPath { get; }

        public void Save(string content, string contentName)
        {
            // Overwrites any existing file that has the same name.
            File.WriteAllText(GetPathForFileName(contentName), content);
        }

        public string Load(string contentName)
        {
            var contentFullPath = GetPathForFileName(contentName);
            if(File.Exists(contentFullPath))
                return File.ReadAllText(GetPathForFileName(contentName));

            // The exception carries the full path that was checked.
            throw new FileNotFoundException($"Content not found: {contentName}", contentFullPath);
        }

        public void Delete(string contentName)
        {
            // Any failure here, such as a missing folder or an I/O error, is silently ignored.
            try
            {
                File.Delete(GetPathForFileName(contentName));
            }
            catch (Exception)
            {
            }
        }

        public void DeleteAllWithNameContaining(string contentNameSubstring)
        {
            // Case-sensitive match against the file name of each path that EnumerateFiles returns. Subfolders
            // are not searched.
            var filesOnFolder = Directory.EnumerateFiles(RootFolderPath).Where(file => Path.GetFileName(file).Contains(contentNameSubstring));
            foreach (var file in filesOnFolder)
            {
                // A failure on one file stops the loop and propagates, and the remaining matches
                // are left in place.
                File.Delete(file);
            }
        }

        public string GetPathForFileName(string fileName)
        {
            // Path.Combine returns fileName unchanged when it is an absolute path, so the root is
            // then ignored.
            return Path.Combine(RootFolderPath, fileName);
        }
    }
}
