/*
 * Keeps content files in the app's cache directory, which Android may clear when storage runs low.
 */
using Android.App;

namespace LantaVo.Droid.Services
{
    public class FileCacheContentStore : FileContentStore
    {
        public FileCacheContentStore()
        {
            RootFolderPath = Application.Context.CacheDir.AbsolutePath;
        }

        protected override string RootFolderPath { get; }
    }
}
