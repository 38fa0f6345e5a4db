// Stands in for the Xamarin.iOS device services the app asks about: LocalAuthentication (no biometry on this host),
// AVFoundation camera permission (the system prompt asks the user the first time), CoreTelephony (no SIM), SystemConfiguration
// reachability (read from this machine's network interfaces, no host is contacted) and captive network info (none),
// CoreFoundation's run loop and OSLog (written to standard error).
using System;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using Foundation;

namespace LocalAuthentication
{
    public enum LABiometryType : long
    {
        None,
        TouchId,
        FaceId,
    }

    public enum LAPolicy : long
    {
        DeviceOwnerAuthenticationWithBiometrics = 1,
        DeviceOwnerAuthentication = 2,
    }

    public delegate void LAContextReplyHandler(bool success, NSError error);

    public partial class LAContext : NSObject
    {
        public static readonly NSString ErrorDomain = new NSString("com.apple.LocalAuthentication");

        public virtual LABiometryType BiometryType => LABiometryType.None;

        // No biometry or passcode is set up on this host, so no policy can be evaluated.
        public virtual bool CanEvaluatePolicy(LAPolicy policy, out NSError error)
        {
            error = new NSError(ErrorDomain, policy == LAPolicy.DeviceOwnerAuthenticationWithBiometrics ? -6 : -5);
            return false;
        }

        public virtual void EvaluatePolicy(LAPolicy policy, string localizedReason, LAContextReplyHandler reply)
        {
            CanEvaluatePolicy(policy, out var error);
            reply?.Invoke(false, error);
        }
    }
}

namespace AVFoundation
{
    public enum AVAuthorizationMediaType : long
    {
        Video,
        Audio,
    }

    public enum AVAuthorizationStatus : long
    {
        NotDetermined,
        Restricted,
        Denied,
        Authorized,
    }

    public partial class AVCaptureDevice : NSObject
    {
        static AVAuthorizationStatus _videoStatus;
        static AVAuthorizationStatus _audioStatus;

        public static AVAuthorizationStatus GetAuthorizationStatus(AVAuthorizationMediaType mediaType)
            => mediaType == AVAuthorizationMediaType.Video ? _videoStatus : _audioStatus;

        static void SetAuthorizationStatus(AVAuthorizationMediaType mediaType, AVAuthorizationStatus status)
        {
            if (mediaType == AVAuthorizationMediaType.Video)
                _videoStatus = status;
            else
                _audioStatus = status;
        }

        // Not determined yet, the system prompt asks the user and the completion gets the answer; else it gets the
        // status at once.
        public static void RequestAccessForMediaType(AVAuthorizationMediaType mediaType, Action<bool> completion)
        {
            if (GetAuthorizationStatus(mediaType) != AVAuthorizationStatus.NotDetermined)
            {
                completion?.Invoke(GetAuthorizationStatus(mediaType) == AVAuthorizationStatus.Authorized);
                return;
            }
            var video = mediaType == AVAuthorizationMediaType.Video;
            UIKit.SystemPrompt.Ask($"{UIKit.SystemPrompt.AppName} Would Like to Access the {(video ? "Camera" : "Microphone")}",
                video ? "NSCameraUsageDescription" : "NSMicrophoneUsageDescription", allowed =>
                {
                    SetAuthorizationStatus(mediaType, allowed ? AVAuthorizationStatus.Authorized : AVAuthorizationStatus.Denied);
                    completion?.Invoke(allowed);
                });
        }
    }
}

namespace CoreTelephony
{
    public partial class CTCarrier : NSObject
    {
        public string CarrierName { get; set; }
        public string IsoCountryCode { get; set; }
        public string MobileCountryCode { get; set; }
        public string MobileNetworkCode { get; set; }
    }

    public partial class CTTelephonyNetworkInfo : NSObject
    {
        // No SIM in this host.
        public virtual CTCarrier SubscriberCellularProvider => null;
    }
}

namespace CoreFoundation
{
    public partial class CFRunLoop : Foundation.NSObject
    {
        static readonly CFRunLoop Main = new CFRunLoop();

        public static readonly NSString ModeDefault = new NSString("kCFRunLoopDefaultMode");
        public static readonly NSString ModeCommon = new NSString("kCFRunLoopCommonModes");

        public static CFRunLoop Current => Main;

        public static CFRunLoop MainRunLoop => Main;
    }

    public partial class OSLog : Foundation.NSObject
    {
        static OSLog _default;

        public static OSLog Default => _default ??= new OSLog();

        public void Log(string message) => Console.Error.WriteLine(message);
    }
}

namespace SystemConfiguration
{
    [Flags]
    public enum NetworkReachabilityFlags : uint
    {
        TransientConnection = 1,
        Reachable = 2,
        ConnectionRequired = 4,
        ConnectionOnTraffic = 8,
        InterventionRequired = 16,
        ConnectionOnDemand = 32,
        IsLocalAddress = 65536,
        IsDirect = 131072,
        IsWWAN = 262144,
        ConnectionAutomatic = 8,
    }

    public enum StatusCode
    {
        OK = 0,
    }

    public delegate void Notification(NetworkReachabilityFlags flags);

    // Reachability as this machine sees it: a name or the default route is reachable when a network interface is up;
    // a link-local address when an interface has one. Nothing is sent to the target.
    public partial class NetworkReachability : NSObject
    {
        readonly IPAddress _address;
        Notification _notification;

        public NetworkReachability(IPAddress ip)
        {
            _address = ip;
        }

        public NetworkReachability(string address)
        {
            IPAddress.TryParse(address, out _address);
        }

        static bool IsLinkLocal(IPAddress ip)
        {
            var v4 = ip.IsIPv4MappedToIPv6 ? ip.MapToIPv4() : ip;
            return v4.AddressFamily == AddressFamily.InterNetwork && v4.GetAddressBytes()[0] == 169 && v4.GetAddressBytes()[1] == 254;
        }

        public bool TryGetFlags(out NetworkReachabilityFlags flags)
        {
            flags = 0;
            var interfaces = NetworkInterface.GetAllNetworkInterfaces().Where(i => i.OperationalStatus == OperationalStatus.Up).ToArray();
            if (_address != null && IsLinkLocal(_address))
            {
                if (interfaces.SelectMany(i => i.GetIPProperties().UnicastAddresses).Any(a => IsLinkLocal(a.Address)))
                    flags = NetworkReachabilityFlags.Reachable | NetworkReachabilityFlags.IsDirect;
                return true;
            }
            if (NetworkInterface.GetIsNetworkAvailable() || interfaces.Length > 0)
                flags = NetworkReachabilityFlags.Reachable;
            return true;
        }

        public StatusCode SetNotification(Notification callback)
        {
            _notification = callback;
            return StatusCode.OK;
        }

        public bool Schedule(CoreFoundation.CFRunLoop runLoop, NSString mode) => true;

        public bool Unschedule(CoreFoundation.CFRunLoop runLoop, NSString mode) => true;

        // A change of network, as the host delivers it.
        public void NotifyChange()
        {
            if (TryGetFlags(out var flags))
                _notification?.Invoke(flags);
        }
    }

    public static class CaptiveNetwork
    {
        public static readonly NSString NetworkInfoKeySSID = new NSString("SSID");
        public static readonly NSString NetworkInfoKeyBSSID = new NSString("BSSID");

        // No Wi-Fi interface reports a captive network here.
        public static StatusCode TryGetSupportedInterfaces(out string[] supportedInterfaces)
        {
            supportedInterfaces = Array.Empty<string>();
            return StatusCode.OK;
        }

        public static StatusCode TryCopyCurrentNetworkInfo(string interfaceName, out NSDictionary currentNetworkInfo)
        {
            currentNetworkInfo = null;
            return StatusCode.OK;
        }
    }
}
