/*
 * Registers this Android device with the refund tracker backend when Firebase issues a new push
 * token, but only while the user has notifications enabled for the app. On a token refresh it
 * reads the current token and instance id from FirebaseInstanceId and wraps them, with OS and
 * model details, in a DeviceInstallation. It then passes that to RegisterDeviceCommand on the view
 * model resolved through the service locator.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Util;
using CommonServiceLocator;
using Firebase.Iid;
using Firebase.Messaging;
using System;
using LantaVo.Portable.Common;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.RefundTracker;
using LantaVo.Portable.RefundTracker.Services.DataModel;
using LantaVo.Portable.Utilities;


namespace LantaVo.Droid.Services
{
    [Service]
    [IntentFilter(new[] { "com.google.firebase.INSTANCE_ID_EVENT" })]
    public class FirebaseNotificationsService : FirebaseInstanceIdService
    {
        const string TAG = "MyFirebaseIIDService";

        public override void OnTokenRefresh()
        {
            // With notifications disabled nothing is registered, and the refreshed token is not
            // sent.
            if (NotificationManagerCompat.From(this).AreNotificationsEnabled())
            {
                var refreshedToken = FirebaseInstanceId.Instance.Token;
                Log.Debug(TAG, "Refreshed token: " + refreshedToken);

                RegisterDevice(refreshedToken);
            }
        }

        void RegisterDevice(string pushToken = null)
        {
            var deviceId = FirebaseInstanceId.Instance.Id;

            var installation = new DeviceInstallation()
            {
                DeviceId = deviceId,
                PushToken = pushToken,
                OSVersion = string.Format("Version {0} (API level {1})", Build.VERSION.Release, Build.VERSION.Sdk),
                Type = Build.Model,
                Platform = Platform.ANDROID
            };

            ServiceLocator.Current.GetInstance<RefundTrackerPresentationViewModel>().RegisterDeviceCommand
                .Execute(installation);
        }
    }
}
