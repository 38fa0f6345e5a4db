using Foundation;
using System;
using LantaVo.Portable.Common.Deeplink;
using LantaVo.Portable.Interfaces;
using UserNotifications;

namespace LantaVo.iOS.Utilities.Notifications
{
	public class UserNotificationCenterDelegate : UNUserNotificationCenterDelegate
	{
		/// <summary>
		/// Name of the payload key that holds the deep link.
		/// </summary>
		private const string PayloadDataUrlKey = "url";
		
		public UserNotificationCenterDelegate()
		{
		}

		/// <summary>
		/// Called while the app is in the foreground. The link is recorded immediately, without
		/// waiting for a tap, and the banner is still shown.
		/// </summary>
		public override void WillPresentNotification(UNUserNotificationCenter center, UNNotification notification, Action<UNNotificationPresentationOptions> completionHandler)
		{
			Console.WriteLine("Active Notification: {0}", notification);
			DeeplinkParse(notification);
			// Tell system to display the notification anyway or use
			// `None` to say we have handled the display locally.
			completionHandler(UNNotificationPresentationOptions.Alert);
		}

		/// <summary>
		/// Records the deep link before any action branch, so every response, including a dismiss,
		/// sets it.
		/// </summary>
		public override void DidReceiveNotificationResponse(UNUserNotificationCenter center, UNNotificationResponse response, Action completionHandler)
		{
			DeeplinkParse(response.Notification);
			// A tap opens the link at once when Home is up; before that the link stays stored for Home.
			Views.Home.HomeViewController.Current?.OnDeeplinkNavigation();

			// Take action based on identifier
			if ((string)response.ActionIdentifier == "reply")
			{
				Console.WriteLine("Received the REPLY custom action.");
			}
			else
			{
				// Take action based on identifier
				if (response.IsDefaultAction)
				{
					Console.WriteLine("Handling the default action.");
				}
				else if (response.IsDismissAction)
				{
					Console.WriteLine("Handling a custom dismiss action.");
				}
			}

			// Inform caller it has been handled
			completionHandler();
		}

		private void DeeplinkParse(UNNotification notification)
		{
			DeeplinkParse(notification.Request.Content.UserInfo);
		}

		/// <summary>
		/// Only a non-empty value under "url" is used. The service is resolved for each call, and
		/// nothing happens if it resolves to null.
		/// </summary>
		public static void DeeplinkParse(NSDictionary userInfo)
		{
			if (userInfo.ContainsKey(new NSString(PayloadDataUrlKey)))
			{
				var deeplinkUrl = userInfo[PayloadDataUrlKey]?.Description;

				if (!string.IsNullOrEmpty(deeplinkUrl))
				{
					var deeplinkService = CommonServiceLocator.ServiceLocator.Current.GetInstance<IDeeplinkService>();
					deeplinkService?.SetCurrentDeeplink(deeplinkUrl, DeeplinkTrigger.PUSH_NOTIFICATIONS_CLICK);
				}
			}
		}
	}
}
