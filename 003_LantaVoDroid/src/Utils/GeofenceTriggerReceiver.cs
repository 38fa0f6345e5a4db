/*
 * Broadcast receiver for the app's geofence intent. It decides whether a fence was entered and
 * passes that fence's id to the geofence manager service. When Google Play services are available
 * it reads the platform geofencing event. Otherwise it reads the enter flag from the intent and
 * the id from the result extras. GoAsync keeps the broadcast alive until Finish is called, which
 * happens on every path shown, including after the asynchronous handling.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.OS;

using Android.Preferences;

using Android.Gms.Location;
using Android.Gms.Common;

using CommonServiceLocator;
using LantaVo.Portable.GeoFences;

namespace LantaVo.Droid.Utils
{
    [BroadcastReceiver(Enabled = true, Exported = false)]
    [IntentFilter(new[] { IntentName })]
    public class GeofenceTriggerReceiver : BroadcastReceiver
    {
        public const string IntentName = "com.zennono.cyronia.geofence";

        public override void OnReceive(Context context, Intent intent)
        {
            // Finish must be called on every exit path, or the broadcast stays pending.
            PendingResult pendingResult = this.GoAsync();
            string geoFenceId = string.Empty;
            bool entering = false;

            if (GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(Application.Context) == ConnectionResult.Success)
            {
                var geofencingEvent = GeofencingEvent.FromIntent(intent);
                if (geofencingEvent.HasError)
                {
                    pendingResult.Finish();
                    return;
                }

                entering = (geofencingEvent.GeofenceTransition == Geofence.GeofenceTransitionEnter);
                // Only the first triggering geofence is used. With none, or with a blank request
                // id, the id stays empty.
                var geoFence = geofencingEvent.TriggeringGeofences.FirstOrDefault();
                var geoFenceIdManager = geoFence?.RequestId;

                if (!(string.IsNullOrWhiteSpace(geoFenceIdManager)))
                {
                    geoFenceId = geoFenceIdManager;
                }
            }
            else
            {
                Bundle extras = pendingResult.GetResultExtras(false);
                entering = intent.GetBooleanExtra("entering", false);
                geoFenceId = extras.GetString("Id");
            }

            if (entering)
            {
                // Runs on a pool thread, and Finish is called only after GeoFenceEntered
                // completes.
                Task.Run(async () =>
                {
                    var geoFenceManager = ServiceLocator.Current.GetInstance<IGeoFenceManagerService>();
                    await geoFenceManager.GeoFenceEntered(geoFenceId);
                    pendingResult.Finish();
                });
            }
            else
            {
                pendingResult.Finish();
            }
        }

    }
}
