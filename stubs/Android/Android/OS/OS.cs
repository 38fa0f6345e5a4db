// Stand-in for Android.OS (Mono.Android): Bundle (a map of saved state and extras), Build (the device, here a plain
// stand-in device), BuildVersionCodes, LocaleList, IBinder.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.OS
{
    public enum BuildVersionCodes
    {
        Lollipop = 21,
        M = 23,
        N = 24,
        O = 26,
        P = 28,
    }

    public static class Build
    {
        public static string Model => "stand-in";

        public static class VERSION
        {
            public static BuildVersionCodes SdkInt => BuildVersionCodes.P;
            public static int Sdk => (int) SdkInt;
            public static string Release => "9";
        }
    }

    [Register("android/os/IBinder", "", "")]
    public interface IBinder : IJavaObject
    {
    }

    [Register("android/os/Binder", DoNotGenerateAcw = true)]
    public class Binder : Java.Lang.Object, IBinder
    {
    }

    [Register("android/os/Bundle", DoNotGenerateAcw = true)]
    public sealed class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public Bundle() { }

        public bool ContainsKey(string key) => values.ContainsKey(key);
        public ICollection<string> KeySet() => values.Keys;
        public object Get(string key) => values.TryGetValue(key, out var value) ? value : null;

        internal void Put(string key, object value) => values[key] = value;

        public void PutString(string key, string value) => values[key] = value;
        public void PutBoolean(string key, bool value) => values[key] = value;
        public void PutInt(string key, int value) => values[key] = value;
        public void PutLong(string key, long value) => values[key] = value;
        public void PutBundle(string key, Bundle value) => values[key] = value;

        public string GetString(string key) => Get(key) as string;
        public string GetString(string key, string defaultValue) => Get(key) as string ?? defaultValue;
        public bool GetBoolean(string key, bool defaultValue = false) => Get(key) is bool value ? value : defaultValue;
        public int GetInt(string key, int defaultValue = 0) => Get(key) is int value ? value : defaultValue;
        public long GetLong(string key, long defaultValue = 0) => Get(key) is long value ? value : defaultValue;
        public Bundle GetBundle(string key) => Get(key) as Bundle;
    }

    [Register("android/os/LocaleList", DoNotGenerateAcw = true)]
    public sealed class LocaleList : Java.Lang.Object
    {
        readonly Java.Util.Locale[] locales;

        public LocaleList(params Java.Util.Locale[] list)
        {
            locales = list;
        }

        public static LocaleList Default { get; set; } = new LocaleList(Java.Util.Locale.Default);

        public int Size() => locales.Length;
        public Java.Util.Locale Get(int index) => locales[index];
    }
}
