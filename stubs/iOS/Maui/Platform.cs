// Stands in for the iOS-only parts of MAUI Essentials and MAUI Graphics that the app calls: Platform.Init with the
// way to find the current view controller, Platform.GetCurrentUIViewController (the top-most controller of the key
// window), Platform.PerformActionForShortcutItem (home-screen quick actions, kept for the app to read), and the
// conversion of a MAUI Graphics colour into a UIColor, the iOS way of Permissions' location requests (the host sets it
// as Permissions.RequestHandler); and the iOS-only MSAL AuthenticationContinuationHelper.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CoreLocation;
using UIKit;

namespace Microsoft.Maui.ApplicationModel
{
    public static class Platform
    {
        static Func<UIViewController> _getCurrentUIViewController;
        static readonly List<UIApplicationShortcutItem> ShortcutItems = new List<UIApplicationShortcutItem>();

        public static IReadOnlyList<UIApplicationShortcutItem> PerformedShortcutItems => ShortcutItems;

        public static void Init(Func<UIViewController> getCurrentUIViewController)
            => _getCurrentUIViewController = getCurrentUIViewController;

        // The key window's root, then what each controller presents, the top of a navigation controller and the
        // selected tab, down to the last one.
        public static UIViewController GetCurrentUIViewController()
        {
            var controller = UIApplication.SharedApplication.KeyWindow?.RootViewController;
            while (controller != null)
            {
                var next = controller.PresentedViewController
                    ?? (controller as UINavigationController)?.VisibleViewController
                    ?? (controller as UITabBarController)?.SelectedViewController;
                if (next == null || next == controller)
                    break;
                controller = next;
            }
            return controller;
        }

        internal static UIViewController CurrentUIViewController => (_getCurrentUIViewController ?? GetCurrentUIViewController)();

        public static void PerformActionForShortcutItem(UIApplication application, UIApplicationShortcutItem shortcutItem, UIOperationHandler completionHandler)
        {
            ShortcutItems.Add(shortcutItem);
            completionHandler?.Invoke(true);
        }

        // How MAUI asks for a location permission on iOS: through CoreLocation's authorisation (and its system
        // prompt); always is granted only with always, when in use with either.
        internal static Task<PermissionStatus> RequestPermission(Type permission)
        {
            var always = permission == typeof(Permissions.LocationAlways);
            var answer = new TaskCompletionSource<PermissionStatus>();
            CLLocationManager.Authorize(always ? CLAuthorizationStatus.AuthorizedAlways : CLAuthorizationStatus.AuthorizedWhenInUse, status => answer.SetResult(status switch
            {
                CLAuthorizationStatus.AuthorizedAlways => PermissionStatus.Granted,
                CLAuthorizationStatus.AuthorizedWhenInUse => always ? PermissionStatus.Denied : PermissionStatus.Granted,
                CLAuthorizationStatus.NotDetermined => PermissionStatus.Unknown,
                _ => PermissionStatus.Denied,
            }));
            return answer.Task;
        }
    }
}

namespace Microsoft.Maui.Graphics.Platform
{
    public static class UIColorExtensions
    {
        public static UIColor AsUIColor(this Microsoft.Maui.Graphics.Color color)
            => color == null ? null : new UIColor(color.Red, color.Green, color.Blue, color.Alpha);
    }
}

namespace Microsoft.Identity.Client
{
    // Stands in for the iOS-only MSAL helper that hands the URL of a finished browser sign-in back to MSAL. No
    // interactive sign-in runs on this host, so no sign-in is waiting: the URL is not one MSAL handles.
    public static class AuthenticationContinuationHelper
    {
        public static bool IsBrokerResponse(string sourceApplication) => false;

        public static bool SetAuthenticationContinuationEventArgs(Foundation.NSUrl url) => false;

        public static bool SetBrokerContinuationEventArgs(Foundation.NSUrl url) => false;
    }
}
