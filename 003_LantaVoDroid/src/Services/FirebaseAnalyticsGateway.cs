/*
 * Sends app tracking calls to Firebase Analytics. Each method packs its arguments into a Bundle
 * under fixed keys and logs them under a fixed event name. Because of this, the keys and event
 * names used here are what appear in analytics reports.
 */
using System;
using Android.Content;
using Android.OS;
using Firebase.Analytics;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Utilities;

namespace LantaVo.Droid.Services
{
    public class FirebaseAnalyticsGateway : IFirebaseAnalyticsGateway, ITrackingGateway
    {
        private readonly FirebaseAnalytics _firebaseAnalytics;

        public FirebaseAnalyticsGateway(Context context)
        {
            if (context == null)
            {
                // A null context is rejected before GetInstance is ever reached.
                throw new Java.Security.InvalidParameterException("Context needs to be passed");
            }

            _firebaseAnalytics = FirebaseAnalytics.GetInstance(context);
        }

        public void TrackEvent(string action, string label, string category = "")
        {
            var bundle = new Bundle();
            bundle.PutString("action", action);
            bundle.PutString("label", label);

            // Every TrackEvent call logs under the same event name, and only the action and label
            // values tell the calls apart.
            _firebaseAnalytics.LogEvent("CustomEvent", bundle);
        }

        public void TrackScreen(string name)
        {
            var bundle = new Bundle();
            bundle.PutString("ScreenName", name);
            _firebaseAnalytics.LogEvent("ScreenView", bundle);
        }

        public void TrackException(string description, bool fatal)
        {
            var bundle = new Bundle();
            bundle.PutString("ExceptionDetails", description);
            // Stored as a boolean parameter, so reports can separate fatal errors from non-fatal
            // ones.
            bundle.PutBoolean("IsFatal", fatal);

            _firebaseAnalytics.LogEvent("Exception", bundle);
        }

		public void TrackApiResponse(string actionKey, string label, string category)
		{
			var bundle = new Bundle();
            bundle.PutString("category", category);
            bundle.PutString("action", actionKey);
            bundle.PutString("label", label);

            // Unlike TrackEvent, this call records the category alongside the action and label.
            _firebaseAnalytics.LogEvent("ApiResponse", bundle);
        }

        public void TrackUser(int id, string countryOfResidence)
        {
            var bundle = new Bundle();
            // The id is logged as an integer parameter, not as a string.
            bundle.PutInt("Id", id);
            bundle.PutString("CountryOfResidence", countryOfResidence);

            _firebaseAnalytics.LogEvent("User", bundle);
        }
	}
}
