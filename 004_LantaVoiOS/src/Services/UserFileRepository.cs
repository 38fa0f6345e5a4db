/*
 * Keeps text files per user under Documents/Users/<userId> and creates the folders as needed. Save
 * overwrites a file and Load reads it back.
 */
using System;
using System.IO;
using LantaVo.Portable.Storage;

namespace LantaVo.iOS.Services
{
    public class UserFileRepository : IUserFileRepository
    {
        protected string RootFolderPath { get; private set; }

        public UserFileRepository()
        {
            var documentsDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

            RootFolderPath = Path.Combine(documentsDirectory, "Users");

            // CreateDirectory does nothing when the folder already exists, so repeated
            // construction is harmless.
            Directory.CreateDirectory(RootFolderPath);
        }

        public void Save(string content, string fileName, int userId)
        {
            Directory.CreateDirectory(GetUserDirectoryPath(userId));

            // WriteAllText replaces any existing file of the same name.
            File.WriteAllText(GetFilePath(fileName, userId), content);
        }

        public string Load(string fileName, int userId)
        {
            // A missing user folder throws FileNotFoundException naming the user id; a missing
            // file inside an existing folder throws from ReadAllText instead.
            if (!Directory.Exists(GetUserDirectoryPath(userId)))
            {
                throw new FileNotFoundException(string.Format("The directory does not exist for the user id {0}", userId));
            }

            return File.ReadAllText(GetFilePath(fileName, userId));
        }

        string GetUserDirectoryPath(int userId)
        {
            return Path.Combine(RootFolderPath, userId.ToString());
        }

        string GetFilePath(string fileName, int userId)
        {
            // Example: user 42 and "profile.json" give <Documents>/Users/42/profile.json.
            return Path.Combine(GetUserDirectoryPath(userId), fileName);
        }
    }
}
