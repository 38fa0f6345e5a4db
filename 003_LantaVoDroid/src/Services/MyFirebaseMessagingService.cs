/*
 * Handles Firebase Cloud Messaging in two directions. Incoming messages are turned into local
 * notifications through IPlatformService. The static ProcessNotification takes an intent carrying
 * notification extras, looks for a "url" extra, and hands it to IDeeplinkService as the current
 * deep link, marked as triggered by a push notification click.
 */
using Android.App;
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Support.V4.App;
using Android.Util;
using CommonServiceLocator;
using Firebase.Messaging;
using System.Text;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Utilities;




namespace LantaVo.Droid.Services
{
    [Service]
    [IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    public class MyFirebaseMessagingService : FirebaseMessagingService
    {
        const string TAG = "GB_FCM";

        public override void OnMessageReceived(RemoteMessage message)
        {
            Log.Debug(TAG, "From: " + message.From);
            var platformService = ServiceLocator.Current.GetInstance<IPlatformService>();
            // The title is fixed, and only the body comes from the payload; the body is null for
            // data-only messages, while the data map is still passed on.
            var title = "LantaVo";
            var body = message.GetNotification()?.Body;
            var data = message.Data;

            platformService.CreateNotification(title, body, data);
        }

        public static void ProcessNotification(Intent intent)
        {

            var extras = intent.Extras;
            if (extras == null)
            {
                return;
            }

            // Only the "url" key is acted on. A null or empty value is ignored, and so is a
            // missing deep link service.
            foreach (var key in extras.KeySet())
            {
                if (key == "url")
                {
                    var url = extras.GetString(key);

                    if (!string.IsNullOrEmpty(url))
                    {
                        var deeplinkService = ServiceLocator.Current.GetInstance<IDeeplinkService>();

                        if(deeplinkService != null)
                        {
                            deeplinkService.SetCurrentDeeplink(url, Portable.Common.Deeplink.DeeplinkTrigger.PUSH_NOTIFICATIONS_CLICK);
                        }

                    }
                }
            }
        }
    }
}
