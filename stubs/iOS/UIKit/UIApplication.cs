// Stands in for Xamarin.iOS UIKit.UIApplication, UIApplicationDelegate, UIWindow, UIKeyboard and UIGraphics (Main and
// the main thread are in UIApplicationMain.cs). One shared application keeps the windows,
// the status bar state and the URLs it was asked to open, printed as it opens them (there is no other app to open them). UIGraphics keeps a
// stack of image contexts whose image is a blank one of the context's size.
using System;
using System.Collections.Generic;
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace UIKit
{
    public delegate void UIOperationHandler(bool success);

    public delegate void UIApplicationRestorationHandler(NSObject[] uiviewRestorationObjects);

    public partial class UIApplicationShortcutItem : NSObject
    {
        public UIApplicationShortcutItem(string type, string localizedTitle)
        {
            Type = type;
            LocalizedTitle = localizedTitle;
        }

        public string Type { get; }
        public string LocalizedTitle { get; }
        public NSDictionary UserInfo { get; set; }
    }

    public partial class UIApplicationDelegate : UIResponder
    {
        public UIApplicationDelegate() { }
        protected UIApplicationDelegate(NSObjectFlag t) : base(t) { }
        protected internal UIApplicationDelegate(NativeHandle handle) : base(handle) { }

        public virtual UIWindow Window { get; set; }

        public UIWindow GetWindow() => Window;

        public virtual bool FinishedLaunching(UIApplication application, NSDictionary launchOptions) => true;
        public virtual void OnActivated(UIApplication application) { }
        public virtual void OnResignActivation(UIApplication application) { }
        public virtual void DidEnterBackground(UIApplication application) { }
        public virtual void WillEnterForeground(UIApplication application) { }
        public virtual void WillTerminate(UIApplication application) { }
        public virtual bool OpenUrl(UIApplication application, NSUrl url, string sourceApplication, NSObject annotation) => false;
        public virtual bool OpenUrl(UIApplication app, NSUrl url, NSDictionary options) => false;
        public virtual bool ContinueUserActivity(UIApplication application, NSUserActivity userActivity, UIApplicationRestorationHandler completionHandler) => false;
        public virtual void RegisteredForRemoteNotifications(UIApplication application, NSData deviceToken) { }
        public virtual void FailedToRegisterForRemoteNotifications(UIApplication application, NSError error) { }
        public virtual void PerformActionForShortcutItem(UIApplication application, UIApplicationShortcutItem shortcutItem, UIOperationHandler completionHandler) { }
    }

    public partial class UIApplication : UIResponder
    {
        static UIApplication _shared;

        public static readonly NSString DidBecomeActiveNotification = new NSString("UIApplicationDidBecomeActiveNotification");
        public static readonly NSString WillResignActiveNotification = new NSString("UIApplicationWillResignActiveNotification");
        public static readonly NSString DidEnterBackgroundNotification = new NSString("UIApplicationDidEnterBackgroundNotification");
        public static readonly NSString WillEnterForegroundNotification = new NSString("UIApplicationWillEnterForegroundNotification");
        public static readonly NSString LaunchOptionsRemoteNotificationKey = new NSString("UIApplicationLaunchOptionsRemoteNotificationKey");
        public static readonly NSString LaunchOptionsUrlKey = new NSString("UIApplicationLaunchOptionsURLKey");
        public static readonly string OpenSettingsUrlString = "app-settings:";

        readonly List<UIWindow> _windows = new List<UIWindow>();
        readonly List<NSUrl> _openedUrls = new List<NSUrl>();

        internal static UIResponder FirstResponder { get; set; }

        public static UIApplication SharedApplication => _shared ??= new UIApplication();

        public virtual UIApplicationDelegate Delegate { get; set; }
        public virtual UIWindow KeyWindow { get; internal set; }
        public virtual UIWindow[] Windows => _windows.ToArray();
        public virtual UIApplicationState ApplicationState { get; private set; } = UIApplicationState.Inactive;
        public virtual nint ApplicationIconBadgeNumber { get; set; }
        public virtual bool StatusBarHidden { get; private set; }
        public virtual UIStatusBarStyle StatusBarStyle { get; private set; }
        /// <summary>
        /// The status bar height is fixed at 47 points in this stub, whereas on iOS it depends on
        /// the device.
        /// </summary>
        public virtual CGRect StatusBarFrame => StatusBarHidden ? CGRect.Empty : new CGRect(0, 0, UIScreen.MainScreen.Bounds.Width, 47);
        public virtual UIUserInterfaceLayoutDirection UserInterfaceLayoutDirection => System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft
            ? UIUserInterfaceLayoutDirection.RightToLeft : UIUserInterfaceLayoutDirection.LeftToRight;
        public virtual bool IsRegisteredForRemoteNotifications { get; private set; }

        // The URLs the app asked the system to open, in order.
        public IReadOnlyList<NSUrl> OpenedUrls => _openedUrls;

        internal void AddWindow(UIWindow window)
        {
            if (!_windows.Contains(window))
                _windows.Add(window);
        }

        public virtual void SetStatusBarStyle(UIStatusBarStyle statusBarStyle, bool animated) => StatusBarStyle = statusBarStyle;

        public virtual void SetStatusBarHidden(bool hidden, bool animated) => StatusBarHidden = hidden;

        public virtual void SetStatusBarHidden(bool hidden, UIStatusBarAnimation animation) => StatusBarHidden = hidden;

        /// <summary>
        /// Any URL with a scheme counts as openable here, whereas iOS answers false for a scheme
        /// that no installed app handles.
        /// </summary>
        public virtual bool CanOpenUrl(NSUrl url) => url?.Scheme != null;

        public virtual bool OpenUrl(NSUrl url)
        {
            if (!CanOpenUrl(url))
                return false;
            _openedUrls.Add(url);
            // Another app (the browser, the phone, maps) takes the link; the host shows which.
            Console.WriteLine($"[open url] {url.AbsoluteString}");
            return true;
        }

        /// <summary>
        /// The completion runs at once, before this method returns, whereas UIKit calls it later on
        /// the main queue.
        /// </summary>
        public virtual void OpenUrl(NSUrl url, NSDictionary options, Action<bool> completion) => completion?.Invoke(OpenUrl(url));

        /// <summary>
        /// Only the flag is set, and neither RegisteredForRemoteNotifications nor
        /// FailedToRegisterForRemoteNotifications is ever called on the delegate, whereas iOS calls
        /// one of them.
        /// </summary>
        public virtual void RegisterForRemoteNotifications() => IsRegisteredForRemoteNotifications = true;

        /// <summary>
        /// Touches are not blocked in this stub, whereas UIKit ignores them until the matching
        /// EndIgnoringInteractionEvents.
        /// </summary>
        public virtual void BeginIgnoringInteractionEvents() { }

        public virtual void EndIgnoringInteractionEvents() { }
    }

    public partial class UIWindow : UIView
    {
        UIViewController _root;

        public UIWindow() : this(UIScreen.MainScreen.Bounds) { }

        public UIWindow(CGRect frame) : base(frame)
        {
            UIApplication.SharedApplication.AddWindow(this);
        }

        public virtual bool IsKeyWindow => UIApplication.SharedApplication.KeyWindow == this;

        public virtual UIViewController RootViewController
        {
            get => _root;
            set
            {
                if (_root == value)
                    return;
                var old = _root;
                if (old != null)
                {
                    old.Disappear();
                    old.RootOfWindow = null;
                    old.ViewIfLoaded?.RemoveFromSuperview();
                }
                _root = value;
                if (value == null)
                    return;
                value.RootOfWindow = this;
                if (IsKeyWindow && !Hidden)
                    Show(value);
            }
        }

        void Show(UIViewController controller)
        {
            AddSubview(controller.View);
            controller.Appear();
        }

        public virtual void MakeKeyWindow() => UIApplication.SharedApplication.KeyWindow = this;

        public virtual void MakeKeyAndVisible()
        {
            MakeKeyWindow();
            Hidden = false;
            if (_root != null)
                Show(_root);
        }
    }

    public static partial class UIKeyboard
    {
        public static readonly NSString WillShowNotification = new NSString("UIKeyboardWillShowNotification");
        public static readonly NSString DidShowNotification = new NSString("UIKeyboardDidShowNotification");
        public static readonly NSString WillHideNotification = new NSString("UIKeyboardWillHideNotification");
        public static readonly NSString DidHideNotification = new NSString("UIKeyboardDidHideNotification");
        public static readonly NSString WillChangeFrameNotification = new NSString("UIKeyboardWillChangeFrameNotification");
        public static readonly NSString FrameBeginUserInfoKey = new NSString("UIKeyboardFrameBeginUserInfoKey");
        public static readonly NSString FrameEndUserInfoKey = new NSString("UIKeyboardFrameEndUserInfoKey");
        public static readonly NSString AnimationDurationUserInfoKey = new NSString("UIKeyboardAnimationDurationUserInfoKey");
        public static readonly NSString AnimationCurveUserInfoKey = new NSString("UIKeyboardAnimationCurveUserInfoKey");

        static CGRect Frame(NSNotification n, NSString key)
            => n?.UserInfo?[key] is NSValue value ? value.CGRectValue : CGRect.Empty;

        public static CGRect FrameBeginFromNotification(NSNotification n) => Frame(n, FrameBeginUserInfoKey);
        public static CGRect FrameEndFromNotification(NSNotification n) => Frame(n, FrameEndUserInfoKey);
        public static double AnimationDurationFromNotification(NSNotification n) => (n?.UserInfo?[AnimationDurationUserInfoKey] as NSNumber)?.DoubleValue ?? 0.25;
        public static UIViewAnimationCurve AnimationCurveFromNotification(NSNotification n)
            => (UIViewAnimationCurve)((n?.UserInfo?[AnimationCurveUserInfoKey] as NSNumber)?.Int64Value ?? 0);
    }

    public static partial class UIGraphics
    {
        static readonly Stack<CGContext> Contexts = new Stack<CGContext>();

        internal static UIColor FillColor { get; set; }

        public static void BeginImageContext(CGSize size) => Contexts.Push(new CGContext(size));

        /// <summary>
        /// The opaque flag and the scale are ignored, so the image from
        /// GetImageFromCurrentImageContext has the size in points as its pixel size, whereas UIKit
        /// multiplies that size by the scale.
        /// </summary>
        public static void BeginImageContextWithOptions(CGSize size, bool opaque, nfloat scale) => Contexts.Push(new CGContext(size));

        public static CGContext GetCurrentContext() => Contexts.Count == 0 ? null : Contexts.Peek();

        public static UIImage GetImageFromCurrentImageContext()
            => Contexts.Count == 0 ? null : new UIImage(new CGImage((nint)Contexts.Peek().Size.Width, (nint)Contexts.Peek().Size.Height));

        public static void EndImageContext()
        {
            if (Contexts.Count > 0)
                Contexts.Pop();
        }

        /// <summary>
        /// Nothing is written into data, and BeginPDFPage does nothing here, whereas UIKit writes
        /// the PDF into data.
        /// </summary>
        public static void BeginPDFContext(NSMutableData data, CGRect bounds, NSDictionary documentInfo) => Contexts.Push(new CGContext(bounds.Size));

        public static void BeginPDFPage()
        {
        }

        public static void EndPDFContent() => EndImageContext();
    }
}

namespace Foundation
{
    public partial class NSValue : NSObject
    {
        public CGRect CGRectValue { get; private set; }
        public CGPoint CGPointValue { get; private set; }
        public CGSize CGSizeValue { get; private set; }

        public static NSValue FromCGRect(CGRect rect) => new NSValue { CGRectValue = rect };
        public static NSValue FromCGPoint(CGPoint point) => new NSValue { CGPointValue = point };
        public static NSValue FromCGSize(CGSize size) => new NSValue { CGSizeValue = size };
    }
}
