using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace LantaVo.Portable.Utilities
{
    public interface IPlatformService
    {
        /// <summary>
        /// The URL scheme this platform uses to open the app from a deep link.
        /// </summary>
        string PlatformDeeplinkStartupSchema { get; }
        void OpenLocationDirections (string address);
        /// <summary>
        /// A platform implements one of the two forms; each falls back on the other.
        /// </summary>
        void OpenWebsite (string targetUri) => OpenWebsite(targetUri, false);

        /// <summary>
        /// An internal website opens inside the app where the platform can; otherwise in the browser.
        /// </summary>
        void OpenWebsite(string targetUri, bool isInternal) => OpenWebsite(targetUri);
        void OpenDeviceLocationSettings ();
        void OpenAppSettings ();
        void CallPhoneNumber (string number);
        void ShareTextContent (string message, string title);
        void OpenStoreRatingRequest ();
        void OpenStoreUpdateRequest ();
        string GetAppVersionInfoFileName ();

        /// <summary>
        /// The name of the platform's remote settings file, e.g. "AppSettingsiOS".
        /// </summary>
        string GetAppSettingsFileName() => GetAppVersionInfoFileName().Replace("AppVersion", "AppSettings");
        string GetAppCurrentVersion ();
        /// <summary>
        /// The body defaults to an empty string, so a mail can be started with just receiver and
        /// subject.
        /// </summary>
        void SendMail (string receiver, string subject, string body = "");
        /// <summary>
        /// Exactly one of the two callbacks is meant to run, depending on what the user grants.
        /// </summary>
        void RequestCameraPermission (Action permissionGranted, Action permissionDenied);
        void RequestLocationPermission (Action permissionGranted, Action permissionDenied);
        void CreateNotification (string notificationTitle, string notificationBody, IDictionary<string, string> customNotificationData);
        /// <summary>
        /// Whether the user still allows push notifications. A platform that asks no push permission has none.
        /// </summary>
        Task<bool> ArePushNotificationsEnabled() => Task.FromResult(false);
        /// <summary>
        /// Asks for the push permission and registers the device once it is granted.
        /// </summary>
        Task AskForPushNotificationsPermission(Action actionAfterRegistering = null) => Task.CompletedTask;
    }
}
