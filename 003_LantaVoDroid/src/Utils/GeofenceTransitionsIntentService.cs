/*
 * Intent service that handles a geofence event on a worker thread. It reads the enter flag and a
 * bundle of notification details. On entry it shows a local notification with a deep link, at most
 * once per 60 days for each geofence id. The time of the last notification per id is kept as ticks
 * in a string dictionary in the preferences service. GetGeoFenceLastNotifiedDate reads it and
 * SetGeoFenceLastNotifiedDate writes it. Each notification is also tracked, and its location name
 * is saved.
 */
using System;
using Android.App;
using Android.Content;
using Android.Locations;

using CommonServiceLocator;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Utilities;
using System.Collections.Generic;
using LantaVo.Portable.Legacy;

namespace LantaVo.Droid.Utils
{
    [Service]
    public class GeofenceTransitionsIntentService : IntentService
    {

        /// <summary>
        /// Serves as the worker thread name and also as the key of the bundle extra that holds the
        /// notification info.
        /// </summary>
        private const string TAG = "com.zennono.cyronia.geotriggerService";
        public const string IntentName = "com.zennono.cyronia.geotriggerService";

        public GeofenceTransitionsIntentService() : base(TAG)
        {
        }

        protected override void OnHandleIntent(Intent intent)
        {
            //geo-fencing event.
            var entered = intent.GetBooleanExtra("entering", false);

            //the GeoFenceNotificationInfo
            var info = intent.GetBundleExtra(TAG);
            var id = info.GetInt("Id");
            var locationName = info.GetString("LocationName");
            var notificationTitle = info.GetString("NotificationTitle");
            var notificationBody = info.GetString("NotificationBody");
            var notificationIcon = info.GetString("NotificationIcon");

            var lastNotifiedDate = GetGeoFenceLastNotifiedDate(id.ToString());
            bool dispayPushCommuincation;
            if(lastNotifiedDate.HasValue)
            {
                // Today is midnight, so the gap is counted from midnight. Example: a notification
                // at 15:00 on day X gives 59.375 days at day X+60, which is false. It gives 60.375
                // days on day X+61, which is true.
                var datediff = DateTime.Today - lastNotifiedDate;
                dispayPushCommuincation = datediff?.TotalDays >= 60;
            }
            else
            {
                // A fence that has never notified before always notifies.
                dispayPushCommuincation = true;
            }

            // Exit events, and entries inside the 60-day window, do nothing.
            if (entered && dispayPushCommuincation)
            {
                var platformService = ServiceLocator.Current.GetInstance<IPlatformService>();
                var trackingService = ServiceLocator.Current.GetInstance<LantaVo.Portable.Legacy.ITrackingService>();

                // Builds a deep link from the platform startup scheme, host "geofence-entered",
                // the merchant geofence landing path and a query of the form Id=<id>.
                var url = new UriBuilder(platformService.PlatformDeeplinkStartupSchema, "geofence-entered")
                {
                    Path = NavigationTargets.DiscoverMerchantGeoFenceLanding,
                    Query = $"Id={id}"
                };

                Dictionary<string, string> extras = new Dictionary<string, string>
                {
                    { "LocationName", locationName },
                    { "Id", id.ToString() },
                    { "url", url.ToString()}
                };

                platformService.CreateNotification(notificationTitle, notificationBody, extras);
                trackingService.TrackEvent(TrackingStatics.Event_Push_GeoFence_Triggered, locationName, TrackingStatics.Category_PushNotifications);

                // track the location for push notification
                var preferences = ServiceLocator.Current.GetInstance<IPreferencesService>();

                // Stores the name of the last location that triggered a notification under a
                // settings key.
                preferences.SetString(SettingsKeys.GeoFenceNotificationLocationName, locationName);

                // The date is recorded only after a notification is shown, so suppressed entries
                // do not restart the 60-day window.
                SetGeoFenceLastNotifiedDate(id.ToString());
            }
        }

        private void SetGeoFenceLastNotifiedDate(string geoFenceId)
        {
            var preferences = ServiceLocator.Current.GetInstance<IPreferencesService>();
            // A missing dictionary starts out empty, and AddOrUpdate overwrites any earlier entry
            // for the same id.
            var dict = preferences.StringDictionaryForKey(SettingsKeys.GeoFenceNotificationSettings) ?? new Dictionary<string, string>();

            dict.AddOrUpdate(geoFenceId, DateTime.Now.Ticks.ToString());

            preferences.SaveDictionaryWithKey(SettingsKeys.GeoFenceNotificationSettings, dict);
        }

        private DateTime? GetGeoFenceLastNotifiedDate(string geoFenceId)
        {
            var preferences = ServiceLocator.Current.GetInstance<IPreferencesService>();
            var dict = preferences.StringDictionaryForKey(SettingsKeys.GeoFenceNotificationSettings) ?? new Dictionary<string, string>();

            if (dict.ContainsKey(geoFenceId))
            {
                // Rebuilds the local date and time from the ticks string that
                // SetGeoFenceLastNotifiedDate wrote.
                return new DateTime(Convert.ToInt64(dict[geoFenceId]));
            }

            return null;
        }

    }
}
