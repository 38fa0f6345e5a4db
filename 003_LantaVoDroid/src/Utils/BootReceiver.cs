/*
 * Broadcast receiver for boot-completed and quick-boot intents. On device start it deletes the
 * cached file of registered geofence infos, then asks the geofence manager service to register the
 * geofences again. Services are resolved through the common service locator. A private helper can
 * build and post a "device rebooted" notification on its own channel, creating that channel first
 * on Android 8 and later.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Util;
using CommonServiceLocator;
using System;
using System.IO.Compression;
using LantaVo.Droid.Services;
using LantaVo.Portable.Common;
using LantaVo.Portable.GeoFences;

namespace LantaVo.Droid.Utils
{
    [BroadcastReceiver(Enabled = true,
       DirectBootAware = false,
       Exported = true)]
    [IntentFilter(new[] {
       Intent.ActionBootCompleted,
       "android.intent.action.QUICKBOOT_POWERON",
       "com.htc.intent.action.QUICKBOOT_POWERON"})]
    public class BootReceiver : BroadcastReceiver
    {
        // Channel id and description used when the notification channel is created on Android 8
        // and later.
        public const string CHANNEL_ID = "gb_geofence_notification_channel";
        public const string CHANNEL_DESCRIPTION = "Notification Channel for Geolocation based Infos";
        // The id is fixed, so each posted notification replaces the previous one with the same id.
        private const int NOTIFICATION_ID = 2048;

        /// <summary>
        /// Receives the notification that the device has booted and registers the geofences again.
        /// </summary>
        /// <param name="ctx">Android application context.</param>
        /// <param name="intent">Android intent.</param>
        public override void OnReceive(Context ctx, Intent intent)
        {
            try
            {
                // Clears the stored list of registered geofence infos before the geofences are
                // registered again below.
                FileCacheContentStore store = new FileCacheContentStore();
                store.Delete("RegisteredGeoFenceInfos.json");

                // This lookup only logs whether the locator returned an instance.
                var testRepo = ServiceLocator.Current.GetInstance<IGeoFenceRepository>();
                if (testRepo == null)
                {
                    Log.Info("CyroNiaBootReceiver", "Repo was null");
                }
                else
                {
                    Log.Info("CyroNiaBootReceiver", "Repo was not null");
                }
                
            }
            catch (Exception ex)
            {
                // Failures in the deletion or the lookup are logged and swallowed, so the
                // registration below still runs.
                Log.Info("CyroNiaBootReceiver", "Failed to delete GeoFence File | " + ex);
            }

            var geofencemanger = ServiceLocator.Current.GetInstance<IGeoFenceManagerService>();
            // Registration is started without being awaited, so OnReceive can return before it
            // finishes.
            geofencemanger.RegisterGeoFencesAsync();
        }


        private static void CreateTestNotification(Context ctx)
        {
            // Tapping the notification opens the splash activity, with its parent activities
            // rebuilt as the back stack.
            var intent = new Intent(ctx, typeof(Activities.SplashActivity));

            // The stack builder object will contain an artificial back stack for the started Activity.
            // This ensures that navigating backward from the Activity leads out of your application to the Home screen.
            var stackBuilder = Android.Support.V4.App.TaskStackBuilder.Create(ctx);
            stackBuilder.AddParentStack(Java.Lang.Class.FromType(typeof(Activities.SplashActivity)));
            stackBuilder.AddNextIntent(intent);
            // Request code 0 with UpdateCurrent reuses an existing matching pending intent and
            // replaces its extras.
            var resultPendingIntent = stackBuilder.GetPendingIntent(0, (int)PendingIntentFlags.UpdateCurrent);

            var lightUkrainianGold = ResourceExtensions.GetColor(Resource.Color.cyronia_primary);

            NotificationCompat.Builder builder;
            var notificationManager = NotificationManager.FromContext(ctx);


            // Notification channels exist only from Android 8 (O). On older versions the builder
            // is created without a channel id.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                var channel = notificationManager.GetNotificationChannel(CHANNEL_ID);

                // The channel is created only the first time and is looked up on later calls.
                if (channel == null)
                {
                    var notificationChannel = NotificationImportance.Default;
                    channel = new NotificationChannel(CHANNEL_ID, CHANNEL_DESCRIPTION, notificationChannel);
                    channel.LightColor = lightUkrainianGold;
                    channel.EnableVibration(true);
                    notificationManager.CreateNotificationChannel(channel);
                }

                builder = new NotificationCompat.Builder(ctx, CHANNEL_ID);
            }
            else
            {
                builder = new NotificationCompat.Builder(ctx);
            }

            int res = Resource.Drawable.appbar_logo_transparent;

            builder.SetSmallIcon(res)
                .SetColor(9109)
                .SetContentTitle("Device rebooted")
                .SetContentText("We just registered the GeoFence")
                .SetAutoCancel(true)
                .SetContentIntent(resultPendingIntent);

            // Posts under NOTIFICATION_ID, replacing any earlier notification that has the same
            // id.
            notificationManager.Notify(NOTIFICATION_ID, builder.Build());
        }
    }
}
