// Stand-in for Java.IO.File (Mono.Android): a file path.
using System;
using Android.Runtime;

namespace Java.IO
{
    [Register("java/io/File", DoNotGenerateAcw = true)]
    public class File : Java.Lang.Object
    {
        public File() { }

        public File(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public File(string path)
        {
            Path = path;
        }

        public string Path { get; }

        /// <summary>
        /// Folds . and .. through GetFullPath; Java's getAbsolutePath keeps them.
        /// </summary>
        public string AbsolutePath => System.IO.Path.GetFullPath(Path);
    }
}
