/*
 * Sends app tracking to Firebase: events, screen views, API responses and user details become
 * Analytics events with string parameters sent through FirebaseAnalyticsWrapper, while exceptions
 * go to Crashlytics. Each logging method builds matching key and value NSString arrays and turns
 * them into an NSDictionary, with null values sent as empty strings.
 */
using System;
using Firebase.Crashlytics;
using Foundation;
using LantaVo.iOS.Services.Wrappers;
using LantaVo.Portable.Legacy;

namespace LantaVo.iOS.Services
{
    public class FirebaseAnalyticsGateway : ITrackingGateway
    {
        private readonly FirebaseAnalyticsWrapper _fbAnalyticsWrapper = new FirebaseAnalyticsWrapper();

        /// <summary>
        /// Logged under the event name "CustomEvent" with action and label parameters.
        /// </summary>
        public void TrackEvent(string action, string label, string category = "")
        {
            NSString[] keys = { new NSString("action"), new NSString("label") };
            NSObject[] objects = { new NSString(action ?? string.Empty), new NSString(label ?? string.Empty)};
            // FromObjectsAndKeys pairs the two arrays by position, so keys and objects must keep
            // the same order and length.
            var convertedParameters = NSDictionary<NSString, NSObject>.FromObjectsAndKeys(objects, keys, keys.Length);
            _fbAnalyticsWrapper.LogEvent("CustomEvent", convertedParameters);
        }

        public void TrackScreen(string name, string className = "")
        {
            NSString[] keys = { new NSString("ScreenName"), new NSString("ScreenClass") };
            NSObject[] objects = { new NSString(name ?? string.Empty), new NSString(className ?? string.Empty) };
            var convertedParameters = NSDictionary<NSString, NSObject>.FromObjectsAndKeys(objects, keys, keys.Length);
            _fbAnalyticsWrapper.LogEvent("ScreenView", convertedParameters);
        }

        public void TrackException(Exception ex)
        {
            // Crashlytics receives Source as the exception name, or "Error" when Source is null,
            // and Message as the reason.
            var exception = new ExceptionModel(ex.Source ?? "Error", ex.Message);
            Crashlytics.SharedInstance.RecordExceptionModel(exception);
        }

        void ITrackingGateway.TrackScreen(string name) => TrackScreen(name);

        /// <summary>
        /// Wraps the description in a new Exception so it goes through the same Crashlytics path as
        /// TrackException.
        /// </summary>
        void ITrackingGateway.TrackException(string description, bool fatal) => TrackException(new Exception(description));

        public void TrackApiResponse(string action, string label, string category)
        {
            NSString[] keys = { new NSString("category"), new NSString("action"), new NSString("label") };
            NSObject[] objects = { new NSString(category ?? string.Empty), new NSString(action ?? string.Empty), new NSString(label ?? string.Empty) };
            var convertedParameters = NSDictionary<NSString, NSObject>.FromObjectsAndKeys(objects, keys, keys.Length);
            _fbAnalyticsWrapper.LogEvent("ApiResponse", convertedParameters);
        }

        public void TrackUser(int id, string countryOfResidence)
        {
            NSString[] keys = { new NSString("Id"), new NSString("CountryOfResidence") };
            // The id is sent as text; for example, 42 becomes "42".
            NSObject[] objects = { new NSString(id.ToString()), new NSString(countryOfResidence ?? string.Empty)};
            var convertedParameters = NSDictionary<NSString, NSObject>.FromObjectsAndKeys(objects, keys, keys.Length);
            _fbAnalyticsWrapper.LogEvent("User", convertedParameters);
        }
    }
}
