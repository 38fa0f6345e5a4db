/*
 * Registers circular geofences that fire a broadcast to GeofenceTriggerReceiver when the device
 * enters them. The constructor decides the mechanism once. If Google Play Services is available,
 * it uses the geofencing client; otherwise it uses LocationManager proximity alerts. Register and
 * unregister both branch on whether that client exists. The Play path shares one PendingIntent,
 * with a fixed request code, across all fences and tells them apart by request ID. The proximity
 * path creates one PendingIntent per fence, using the fence's Id as the request code.
 */
using Android.App;
using Android.Content;
using Android.Gms.Common;
using Android.Gms.Location;
using Android.Gms.Tasks;
using Android.Locations;
using Android.OS;
using LantaVo.Droid.Utils;
using LantaVo.Portable.GeoFences;
using Exception = System.Exception;

namespace LantaVo.Droid.Services
{
    public class GeoFencePlatformService : Java.Lang.Object, IGeoFencePlatformService, IOnCompleteListener
    {
        private LocationManager _locationManager;
        /// <summary>
        /// Stays null when Play Services is unavailable, which routes all calls to the
        /// LocationManager path.
        /// </summary>
        private GeofencingClient _geofencingClient;
        /// <summary>
        /// Created on first registration and reused, so every Play geofence targets the same
        /// broadcast.
        /// </summary>
        private PendingIntent _googlePlayPendingIntent;
        private const int GOOGLE_PLAY_PENDING_INTENT_REQUEST_CODE = 58647654;


        public GeoFencePlatformService()
        {
            _locationManager = Application.Context.GetSystemService(Context.LocationService) as LocationManager;

            if (GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(Application.Context) == ConnectionResult.Success)
            {
                _geofencingClient = LocationServices.GetGeofencingClient(Application.Context);
            }
        }

        public bool RemoveProximityAlert(int requestId)
        {
            // The intent's component and the requestId together identify the PendingIntent created
            // in AddProximityAlert for that fence.
            var intent = new Intent(Application.Context, typeof(GeofenceTriggerReceiver));
            try
            {
                PendingIntent pendingIntent = PendingIntent.GetBroadcast(Application.Context, requestId, intent,
                    PendingIntentFlags.CancelCurrent);
                if (pendingIntent != null)
                {
                    _locationManager.RemoveProximityAlert(pendingIntent);
                    return true;
                }

                return false;
            }
            catch (Exception)
            {
                // Any exception yields false instead of propagating.
                return false;
            }
        }

        public void RegisterGeoFence(GeoFenceInfo notRegisteredGeoFence)
        {
            if (_geofencingClient != null)
            {
                // AddGeofences runs asynchronously, and its outcome arrives later in OnComplete.
                _geofencingClient.AddGeofences(GetGeofencingRequest(notRegisteredGeoFence), GetGeofencePendingIntent())
                    .AddOnCompleteListener(this);

                return;
            }

            AddProximityAlert(notRegisteredGeoFence);
        }

        public void UnregisterGeoFence(int registeredGeoFenceId)
        {
            if (_geofencingClient != null)
            {
                RemoveGeoFence(registeredGeoFenceId);
                return;
            }
            RemoveProximityAlert(registeredGeoFenceId);
        }

        /// <summary>
        /// The removal is keyed by the fence's Id as a string, the same request ID set in
        /// GetGeofencingRequest. It returns true once removal has been requested, not when it has
        /// finished.
        /// </summary>
        private bool RemoveGeoFence(int registeredGeoFenceId)
        {
            var broadcastIntent = new Intent(Application.Context, typeof(GeofenceTriggerReceiver));
            try
            {
                PendingIntent activeGeofencePendingIntent = PendingIntent.GetBroadcast(Application.Context,
                    GOOGLE_PLAY_PENDING_INTENT_REQUEST_CODE, broadcastIntent, PendingIntentFlags.UpdateCurrent);

                if (activeGeofencePendingIntent != null)
                {
                    _geofencingClient.RemoveGeofences(new System.Collections.Generic.List<string>()
                        {registeredGeoFenceId.ToString()});
                    return true;
                }

                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Each fence gets its own PendingIntent because its Id is the request code. The latitude,
        /// longitude and radius must all be non-null, or Value throws. An expiration of -1 means
        /// the alert never expires.
        /// </summary>
        void AddProximityAlert(GeoFenceInfo geoFenceInfo)
        {
            var extras = new Bundle();
            // The Id is carried in a nested bundle extra so that the receiver can tell which fence
            // fired.
            extras.PutString("Id", geoFenceInfo.Id.ToString());

            Intent i = new Intent(Application.Context, typeof(GeofenceTriggerReceiver));
            i.PutExtra("com.zennono.cyronia.geofence", extras);

            PendingIntent broadcast = PendingIntent.GetBroadcast(Application.Context, geoFenceInfo.Id, i,
                PendingIntentFlags.CancelCurrent);
            _locationManager.AddProximityAlert(geoFenceInfo.NotificationLatitude.Value,
                geoFenceInfo.NotificationLongitude.Value, (float) geoFenceInfo.NotificationRadius.Value, -1, broadcast);
        }

        /// <summary>
        /// Builds a request for one fence that never expires and reacts only to entering. For
        /// example, a radius of 150.0 becomes 150f meters.
        /// </summary>
        GeofencingRequest GetGeofencingRequest(GeoFenceInfo geoFenceInfo)
        {
            IGeofence geofence = new GeofenceBuilder()
                .SetRequestId(geoFenceInfo.Id.ToString())
                .SetCircularRegion(
                    geoFenceInfo.NotificationLatitude.Value,
                    geoFenceInfo.NotificationLongitude.Value,
                    (float) geoFenceInfo.NotificationRadius.Value
                )
                .SetExpirationDuration(-1)
                .SetTransitionTypes(Geofence.GeofenceTransitionEnter)
                .Build();


            var builder = new GeofencingRequest.Builder();

            // If the device is already inside the circle when the fence is added, an enter event
            // fires immediately.
            builder.SetInitialTrigger(GeofencingRequest.InitialTriggerEnter);

            builder.AddGeofence(geofence);

            return builder.Build();
        }

        PendingIntent GetGeofencePendingIntent()
        {
            if (_googlePlayPendingIntent == null)
            {
                try
                {
                    var intent = new Intent(Application.Context, typeof(GeofenceTriggerReceiver));
                    // UpdateCurrent keeps the same PendingIntent identity across calls. If
                    // creation throws, the field stays null and the next call tries again.
                    _googlePlayPendingIntent = PendingIntent.GetBroadcast(Application.Context,
                        GOOGLE_PLAY_PENDING_INTENT_REQUEST_CODE, intent, PendingIntentFlags.UpdateCurrent);
                }
                catch (Exception)
                {

                }

            }

            return _googlePlayPendingIntent;
        }

        /// <summary>
        /// Called by Play Services when an AddGeofences task finishes, whether it succeeded or not.
        /// </summary>
        public void OnComplete(Android.Gms.Tasks.Task task)
        {
            bool success = task.IsSuccessful;
        }
    }
}
