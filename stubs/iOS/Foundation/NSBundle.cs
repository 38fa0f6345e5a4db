// Stands in for Xamarin.iOS Foundation.NSBundle: the main bundle is the folder the program runs from; a resource is a
// file found in it (or in a Resources folder under it) by name and type.
using System;
using System.IO;
using System.Linq;

namespace Foundation
{
    public partial class NSBundle : NSObject
    {
        static NSBundle _main;

        public NSBundle(string path)
        {
            BundlePath = path;
            InfoDictionary = new NSDictionary();
        }

        public static NSBundle MainBundle => _main ??= new NSBundle(AppContext.BaseDirectory)
        {
            BundleIdentifier = System.Reflection.Assembly.GetEntryAssembly()?.GetName().Name,
        };

        public string BundlePath { get; }

        public virtual string BundleIdentifier { get; set; }

        public virtual NSDictionary InfoDictionary { get; }

        public virtual string ResourcePath => BundlePath;

        public static NSBundle FromPath(string path) => Directory.Exists(path) ? new NSBundle(path) : null;

        public virtual string PathForResource(string name, string ofType)
        {
            if (name == null)
                return null;
            var file = string.IsNullOrEmpty(ofType) ? name : name + "." + ofType;
            foreach (var folder in new[] { BundlePath, Path.Combine(BundlePath, "Resources") })
            {
                var candidate = Path.Combine(folder, file);
                if (File.Exists(candidate) || Directory.Exists(candidate))
                    return candidate;
            }
            return null;
        }

        // The stand-in bundle holds no string tables: a string is its value, or its key when there is no value.
        public virtual NSString GetLocalizedString(NSString key, NSString value, NSString table)
            => string.IsNullOrEmpty(value?.ToString()) ? key : value;
    }
}
