// Stand-in for the smaller parts of Mono.Android the app names: Android.Resource and Android.Manifest (framework ids
// and permission names), Android.Preferences.PreferenceManager, Android.Provider.Settings, Android.Telephony's
// TelephonyManager (a stand-in device with no SIM), and Android.Runtime's GeneratedEnum, ResourceIdManager and JavaCast.
using System;
using Android.Content;
using Android.Runtime;

namespace Android
{
    public static class Resource
    {
        public static class Id
        {
            public const int Content = 16908290;
            public const int Home = 16908332;
        }

        public static class String
        {
            public const int Cancel = 17039360;
            public const int Ok = 17039370;
        }
    }

    public static class Manifest
    {
        public static class Permission
        {
            public const string AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION";
            public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
            public const string Camera = "android.permission.CAMERA";
        }
    }
}

namespace Android.Preferences
{
    public static class PreferenceManager
    {
        public static ISharedPreferences GetDefaultSharedPreferences(Context context) =>
            context.GetSharedPreferences(context.PackageName + "_preferences", FileCreationMode.Private);
    }
}

namespace Android.Provider
{
    public enum SecurityLocationMode
    {
        Off = 0,
        SensorsOnly = 1,
        BatterySaving = 2,
        HighAccuracy = 3,
    }

    public static class Settings
    {
        public static class Secure
        {
            public const string LocationMode = "location_mode";

            /// <summary>Location is on when the host has switched a location provider on.</summary>
            public static int GetInt(ContentResolver cr, string name)
            {
                if (name == LocationMode)
                    return (int) (Android.Locations.LocationManager.EnabledProviders.Count > 0 ? SecurityLocationMode.HighAccuracy : SecurityLocationMode.Off);
                throw new SettingNotFoundException(name);
            }
        }

        [Register("android/provider/Settings$SettingNotFoundException", DoNotGenerateAcw = true)]
        public class SettingNotFoundException : Java.Lang.Exception
        {
            public SettingNotFoundException(string msg) : base(msg) { }
        }
    }
}

namespace Android.Telephony
{
    [Register("android/telephony/TelephonyManager", DoNotGenerateAcw = true)]
    public class TelephonyManager : Java.Lang.Object
    {
        public static TelephonyManager FromContext(Context context) =>
            (TelephonyManager) context.GetSystemService(Context.TelephonyService);

        public string SimCountryIso { get; set; } = string.Empty;
        public string NetworkCountryIso { get; set; } = string.Empty;
    }
}

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.Property)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    public static class ResourceIdManager
    {
        public static void UpdateIdValues() { }
    }

    public static class Extensions
    {
        public static TResult JavaCast<TResult>(this IJavaObject instance) where TResult : class, IJavaObject
        {
            if (instance == null)
                return null;
            return instance as TResult ?? throw new InvalidCastException($"Unable to convert instance of type '{instance.GetType()}' to type '{typeof(TResult)}'.");
        }
    }
}
