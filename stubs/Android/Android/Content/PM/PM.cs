// Stand-in for Android.Content.PM (Mono.Android): the package manager (it knows only this app) and the permission,
// launch mode and orientation values the app names.
using System;
using Android.Runtime;

namespace Android.Content.PM
{
    public enum Permission
    {
        Denied = -1,
        Granted = 0,
    }

    public enum LaunchMode
    {
        Multiple = 0,
        SingleTop = 1,
        SingleTask = 2,
        SingleInstance = 3,
    }

    public enum ScreenOrientation
    {
        Unspecified = -1,
        Landscape = 0,
        Portrait = 1,
    }

    [Flags]
    public enum PackageInfoFlags
    {
        Activities = 1,
        Permissions = 4096,
    }

    [Register("android/content/pm/PackageInfo", DoNotGenerateAcw = true)]
    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; set; }
        public string VersionName { get; set; }
        public int VersionCode { get; set; }
        public System.Collections.Generic.IList<string> RequestedPermissions { get; set; } = new string[0];
    }

    [Register("android/content/pm/PackageManager", DoNotGenerateAcw = true)]
    public class PackageManager : Java.Lang.Object
    {
        /// <summary>This app as the package manager knows it; the host fills it from the manifest.</summary>
        public static PackageInfo App { get; set; } = new PackageInfo { VersionName = "1.0", VersionCode = 1 };

        public virtual PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            if (packageName != Context.AppPackageName)
                throw new NameNotFoundException(packageName);
            App.PackageName = packageName;
            return App;
        }

        [Register("android/content/pm/PackageManager$NameNotFoundException", DoNotGenerateAcw = true)]
        public class NameNotFoundException : Java.Lang.Exception
        {
            public NameNotFoundException() { }

            public NameNotFoundException(string name) : base(name) { }
        }
    }
}
