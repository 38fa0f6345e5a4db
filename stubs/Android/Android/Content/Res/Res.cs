// Stand-in for Android.Content.Res (Mono.Android): resources (strings, drawables, colours, sizes), the asset folder,
// configurations and colour lists. The host stand-in loads 003's resource values (Strings, Colors, Dimensions) and
// sets the asset folder; a string it has not loaded is not found (as on Android), other values read as empty.
using System;
using System.Collections.Generic;
using System.IO;
using Android.Runtime;

namespace Android.Content.Res
{
    [Register("android/content/res/Resources", DoNotGenerateAcw = true)]
    public class Resources : Java.Lang.Object
    {
        public static IDictionary<int, string> Strings { get; } = new Dictionary<int, string>();
        public static IDictionary<int, int> Colors { get; } = new Dictionary<int, int>();
        public static IDictionary<int, int> Dimensions { get; } = new Dictionary<int, int>();

        public Configuration Configuration { get; private set; } = new Configuration();
        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();

        public static Resources System { get; } = new Resources();

        public string GetString(int id) =>
            Strings.TryGetValue(id, out var text) ? text : throw new NotFoundException($"String resource ID #0x{id:x}");

        public string GetString(int id, params Java.Lang.Object[] formatArgs) => string.Format(GetString(id), formatArgs);

        public Android.Graphics.Drawables.Drawable GetDrawable(int id) => new Android.Graphics.Drawables.ResourceDrawable(id);

        public Android.Graphics.Drawables.Drawable GetDrawable(int id, Theme theme) => GetDrawable(id);

        public Android.Graphics.Color GetColor(int id) => new Android.Graphics.Color(Colors.TryGetValue(id, out var color) ? color : 0);

        public Android.Graphics.Color GetColor(int id, Theme theme) => GetColor(id);

        public int GetDimensionPixelSize(int id) => Dimensions.TryGetValue(id, out var size) ? size : 0;

        public void UpdateConfiguration(Configuration config, Android.Util.DisplayMetrics metrics) => Configuration = config;

        public Theme NewTheme() => new Theme();

        [Register("android/content/res/Resources$NotFoundException", DoNotGenerateAcw = true)]
        public class NotFoundException : Java.Lang.Exception
        {
            public NotFoundException(string name) : base(name) { }
        }

        [Register("android/content/res/Resources$Theme", DoNotGenerateAcw = true)]
        public sealed class Theme : Java.Lang.Object
        {
        }
    }

    [Register("android/content/res/Configuration", DoNotGenerateAcw = true)]
    public sealed class Configuration : Java.Lang.Object
    {
        public Configuration() { }

        public Configuration(Configuration other)
        {
            Locale = other?.Locale;
        }

        Android.OS.LocaleList locales;

        public Java.Util.Locale Locale { get; set; } = Java.Util.Locale.Default;

        public Android.OS.LocaleList Locales
        {
            get => locales ?? new Android.OS.LocaleList(Locale);
            set {
                locales = value;
                if (value != null && value.Size() > 0)
                    Locale = value.Get(0);
            }
        }

        public void SetLocale(Java.Util.Locale locale)
        {
            Locale = locale;
            locales = null;
        }
    }

    [Register("android/content/res/ColorStateList", DoNotGenerateAcw = true)]
    public class ColorStateList : Java.Lang.Object
    {
        public ColorStateList(int color)
        {
            DefaultColor = color;
        }

        public int DefaultColor { get; }

        public static ColorStateList ValueOf(Android.Graphics.Color color) => new ColorStateList(color.ToArgb());
    }

    /// <summary>The app's assets, read from the folder the host sets (003's Assets folder).</summary>
    [Register("android/content/res/AssetManager", DoNotGenerateAcw = true)]
    public sealed class AssetManager : Java.Lang.Object
    {
        public static string Folder { get; set; } = "Assets";

        public Stream Open(string fileName) => File.OpenRead(Path.Combine(Folder, fileName));

        public string[] List(string path)
        {
            var folder = Path.Combine(Folder, path ?? string.Empty);
            if (!Directory.Exists(folder))
                return new string[0];
            var names = new List<string>();
            foreach (var entry in Directory.EnumerateFileSystemEntries(folder))
                names.Add(Path.GetFileName(entry));
            return names.ToArray();
        }
    }
}
