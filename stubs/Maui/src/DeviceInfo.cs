// Stands in for Microsoft.Maui.Essentials' DeviceInfo and DevicePlatform (Microsoft.Maui.Devices), the members LantaVo calls.
using System;
using System.Runtime.InteropServices;

namespace Microsoft.Maui.Devices
{
    public readonly struct DevicePlatform : IEquatable<DevicePlatform>
    {
        private readonly string _name;

        private DevicePlatform(string name) => _name = name;

        public static DevicePlatform Android { get; } = new("Android");
        public static DevicePlatform iOS { get; } = new("iOS");
        public static DevicePlatform Unknown { get; } = new("Unknown");

        public static DevicePlatform Create(string name) => new(name);

        public bool Equals(DevicePlatform other) => string.Equals(_name, other._name, StringComparison.Ordinal);
        public override bool Equals(object obj) => obj is DevicePlatform other && Equals(other);
        public override int GetHashCode() => _name?.GetHashCode() ?? 0;
        public override string ToString() => _name ?? string.Empty;

        public static bool operator ==(DevicePlatform left, DevicePlatform right) => left.Equals(right);
        public static bool operator !=(DevicePlatform left, DevicePlatform right) => !left.Equals(right);
    }

    public interface IDeviceInfo
    {
        DevicePlatform Platform { get; }
        string VersionString { get; }
    }

    public static class DeviceInfo
    {
        private sealed class PlainDeviceInfo : IDeviceInfo
        {
            /// <summary>
            /// Unless the host sets a platform, this stub reports the first word of the runtime's
            /// OS description and that OS's version number, whereas MAUI's DeviceInfo reports the
            /// device's own platform, such as Android or iOS.
            /// </summary>
            public DevicePlatform Platform { get; set; } = DevicePlatform.Create(RuntimeInformation.OSDescription.Split(' ')[0]);
            public string VersionString { get; set; } = Environment.OSVersion.Version.ToString();
        }

        private static IDeviceInfo _current = new PlainDeviceInfo();

        /// <summary>The host sets the platform it plays (Android or iOS).</summary>
        public static void SetCurrent(IDeviceInfo current) => _current = current ?? new PlainDeviceInfo();

        public static void SetPlatform(DevicePlatform platform) => _current = new PlainDeviceInfo { Platform = platform };

        public static IDeviceInfo Current => _current;
        public static DevicePlatform Platform => _current.Platform;
        public static string VersionString => _current.VersionString;
    }
}
