// Stands in for Xamarin.iOS Foundation.NSBundle: the main bundle is the folder the program runs from; a resource is a
// file found in it (or in a Resources folder under it) by name and type; its Info.plist, if there is one, gives the
// info dictionary, else the program's name and version do.
using System;
using System.IO;
using System.Linq;

namespace Foundation
{
    public partial class NSBundle : NSObject
    {
        static NSBundle _main;

        protected NSBundle()
        {
            BundlePath = AppContext.BaseDirectory;
            InfoDictionary = new NSDictionary();
        }

        public NSBundle(string path)
        {
            BundlePath = path;
            var plist = Path.Combine(path, "Info.plist");
            InfoDictionary = (File.Exists(plist) ? PropertyList.Load(plist) as NSDictionary : null) ?? new NSDictionary();
        }

        public static NSBundle MainBundle => _main ??= MakeMainBundle();

        static NSBundle MakeMainBundle()
        {
            var bundle = new NSBundle(AppContext.BaseDirectory);
            var name = System.Reflection.Assembly.GetEntryAssembly()?.GetName();
            void Default(string key, string value)
            {
                if (value != null && !bundle.InfoDictionary.ContainsKey(new NSString(key)))
                    bundle.InfoDictionary[key] = new NSString(value);
            }
            Default("CFBundleIdentifier", name?.Name);
            Default("CFBundleName", name?.Name);
            Default("CFBundleVersion", name?.Version?.ToString());
            Default("CFBundleShortVersionString", name?.Version?.ToString(3));
            return bundle;
        }

        public string BundlePath { get; }

        public virtual string BundleIdentifier => InfoDictionary["CFBundleIdentifier"]?.ToString();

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

        // A string comes from the table (Localizable by default) of the bundle itself when it is a .lproj folder, else of
        // <bundle>/<preferred language>.lproj, else of en.lproj; a key no table holds gives its value, or the key.
        public virtual NSString GetLocalizedString(NSString key, NSString value = null, NSString table = null)
        {
            var file = (string.IsNullOrEmpty(table?.ToString()) ? "Localizable" : table.ToString()) + ".strings";
            var language = NSLocale.PreferredLanguages.FirstOrDefault() ?? "en";
            foreach (var folder in new[] { BundlePath, Path.Combine(BundlePath, language + ".lproj"), Path.Combine(BundlePath, language.Split('-')[0] + ".lproj"), Path.Combine(BundlePath, "en.lproj") })
            {
                if (key != null && StringTable(Path.Combine(folder, file)).TryGetValue(key.ToString(), out var text))
                    return new NSString(text);
            }
            return string.IsNullOrEmpty(value?.ToString()) ? key : value;
        }

        static readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> _tables = new();

        // Reads a "key" = "text"; table, skipping comments; \", \\ and \n are unescaped.
        static System.Collections.Generic.Dictionary<string, string> StringTable(string path)
        {
            lock (_tables)
            {
                if (_tables.TryGetValue(path, out var table))
                    return table;
                table = new System.Collections.Generic.Dictionary<string, string>();
                if (File.Exists(path))
                {
                    var text = System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(path), @"/\*.*?\*/|^\s*//.*$", "",
                        System.Text.RegularExpressions.RegexOptions.Singleline | System.Text.RegularExpressions.RegexOptions.Multiline);
                    const string quoted = "\"((?:[^\"\\\\]|\\\\.)*)\"";
                    foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(text, quoted + @"\s*=\s*" + quoted + @"\s*;"))
                        table[Unescape(m.Groups[1].Value)] = Unescape(m.Groups[2].Value);
                }
                return _tables[path] = table;
            }
        }

        static string Unescape(string s) => System.Text.RegularExpressions.Regex.Replace(s, @"\\(.)", m => m.Groups[1].Value == "n" ? "\n" : m.Groups[1].Value);

        public string GetLocalizedString(string key, string value = null, string table = null)
            => GetLocalizedString(key == null ? null : new NSString(key), value == null ? null : new NSString(value), table == null ? null : new NSString(table))?.ToString();
    }
}
