/*
 * Implements the iOS side of the shared platform service by turning portable requests into UIKit,
 * StoreKit, AVFoundation, SystemConfiguration and UserNotifications calls. Most UI actions build a
 * URL and either hand it to UIApplication.OpenUrl or present a controller on the key window's root
 * view controller. Reachability state lives in two lazily created NetworkReachability fields, and
 * either one raises ReachabilityChanged when it changes. Push setup runs in a fixed order: the
 * permission request, then backend registration through the injected mars service with the
 * Firebase token, then remote-notification registration. The notification delegate is installed
 * unless the user denied notifications, and local notifications report dispatches and failures to
 * the tracking service.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using AVFoundation;
using CoreFoundation;
using CoreLocation;
using Firebase.CloudMessaging;
using Foundation;
using SafariServices;
using StoreKit;
using SystemConfiguration;
using LantaVo.iOS.Services.Map;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Notifications;
using LantaVo.iOS.Views.Common.Sources;
using LantaVo.Portable.Common;
using LantaVo.Portable.Merchants;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.Services;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Utilities;
using UIKit;
using UserNotifications;
using CaptiveNetwork = SystemConfiguration.CaptiveNetwork;
using MainThread = Microsoft.Maui.ApplicationModel.MainThread;
using Net = System.Net.Sockets;
using LantaVo.Portable.Legacy;

namespace LantaVo.iOS.Services
{
    public class PlatformService : IPlatformService
    {
        /// <summary>
        /// Public and static, so it can be read without an instance; the same digits also end
        /// StoreUrl.
        /// </summary>
        public static int APP_ITUNNES_ID = 693120896;
        private const string AppSettingsFileName = "AppSettingsiOS";
        private const string AppVersionInfoFileName = "AppVersioniOS";
        private const string TelephoneURLFormat = "tel:{0}";

        /// <summary>
        /// Created on the first InternetConnectionStatus call and then kept for the service's
        /// lifetime so its change notifications keep firing; null until then.
        /// </summary>
        private NetworkReachability defaultRouteReachability;
        /// <summary>
        /// Same lazy pattern as defaultRouteReachability, created by the first
        /// LocalWifiConnectionStatus call.
        /// </summary>
        private NetworkReachability adHocWiFiNetworkReachability;
        private readonly ITrackingService _trackingService;
        private readonly IGeolocationService _geoLocationService;
        private readonly IMarsService _marsService;

        /// <summary>
        /// A format string whose {0} slot takes a storefront language code in ShareTextContent and
        /// is removed in OpenStoreUpdateRequest.
        /// </summary>
        public string StoreUrl => "https://apps.apple.com/{0}/app/cyronia-shop-tax-free/id693120896";
        public string PlatformDeeplinkStartupSchema => "com.cyronia.ios.CyroNia";
        /// <summary>
        /// Raised by OnChange with a null sender and empty args, so handlers must query the status
        /// methods again to learn the new state.
        /// </summary>
        public event EventHandler ReachabilityChanged;
        public object? ParentWindow => null;

        public PlatformService(ITrackingService trackingService, IGeolocationService geoLocationService, IMarsService marsService)
        {
            _trackingService = trackingService;
            _geoLocationService = geoLocationService;
            _marsService = marsService;
        }

        public void OpenDeviceLocationSettings()
        {
            // With location services on, the app's own settings page opens; with them off, the
            // system privacy location page is tried instead. FromString returns null for a string
            // it cannot parse, and that ends the call quietly.
            var url = CLLocationManager.LocationServicesEnabled ? (string)UIApplication.OpenSettingsUrlString : "App-Prefs:root=Privacy&path=LOCATION";
            var nsUrl = NSUrl.FromString(url);
            if (nsUrl == null)
                return;

            // The completion handler ignores the result, so the caller learns nothing about
            // whether the page opened.
            UIApplication.SharedApplication.OpenUrl(nsUrl, new NSDictionary(), (bool success) =>
            {
            });
        }

        public void OpenAppSettings()
        {
            UIApplication.SharedApplication.OpenUrl(new NSUrl(UIApplication.OpenSettingsUrlString), new NSDictionary(), (bool success) =>
            {
            });
        }

        public void CallPhoneNumber(string number)
        {
            // Null or empty numbers do nothing.
            if (string.IsNullOrEmpty(number))
                return;

            // Every whitespace character is removed, so "12 34 56" dials "tel:123456"; other
            // characters such as '+' or '-' pass through unchanged.
            var regex = new Regex(@"\s");
            number = regex.Replace(number, string.Empty);

            var nsUrl = new NSUrl(string.Format(TelephoneURLFormat, number));
            UIApplication.SharedApplication.OpenUrl(nsUrl, new NSDictionary(), (bool success) =>
            {
            });
        }

        public void OpenLocationDirections(string address)
        {
            // Directions open only when Apple Maps is available; otherwise the call does nothing.
            if (AppleMapsAccessorFunctions.IsAvailable())
            {
                AppleMapsAccessorFunctions.LaunchWithDestinationDirection(address);
            }
        }

        public void OpenWebsite(string targetUri, bool isInternal = false)
        {
            // The address is normalized by WithLeadingHttp before parsing; an unparsable result,
            // or one no app can open, ends the call silently.
            targetUri = targetUri.WithLeadingHttp();

            var nsUrl = NSUrl.FromString(targetUri);
            if (nsUrl == null)
                return;

            if (UIApplication.SharedApplication.CanOpenUrl(nsUrl))
            {
                // Internal links open in an in-app Safari view with a black bar and white
                // controls, presented on the key window's root controller; other links leave the
                // app for the system handler.
                if (isInternal)
                {
                    var browserPage = new SFSafariViewController(nsUrl)
                    {
                        PreferredBarTintColor = UIColor.Black,
                        PreferredControlTintColor = UIColor.White
                    };

                    UIApplication.SharedApplication.KeyWindow.RootViewController.PresentViewController(browserPage, true, null);
                }
                else
                    UIApplication.SharedApplication.OpenUrl(nsUrl, new NSDictionary(), (bool success) =>
                {
                });
            }
        }

        public void ShareTextContent(string message, string title, string language = "en", string url = null)
        {
            UIActivityViewController activityController;

            // With neither a message nor a title, the share sheet opens with no items.
            if (string.IsNullOrEmpty(message) && string.IsNullOrEmpty(title))
            {
                activityController = new UIActivityViewController(Array.Empty<NSObject>(), null);
            }
            else
            {
                // Without an explicit url, the store link is shared with the language inserted
                // into its {0} slot, so language "fr" fills that segment with "fr".
                url = string.IsNullOrEmpty(url) ? string.Format(StoreUrl, language) : url;
                NSObject[] activityItems =
                {
                    new ShareActivityItemSource(title, message, url)
                };

                activityController = new UIActivityViewController(activityItems, null);
            }

            UIApplication.SharedApplication.KeyWindow.RootViewController.PresentViewController(activityController, true, null);
        }

        public void OpenStoreRatingRequest()
        {
            // The system decides whether a rating prompt actually appears, and no result comes
            // back.
            SKStoreReviewController.RequestReview();
        }

        public void OpenStoreUpdateRequest()
        {
            try
            {
                // StoreUrl's "{0}" storefront segment is dropped here, so the App Store picks the
                // user's own storefront.
                var nsUrl = new NSUrl(new Uri(StoreUrl.Replace("/{0}", string.Empty)).AbsoluteUri);
                if (UIApplication.SharedApplication.CanOpenUrl(nsUrl))
                {
                    // The process is killed in the completion handler whatever the success value,
                    // so the app exits after handing off to the App Store.
                    UIApplication.SharedApplication.OpenUrl(nsUrl, new NSDictionary(), (b) =>
                    {
                        System.Diagnostics.Process.GetCurrentProcess().Kill();
                    });
                }
                else
                {
                    // When the URL can't be opened, a plain English alert is shown instead; any
                    // exception is only written to the console.
                    UIAlertController alertController = UIAlertController.Create("Error", "Unable to open App Store.", UIAlertControllerStyle.Alert);
                    alertController.AddAction(UIAlertAction.Create("OK", UIAlertActionStyle.Default, null));
                    UIApplication.SharedApplication.KeyWindow.RootViewController.PresentViewController(alertController, true, null);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        public string GetAppSettingsFileName()
        {
            return AppSettingsFileName;
        }

        public string GetAppVersionInfoFileName()
        {
            return AppVersionInfoFileName;
        }

        public string GetAppCurrentVersion()
        {
            // CFBundleVersion is the bundle's build version from Info.plist.
            object version = NSBundle.MainBundle.InfoDictionary["CFBundleVersion"];
            return version.ToString();
        }

        public void SendMail(string receiver, string subject, string body = "")
        {
            // Subject and body are form-URL-encoded, so spaces become '+'; the receiver is
            // inserted as given.
            var mailUrl = $"mailto:{receiver}?subject={WebUtility.UrlEncode(subject)}&body={WebUtility.UrlEncode(body)}";
            UIApplication.SharedApplication.OpenUrl(new NSUrl(mailUrl), new NSDictionary(), (bool success) =>
            {
            });
        }

        public void RequestCameraPermission(Action permissionGranted, Action permissionDenied)
        {
            // NotDetermined prompts the user and Denied reports denial at once. Every other
            // status, Restricted included, reaches permissionGranted synchronously.
            var authorizationStatus = AVCaptureDevice.GetAuthorizationStatus(AVAuthorizationMediaType.Video);

            if (authorizationStatus == AVAuthorizationStatus.NotDetermined)
            {
                // The callback may run off the main thread.
                AVCaptureDevice.RequestAccessForMediaType(AVAuthorizationMediaType.Video, (accessGranted) =>
                {
                    if (accessGranted)
                    {
                        permissionGranted();
                    }
                    else
                    {
                        permissionDenied();
                    }
                });
            }
            else if (authorizationStatus == AVAuthorizationStatus.Denied)
            {
                permissionDenied();
            }
            else
            {
                permissionGranted();
            }
        }

        /// <summary>
        /// These explicit interface members forward to the public overloads with their defaults:
        /// language "en", no url, and a one-second non-repeating trigger.
        /// </summary>
        void IPlatformService.ShareTextContent(string message, string title) => ShareTextContent(message, title);

        void IPlatformService.CreateNotification(string notificationTitle, string notificationBody, IDictionary<string, string> customNotificationData)
            => CreateNotification(notificationTitle, notificationBody, customNotificationData);

        /// <summary>
        /// Declared async void, so the caller can't await it. The chosen callback runs after the
        /// MAUI permission request completes, and every result except Granted counts as denied.
        /// </summary>
        public async void RequestLocationPermission(Action permissionGranted, Action permissionDenied)
        {
            if (await Microsoft.Maui.ApplicationModel.Permissions.RequestAsync<Microsoft.Maui.ApplicationModel.Permissions.LocationWhenInUse>() == Microsoft.Maui.ApplicationModel.PermissionStatus.Granted)
                permissionGranted();
            else
                permissionDenied();
        }

        public bool IsHostReachable(string host)
        {
            // Empty hosts, and hosts whose flags can't be read, are reported unreachable.
            if (string.IsNullOrEmpty(host))
            {
                return false;
            }

            // A fresh reachability object is made on each call and disposed afterwards, so this
            // query never raises ReachabilityChanged.
            using (var reachability = new NetworkReachability(host))
            {
                if (reachability.TryGetFlags(out NetworkReachabilityFlags flags))
                {
                    return IsReachableWithoutRequiringConnection(flags);
                }
            }

            return false;
        }

        public NetworkStatus InternetConnectionStatus()
        {
            // Checks run in order. If the default route is available and its flags carry IsDirect,
            // the result is NotReachable; otherwise IsWWAN means carrier data, zero flags mean
            // NotReachable, and any other flags mean Wi-Fi. The flags tested after the first line
            // are whatever TryGetFlags wrote, even when the availability check failed.
            if (IsNetworkAvailable(out NetworkReachabilityFlags flags) && (flags & NetworkReachabilityFlags.IsDirect) != 0)
                return NetworkStatus.NotReachable;
            if ((flags & NetworkReachabilityFlags.IsWWAN) != 0)
                return NetworkStatus.ReachableViaCarrierDataNetwork;
            if (flags == 0)
                return NetworkStatus.NotReachable;
            return NetworkStatus.ReachableViaWiFiNetwork;
        }

        public NetworkStatus LocalWifiConnectionStatus()
        {
            // Wi-Fi is reported only when the ad hoc address is reachable without a new connection
            // and is directly attached; everything else is NotReachable.
            if (IsAdHocWiFiNetworkAvailable(out NetworkReachabilityFlags flags) && (flags & NetworkReachabilityFlags.IsDirect) != 0)
            {
                return NetworkStatus.ReachableViaWiFiNetwork;
            }

            return NetworkStatus.NotReachable;
        }

        /// <summary>
        /// A host counts as reachable when the Reachable flag is set and either no connection must
        /// be established first or the route runs over WWAN. For example, Reachable plus
        /// ConnectionRequired alone gives false, while adding IsWWAN gives true.
        /// </summary>
        private bool IsReachableWithoutRequiringConnection(NetworkReachabilityFlags flags)
        {
            // Is it reachable with the current network configuration?
            bool isReachable = (flags & NetworkReachabilityFlags.Reachable) != 0;

            // Do we need to establish a connection to reach this host?
            bool noConnectionRequired = (flags & NetworkReachabilityFlags.ConnectionRequired) == 0 || (flags & NetworkReachabilityFlags.IsWWAN) != 0;
            return isReachable && noConnectionRequired;
        }

        private bool IsNetworkAvailable(out NetworkReachabilityFlags flags)
        {
            // The first call creates the object, subscribes OnChange and schedules it on the
            // calling thread's current run loop, so later change notifications arrive on that run
            // loop.
            if (defaultRouteReachability == null)
            {
                var defaultRouteAddress = new System.Net.IPAddress(0);
                defaultRouteReachability = new NetworkReachability(defaultRouteAddress.MapToIPv6());
                defaultRouteReachability.SetNotification(OnChange);
                defaultRouteReachability.Schedule(CFRunLoop.Current, CFRunLoop.ModeDefault);
            }

            return defaultRouteReachability.TryGetFlags(out flags) && IsReachableWithoutRequiringConnection(flags);
        }

        private bool IsAdHocWiFiNetworkAvailable(out NetworkReachabilityFlags flags)
        {
            // Same lazy setup as IsNetworkAvailable, using the fixed address built from the byte
            // array and mapped to IPv6.
            if (adHocWiFiNetworkReachability == null)
            {
                var adHocWiFiNetworkAddress = new System.Net.IPAddress(new byte[] { 169, 254, 0, 0 });
                adHocWiFiNetworkReachability = new NetworkReachability(adHocWiFiNetworkAddress.MapToIPv6());
                adHocWiFiNetworkReachability.SetNotification(OnChange);
                adHocWiFiNetworkReachability.Schedule(CFRunLoop.Current, CFRunLoop.ModeDefault);
            }

            return adHocWiFiNetworkReachability.TryGetFlags(out flags) && IsReachableWithoutRequiringConnection(flags);
        }

        private void OnChange(NetworkReachabilityFlags flags)
        {
            ReachabilityChanged?.Invoke(null, EventArgs.Empty);
        }

        /// <summary>
        /// Builds a local location manager that logs authorization changes and asks for when-in-use
        /// permission on iOS 8 or later; only this method holds a reference to the manager.
        /// </summary>
        void GetLocationConsent()
        {
            var locationManager = new CLLocationManager();
            locationManager.AuthorizationChanged += (object sender, CLAuthorizationChangedEventArgs args) =>
            {
                Console.WriteLine("Authorization changed to: {0}", args.Status);
            };

            if (UIDevice.CurrentDevice.CheckSystemVersion(8, 0))
            {
                locationManager.RequestWhenInUseAuthorization();
            }
        }

        public string GetCurrentSSID()
        {
            // Walks each supported interface and returns the first non-empty SSID; with no
            // interfaces or no SSID it returns null.
            string[] interfaces;
            CaptiveNetwork.TryGetSupportedInterfaces(out interfaces);
            if (interfaces != null && interfaces.Length > 0)
            {
                List<string> interfaceList = new List<string>(interfaces);

                foreach (string interfaceName in interfaceList)
                {
                    NSDictionary dict;
                    CaptiveNetwork.TryCopyCurrentNetworkInfo(interfaceName, out dict);
                    if (dict != null)
                    {
                        var currentSSID = dict[CaptiveNetwork.NetworkInfoKeySSID]?.ToString();

                        if (!string.IsNullOrEmpty(currentSSID))
                        {
                            return currentSSID;
                        }
                    }
                }
            }
            return null;
        }

        public string GetIPAddress(bool useIPv4)
        {
            // Every wireless or ethernet interface is scanned, and each IPv4 unicast address found
            // overwrites the previous one, so the last one is returned. If none is found, the
            // first address DNS gives for the host name is used; any failure leaves the empty
            // string.
            string address = string.Empty;
            try
            {
                foreach (var netInterface in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (netInterface.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.Wireless80211 ||
                    netInterface.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.Ethernet)
                    {
                        foreach (var addrInfo in netInterface.GetIPProperties().UnicastAddresses)
                        {
                            if (addrInfo.Address.AddressFamily == Net.AddressFamily.InterNetwork)
                            {
                                address = addrInfo.Address.ToString();
                            }
                        }
                    }
                }

                if (String.IsNullOrEmpty(address))
                {
                    try
                    {
                        address = System.Net.Dns.GetHostAddresses(System.Net.Dns.GetHostName())[0].ToString();
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
            }

            return address;
        }

        public async Task RegisterDevice(string deviceId, string pushToken)
        {
            // The installation record carries the Apple platform tag, the OS version string and
            // the device layout type alongside the caller's id and token.
            var installation = new DeviceInstallation
            {
                DeviceId = deviceId,
                PushToken = pushToken,
                Platform = Platform.APPLE,
                OSVersion = NSProcessInfo.ProcessInfo.OperatingSystemVersionString,
                Type = Layout.DeviceType
            };

            await _marsService.RegisterDeviceAsync(installation);
        }

        public async Task RegisterDevice()
        {
            // Without a Firebase token nothing is registered. The device id is the vendor
            // identifier in lower case, the same form UnregisterDevice uses.
            string pushToken = Messaging.SharedInstance.FcmToken;
            if (string.IsNullOrEmpty(pushToken))
            {
                return;
            }

            string deviceId = UIDevice.CurrentDevice.IdentifierForVendor.AsString().ToLowerInvariant();

            await RegisterDevice(deviceId, pushToken);
        }

        public async Task UnregisterDevice()
        {
            // Builds the same installation shape as registration, using the current token as it
            // stands.
            string deviceId = UIDevice.CurrentDevice.IdentifierForVendor.AsString().ToLowerInvariant();
            string pushToken = Messaging.SharedInstance.FcmToken;

            var installation = new DeviceInstallation
            {
                DeviceId = deviceId,
                PushToken = pushToken,
                Platform = Platform.APPLE,
                OSVersion = NSProcessInfo.ProcessInfo.OperatingSystemVersionString,
                Type = Layout.DeviceType
            };

            await _marsService.UnRegisterDeviceAsync(installation);
        }

        public async Task<bool> ArePushNotificationsEnabled()
        {
            var settings = await UNUserNotificationCenter.Current.GetNotificationSettingsAsync();

            // Denied gives false, NotDetermined and Authorized give true, and any other status,
            // such as provisional, gives false.
            if (settings.AuthorizationStatus == UNAuthorizationStatus.Denied)
                return false;

            return settings.AuthorizationStatus == UNAuthorizationStatus.NotDetermined || settings.AuthorizationStatus == UNAuthorizationStatus.Authorized;
        }

        public async Task AskForPushNotificationsPermission(Action actionAfterRegistering = null)
        {
            var settings = await UNUserNotificationCenter.Current.GetNotificationSettingsAsync();

            // Only users whose status is NotDetermined or Authorized are asked. The callback may
            // run off the main thread, so backend registration and then remote-notification
            // registration are moved to the main thread, and they run only when approved with no
            // error.
            if (settings.AuthorizationStatus == UNAuthorizationStatus.NotDetermined || settings.AuthorizationStatus == UNAuthorizationStatus.Authorized)
            {
                var authOptions = UNAuthorizationOptions.Alert | UNAuthorizationOptions.Badge | UNAuthorizationOptions.Sound;
                UNUserNotificationCenter.Current.RequestAuthorization(authOptions, (approved, err) =>
                {
                    if (approved)
                        MainThread.InvokeOnMainThreadAsync(async () =>
                        {
                            if (err == null)
                            {
                                await RegisterDevice();
                                UIApplication.SharedApplication.RegisterForRemoteNotifications();
                            }
                        });
                });
            }

            // Runs right after the request is issued, without waiting for the user's answer, and
            // reads the settings again on its own.
            SetupNotificationsDelegate();
        }

        private async void SetupNotificationsDelegate()
        {
            var settings = await UNUserNotificationCenter.Current.GetNotificationSettingsAsync();

            // A new delegate is installed on every call unless notifications are denied.
            if (settings.AuthorizationStatus != UNAuthorizationStatus.Denied)
            {
                UNUserNotificationCenter.Current.Delegate = new UserNotificationCenterDelegate();
            }
        }

        public async void CreateNotification(string notificationTitle, string notificationBody, IDictionary<string, string> customNotificationData, double interval = 1, bool repeat = false)
        {
            try
            {
                // NotificationsAllowed may itself prompt the user, and nothing is scheduled if the
                // answer is no.
                var notificationsAllowed = await NotificationsAllowed();
                if (notificationsAllowed)
                {
                    UNMutableNotificationContent notification = new UNMutableNotificationContent()
                    {
                        Title = notificationTitle,
                        Body = notificationBody
                    };

                    // Only the "url" entry of the custom data is carried into UserInfo; other keys
                    // are dropped. A null dictionary throws here and ends in TrackException.
                    if (customNotificationData.ContainsKey("url"))
                    {
                        var url = customNotificationData["url"];
                        notification.UserInfo = NSDictionary.FromObjectAndKey(
                                      new NSString(url),
                                      new NSString("url")
                                  );
                    }

                    // With the defaults, the notification fires once, one second from now.
                    var trigger = UNTimeIntervalNotificationTrigger.CreateTrigger(interval, repeat);
                    // The identifier is the title's hash unless the data supplies "Id", and a
                    // request with an identifier already pending replaces the earlier one. String
                    // hash codes in .NET differ between process runs, so title-based ids match
                    // only within one launch.
                    var identifier = notificationTitle.GetHashCode().ToString();
                    if (customNotificationData.ContainsKey("Id"))
                    {
                        identifier = customNotificationData["Id"];
                    }
                    var request = UNNotificationRequest.FromIdentifier(identifier, notification, trigger);
                    // Scheduling errors are tracked from this callback, but the dispatch event
                    // below is tracked straight away, before the result is known.
                    UNUserNotificationCenter.Current.AddNotificationRequest(request, (err) =>
                    {
                        if (err != null)
                        {
                            _trackingService.TrackEvent("add_notification", err?.Description, TrackingStatics.Category_Errors);
                        }
                    });

                    _trackingService.TrackEvent(TrackingStatics.Event_Push_Notification_Dispatched, notificationBody, TrackingStatics.Category_PushNotifications);
                }
            }
            catch (Exception ex)
            {
                // Any exception, including those from the async settings calls, is tracked rather
                // than thrown, because callers of an async void method could not catch it.
                _trackingService.TrackException(ex);
            }
        }

        private async Task<bool> NotificationsAllowed()
        {
            // We are checking whether the user has enabled notifications in the NotificationCenter
            var ccc = await UNUserNotificationCenter.Current.GetNotificationSettingsAsync();
            bool enabled = false;

            // Only Authorized counts at first. Any other status, Denied or provisional included,
            // leads to an authorization request whose outcome is tracked and decides the result.
            if (ccc.AuthorizationStatus == UNAuthorizationStatus.Authorized)
            {
                enabled = true;
            }

            // We will invoke this if the user has not granted us permission to notificaions and we need to ask for permission
            if (!enabled || ccc.AuthorizationStatus == UNAuthorizationStatus.NotDetermined)
            {
                var authOptions = UNAuthorizationOptions.Alert | UNAuthorizationOptions.Badge | UNAuthorizationOptions.Sound;

                _trackingService.TrackEvent(TrackingStatics.Event_Push_Permission_Requested, TrackingStatics.Parameter_Push_RequestPermission, TrackingStatics.Category_PushNotifications);

                // The error half of the result is discarded; only the granted flag is used.
                var (isGranted, _) = await UNUserNotificationCenter.Current.RequestAuthorizationAsync(authOptions);

                if (isGranted)
                {
                    _trackingService.TrackEvent(TrackingStatics.Event_Push_Permission_Approved, TrackingStatics.Parameter_Push_PermissionGranted, TrackingStatics.Category_PushNotifications);

                    enabled = true;
                }
                else
                {
                    _trackingService.TrackEvent(TrackingStatics.Event_Push_Permission_Denied, TrackingStatics.Parameter_Push_PermissionDenied, TrackingStatics.Category_PushNotifications);
                }
            }

            return enabled;
        }

        public void RequestStoragePermission(Action permissionGranted, Action permissionDenied)
        {
        }
    }
}
