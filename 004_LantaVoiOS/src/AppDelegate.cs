/*
 * Starts the iOS app and sends incoming links into the deeplink flow. FinishedLaunching wraps the
 * main bundle for localization, hooks process-wide exception logging and starts Firebase and
 * Crashlytics. StartApp then builds the window, runs the bootstrapper, sets the thread culture and
 * reads any launch notification, after which a splash screen is pushed onto the root navigation
 * controller. RestartApp runs the same StartApp path after swapping the localized bundle. Custom
 * scheme URLs, Firebase dynamic links and universal links all end in the deeplink service,
 * followed by a navigation request to the home screen if one exists.
 */
using CommonServiceLocator;
using Firebase.Analytics;
using Firebase.CloudMessaging;
using Firebase.Core;
using Firebase.Crashlytics;
using Firebase.DynamicLinks;
using Microsoft.Identity.Client;
using Microsoft.Maui.ApplicationModel;
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Notifications;
using LantaVo.iOS.Views.Home;
using LantaVo.iOS.Views.Onboarding;
using LantaVo.Portable.Common.Deeplink;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Statics;
using UIKit;
using UserNotifications;

namespace LantaVo.iOS
{
	[Foundation.Register(nameof(AppDelegate))]
	public class AppDelegate : UIApplicationDelegate
	{
		/// <summary>
		/// ChooseAppLanguage checks for this user-defaults key to choose between the resource
		/// service's language and the device locale.
		/// </summary>
		public const string KEY_APPLE_LANGUAGES = "AppleLanguages";

		private UIWindow window;

		public static AppDelegate Current { get; private set; }

		/// <summary>
		/// Created once on the first launch and kept across RestartApp, which only changes the
		/// bundle it loads from.
		/// </summary>
		public static LocalizedBundle MyMainBundle { get; private set; }

		/// <summary>
		/// Lowercased with the invariant culture, so the result does not change with the thread
		/// culture that ChooseAppLanguage sets.
		/// </summary>
		public static string DeviceId => UIDevice.CurrentDevice.IdentifierForVendor.AsString().ToLowerInvariant();

		public override UIWindow Window { get; set; }

		public override bool FinishedLaunching (UIApplication application, Foundation.NSDictionary launchOptions)
		{
			Current = this;

			// Change NSBundle class to manually load bundles
			if (MyMainBundle is null)
				MyMainBundle = new LocalizedBundle (Foundation.NSBundle.MainBundle);

			// Registered before Firebase and the bootstrapper run, so failures during the rest of
			// startup reach LogUnhandledException.
			AppDomain.CurrentDomain.UnhandledException += CurrentDomainOnUnhandledException;
			System.Threading.Tasks.TaskScheduler.UnobservedTaskException += TaskSchedulerOnUnobservedTaskException;

			InitializeTracking ();
			// StartApp creates Window; the cast below assumes the bootstrapper gave it a
			// UINavigationController as root and throws InvalidCastException otherwise.
			StartApp (launchOptions);

			SplashViewController splashController = new SplashViewController ();

			// The lambda reads the root controller each time it is called, so a root set later is
			// still picked up.
			Microsoft.Maui.ApplicationModel.Platform.Init (() => Window?.RootViewController);

			((UINavigationController)Window.RootViewController).PushViewController (splashController, false);
			Window.MakeKeyAndVisible ();

			return true;
		}

		public override void FailedToRegisterForRemoteNotifications (UIApplication application, Foundation.NSError error)
		{
			var trackingService = ServiceLocator.Current.GetInstance<ITrackingService> ();
			trackingService?.TrackEvent (TrackingStatics.Event_Push_Permission_Failed, TrackingStatics.Parameter_Push_ErrorOccured, TrackingStatics.Category_PushNotifications);
		}

		public override void PerformActionForShortcutItem (UIApplication application, UIApplicationShortcutItem shortcutItem, UIOperationHandler completionHandler)
		{
			Microsoft.Maui.ApplicationModel.Platform.PerformActionForShortcutItem (application, shortcutItem, completionHandler);
		}

		public override void OnResignActivation (UIApplication application)
		{

		}

		public override void DidEnterBackground (UIApplication application)
		{

		}

		public override void WillEnterForeground (UIApplication application)
		{

		}

		/// <summary>
		/// The badge is cleared on every activation, not only the first.
		/// </summary>
		public override void OnActivated (UIApplication application)
		{
			UIApplication.SharedApplication.ApplicationIconBadgeNumber = 0;
		}

		public override void WillTerminate (UIApplication application)
		{

		}

		/// <summary>
		/// The MSAL continuation runs first so an authentication redirect is delivered. Firebase
		/// then tries to parse the URL as a dynamic link, and a null result sends it to the custom
		/// scheme path. Any non-null URL returns true, whichever path handles it.
		/// </summary>
		public override bool OpenUrl (UIApplication application, Foundation.NSUrl url, string sourceApplication, Foundation.NSObject annotation)
		{
			if (url is null)
				return false;

			AuthenticationContinuationHelper.SetAuthenticationContinuationEventArgs (url);

			var dynamicLink = Firebase.DynamicLinks.DynamicLinks.SharedInstance?.FromCustomSchemeUrl (url);

			if (dynamicLink is null)
				HandleCustomSchemeURL (url);
			else
				HandleDynamicLink (dynamicLink);

			return true;
		}

		/// <summary>
		/// Same steps as the older overload; the options dictionary is not read.
		/// </summary>
		public override bool OpenUrl (UIApplication app, Foundation.NSUrl url, Foundation.NSDictionary options)
		{
			if (url is null)
				return false;

			AuthenticationContinuationHelper.SetAuthenticationContinuationEventArgs (url);

			var dynamicLink = Firebase.DynamicLinks.DynamicLinks.SharedInstance?.FromCustomSchemeUrl (url);

			if (dynamicLink is null)
				HandleCustomSchemeURL (url);
			else
				HandleDynamicLink (dynamicLink);

			return true;
		}

		/// <summary>
		/// Only activities carrying a web page URL are handled here. True is returned at once while
		/// Firebase resolves the link on a background task. If resolution throws, the exception is
		/// dropped and no navigation happens.
		/// </summary>
		public override bool ContinueUserActivity (UIApplication application, Foundation.NSUserActivity userActivity, UIApplicationRestorationHandler completionHandler)
		{
			if (userActivity?.WebPageUrl is null)
				return base.ContinueUserActivity (application, userActivity, completionHandler);

			Task.Factory.StartNew (async () =>
			{
				DynamicLink receivedDynamicLink = null;
				try
				{
					receivedDynamicLink = await Firebase.DynamicLinks.DynamicLinks.SharedInstance.HandleUniversalLinkAsync (userActivity.WebPageUrl);

					var localRdynamicLink = receivedDynamicLink;
					// The result is marshalled back to the main thread because HandleDynamicLink
					// reaches UI controllers.
					InvokeOnMainThread (() =>
					{
						HandleDynamicLink (localRdynamicLink);
					});
				}
				catch (Exception)
				{

				}
			});

			return true;
		}

		/// <summary>
		/// A link with no Url is ignored. Otherwise, after 200 ms, the URL string is stored with
		/// the dynamic-link trigger. Navigation is requested only when HomeViewController.Current
		/// is set.
		/// </summary>
		async void HandleDynamicLink (DynamicLink link)
		{
			if (link is null || link.Url is null)
				return;

			await Task.Delay (200);

			var deeplinkService = ServiceLocator.Current.GetInstance<IDeeplinkService> ();
			if (deeplinkService is not null)
			{
				deeplinkService.SetCurrentDeeplink (link.Url.AbsoluteString, DeeplinkTrigger.DYNAMIC_LINK_CLICK);

				HomeViewController.Current?.OnDeeplinkNavigation ();
			}
		}

		/// <summary>
		/// Unlike HandleDynamicLink, the service is resolved before the delay. The URL is never
		/// null here because both OpenUrl overloads reject null first.
		/// </summary>
		async void HandleCustomSchemeURL (Foundation.NSUrl url)
		{
			var deeplinkService = ServiceLocator.Current.GetInstance<IDeeplinkService> ();

			await Task.Delay (200);

			if (deeplinkService is not null)
			{
				deeplinkService.SetCurrentDeeplink (url.AbsoluteString, DeeplinkTrigger.CUSTOM_SCHEME_URL_CLICK);

				HomeViewController.Current?.OnDeeplinkNavigation ();
			}
		}

		/// <summary>
		/// Firebase Messaging needs the APNs token to map this device to its messaging token.
		/// </summary>
		public override async void RegisteredForRemoteNotifications (UIApplication application, Foundation.NSData deviceToken)
		{
			// Pass device token to messaging
			Messaging.SharedInstance.ApnsToken = deviceToken;
		}

		public void RestartApp ()
		{
			// Loads the .lproj bundle for the first preferred language; if that language has no
			// bundle the path lookup returns null and lookups go back to the main bundle.
			string bundlePath = Foundation.NSBundle.MainBundle.PathForResource (Foundation.NSLocale.PreferredLanguages.FirstOrDefault (), "lproj");
			// Null is passed when the first preferred language has no .lproj folder, for example a
			// language the app ships no strings for.
			MyMainBundle.LoadNewBundle (bundlePath is null ? null : Foundation.NSBundle.FromPath (bundlePath));

			// Called without launch options, so a notification from the original launch is not
			// parsed again.
			StartApp ();
			((UINavigationController)Window.RootViewController).PushViewController (new SplashViewController (), false);
			Window.MakeKeyAndVisible ();
		}

		void StartApp (Foundation.NSDictionary launchOptions = null)
		{
			SetGlobalUI ();

			// Keeps the existing window on restart; only the first launch creates one.
			Window ??= new UIWindow (UIScreen.MainScreen.Bounds);

			Window.BackgroundColor = Colors.RainbowBlue;

			var bootstrapper = Bootstrapper.Create ();
			bootstrapper.Init (Window);

			ChooseAppLanguage ();

			ProcessLaunchOptions (launchOptions);
			SetupNotificationsDelegate ();
		}

		void ChooseAppLanguage ()
		{
			var resourceService = ServiceLocator.Current.GetInstance<IResourceService> ();

			var userDefaults = Foundation.NSUserDefaults.StandardUserDefaults;

			// With the key present, the resource service's code wins; without it, the device
			// locale's code (for example "en") is used. The code is then mapped by
			// GetNETLanguageCode to a culture name.
			string currentLanguageCode = userDefaults.ValueForKey (new Foundation.NSString (KEY_APPLE_LANGUAGES)) is not null
			? resourceService.CurrentLanguageCode
			: Foundation.NSLocale.CurrentLocale.LanguageCode;

			var culture = new CultureInfo (resourceService.GetNETLanguageCode (currentLanguageCode));
			// Only the current thread's cultures change; on the launch path this is the main
			// thread.
			Thread.CurrentThread.CurrentCulture = culture;
			Thread.CurrentThread.CurrentUICulture = culture;
		}

		async void SetupNotificationsDelegate ()
		{
			var settings = await UNUserNotificationCenter.Current.GetNotificationSettingsAsync ();

			// Any status other than Denied, including NotDetermined, installs the delegate.
			if (settings.AuthorizationStatus != UNAuthorizationStatus.Denied)
				UNUserNotificationCenter.Current.Delegate = new UserNotificationCenterDelegate ();
		}

		void ProcessLaunchOptions (Foundation.NSDictionary launchOptions)
		{
			if (launchOptions is null)
				return;

			// A cold start from a push carries its payload here, and DeeplinkParse reads the
			// deeplink from it.
			if (launchOptions.ContainsKey (UIApplication.LaunchOptionsRemoteNotificationKey))
			{
				if (launchOptions.ObjectForKey (UIApplication.LaunchOptionsRemoteNotificationKey) is Foundation.NSDictionary notification)
					UserNotificationCenterDelegate.DeeplinkParse (notification);
			}
		}

		void InitializeTracking ()
		{
			// Firebase must be configured before Crashlytics is used on the next line.
			App.Configure ();

			Crashlytics.SharedInstance.Init ();
			// Stored reports are sent only when the previous run ended in a crash.
			if (Crashlytics.SharedInstance.DidCrashDuringPreviousExecution)
				Crashlytics.SharedInstance.SendUnsentReports ();
		}

		void SetGlobalUI ()
		{
			SetTabBarGlobalUI ();
			SetStatusBarGlobalUI ();
		}

		void SetNavigationBarGlobalUI ()
		{
			UITextAttributes attr = new UITextAttributes ()
			{
				TextColor = Colors.NavigationBarStandardTextColor,
			};

			UINavigationBar.Appearance.SetTitleTextAttributes (attr);

			UINavigationBar.Appearance.TintColor = Colors.NavigationBarStandardTintColor;
			UINavigationBar.Appearance.BarTintColor = Colors.NavigationBarStandardBarTintColor;
			UINavigationBar.Appearance.BackgroundColor = Colors.NavigationBarStandardBackgroundColor;
		}

		void SetTabBarGlobalUI ()
		{

		}

		void SetStatusBarGlobalUI ()
		{
			UIApplication.SharedApplication.SetStatusBarHidden (false, false);
			UIApplication.SharedApplication.SetStatusBarStyle (UIStatusBarStyle.LightContent, false);
		}

		/// <summary>
		/// When false, an NSObject is sent a selector it does not implement, which raises an
		/// Objective-C exception and ends the process.
		/// </summary>
		static void CrashTheApp (bool withCrashlytics = false)
		{
			if (!withCrashlytics)
			{
				var newObject = new Foundation.NSObject ();

				newObject.PerformSelector (new ObjCRuntime.Selector ("doesNotRecognizeSelector"),
																		newObject, 0);
			}
		}

		/// <summary>
		/// Both handlers wrap the original exception with a label that names its source.
		/// ExceptionObject can be a non-Exception value, in which case the inner exception is null.
		/// </summary>
		static void TaskSchedulerOnUnobservedTaskException (object sender, System.Threading.Tasks.UnobservedTaskExceptionEventArgs unobservedTaskExceptionEventArgs)
		{
			LogUnhandledException (new Exception ("TaskSchedulerOnUnobservedTaskException", unobservedTaskExceptionEventArgs.Exception));
		}

		static void CurrentDomainOnUnhandledException (object sender, UnhandledExceptionEventArgs unhandledExceptionEventArgs)
		{
			LogUnhandledException (new Exception ("CurrentDomainOnUnhandledException", unhandledExceptionEventArgs.ExceptionObject as Exception));
		}

		static void LogUnhandledException (Exception exception)
		{
			try
			{
				// WriteAllText overwrites Fatal.log, so only the most recent failure is kept on
				// disk.
				var errorMessage = $"Time: {DateTime.Now}\r\nError: Unhandled Exception\r\n{exception}";
				var errorPath = System.IO.Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.MyDocuments), "Fatal.log");
				System.IO.File.WriteAllText (errorPath, errorMessage);

				ServiceLocator.Current.GetInstance<ITrackingService> ()?.TrackException (exception);
			}
			catch (Exception)
			{
				// If writing the file fails, tracking is tried again here; an exception thrown
				// inside this catch is not handled.
				ServiceLocator.Current.GetInstance<ITrackingService> ()?.TrackException (exception);
				// just suppress any error logging exceptions
			}
		}
	}
}
