/*
 * Instance methods that pass calls straight through to the static Firebase Analytics API, so
 * callers can hold an object rather than use the static class. The NSString overloads cast to
 * string first.
 */
using System;
using Firebase.Analytics;
using Foundation;

namespace LantaVo.iOS.Services.Wrappers
{
	public class FirebaseAnalyticsWrapper
	{
		public void HandleEventsForBackgroundUrlSession(string identifier, Action completionHandler)
		{
            Analytics.HandleEventsForBackgroundUrlSession(identifier, completionHandler);
		}
				
		public void HandleOpenUrl(NSUrl url)
		{
            Analytics.HandleOpenUrl(url);
		}

		public void HandleUserActivity(NSObject userActivity)
		{
            Analytics.HandleUserActivity(userActivity);
		}

		public void LogEvent(NSString name, NSDictionary<NSString, NSObject> parameters)
		{
            Analytics.LogEvent((string)name, parameters);
		}

		public void LogEvent(string name, NSDictionary<NSString, NSObject> parameters)
		{
            Analytics.LogEvent(name, parameters);
		}

		public void SetUserID(string userID)
		{
            Analytics.SetUserId(userID);
		}

		public void SetUserProperty(NSString value, NSString name)
		{
            // Arguments go through in the same order, value then name, as they are passed to
            // Analytics.SetUserProperty.
            Analytics.SetUserProperty((string)value, (string)name);
		}

		public void SetUserProperty(string value, string name)
		{
            Analytics.SetUserProperty(value, name);
		}

	}
}
