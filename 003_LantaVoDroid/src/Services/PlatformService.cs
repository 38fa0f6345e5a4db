/*
 * Android implementations of platform actions: opening maps, websites, settings, the dialer, the
 * share sheet, mail and the store page, reading the app version, forwarding camera and location
 * permission requests, and posting local notifications. Most actions launch intents from
 * ActivityBase.CurrentActivity, which is imported statically, so they need a current activity.
 * CreateNotification uses the application context and reports each posted notification to the
 * tracking service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using LantaVo.Droid.Activities;
using LantaVo.Droid.Activities.Common;
using LantaVo.Droid.Fragments;
using LantaVo.Droid.Utils;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Utilities;
using static LantaVo.Droid.Activities.ActivityBase;
using Application = Android.App.Application;
using Context = Android.Content.Context;

namespace LantaVo.Droid.Services
{
    public class PlatformService : Portable.Utilities.IPlatformService
    {
        /// <summary>
        /// Returned as-is by GetAppVersionInfoFileName.
        /// </summary>
        const string APP_VERSION_INFO_FILE_NAME = "AppVersionAndroid";
        const string GOOGLE_MAPS_PACKAGE_NAME = "com.google.android.apps.maps";
        /// <summary>
        /// On Android 8+ this channel is created once and reused by every later notification.
        /// </summary>
        const string CHANNEL_ID = "gb_geofence_notification_channel";
        const string CHANNEL_DESCRIPTION = "General Notification Channel";
        /// <summary>
        /// A fixed ID, so a new notification replaces the previous one instead of stacking.
        /// </summary>
        const int NOTIFICATION_ID = 1024;
        private readonly ITrackingService _trackingService;
        public string PlatformDeeplinkStartupSchema => "com.zennono.cyronia";

        public PlatformService(ITrackingService trackingServices)
        {
            _trackingService = trackingServices;
        }

        public void OpenLocationDirections(string address)
        {
            var uri = string.Empty;
            // With the maps package installed, a directions URL is built using only the text
            // before the first '('; e.g. "Main St 5 (Mall)" becomes "Main St 5 ". Otherwise a geo:
            // search with the full address is used, where 0,0 means search by the query.
            if (IsAppInstalled(GOOGLE_MAPS_PACKAGE_NAME))
            {
                var shortAddress = address.Split('(').FirstOrDefault();
                uri = string.Format("https://www.google.com/maps/dir/?api=1&destination={0}", WebUtility.UrlEncode(shortAddress));
            }
            else
                uri = string.Format("geo:0,0?q={0}", WebUtility.UrlEncode(address));

            Android.Net.Uri gmmIntentUri = Android.Net.Uri.Parse(uri);
            Intent mapIntent = new Intent(Intent.ActionView);
            mapIntent.SetData(gmmIntentUri);

            // The chooser lets the user pick the handling app every time.
            var chooserIntent = Intent.CreateChooser(mapIntent, "Open with");
            CurrentActivity.StartActivity(chooserIntent);
        }

        public void OpenWebsite(string targetUri)
        {
            targetUri = targetUri.WithLeadingHttp();
            var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(targetUri));
            CurrentActivity.StartActivity(intent);
        }

        public void OpenDeviceLocationSettings()
        {
            // Intent action for the system location settings screen.
            var intent = new Intent("android.settings.LOCATION_SOURCE_SETTINGS");
            CurrentActivity.StartActivity(intent);
        }

        public void OpenAppSettings()
        {
            var package = CurrentActivity.PackageName;
            // A package URI that points the app-details settings screen at this app.
            var uri = Android.Net.Uri.FromParts("package", package, FragmentBase.CurrentFragment.ToString());
            var intent = new Intent("android.settings.APPLICATION_DETAILS_SETTINGS", uri);
            intent.AddCategory(Intent.CategoryDefault);
            // NewTask opens the settings screen in its own task.
            intent.SetFlags(ActivityFlags.NewTask);
            CurrentActivity.StartActivity(intent);
        }

        public void CallPhoneNumber(string number)
        {
            try
            {
                // Blank numbers are ignored, and any exception while launching is swallowed.
                if (string.IsNullOrWhiteSpace(number))
                    return;

                // Strips all whitespace, e.g. "+49 30 1234" becomes "+49301234". ActionDial only
                // pre-fills the dialer; it does not place the call.
                var sanitizedNumber = Regex.Replace(number, @"\s", string.Empty);
                var intent = new Intent(Intent.ActionDial, Android.Net.Uri.Parse($"tel:{sanitizedNumber}"));
                CurrentActivity.StartActivity(intent);
            }
            catch (Exception)
            {
            }
        }

        public void ShareTextContent(string message, string title)
        {
            var intent = new Intent(Intent.ActionSend);
            intent.SetType("text/plain");
            intent.PutExtra(Intent.ExtraText, message);

            CurrentActivity.StartActivity(Intent.CreateChooser(intent, title));
        }

        public void OpenStoreRatingRequest()
        {
            try
            {
                // The market: scheme opens the store app. If no app handles it,
                // ActivityNotFoundException triggers the web fallback opened in a browser.
                CurrentActivity.StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("market://details?id=" + CurrentActivity.PackageName)));
            }
            catch (ActivityNotFoundException)
            {
                CurrentActivity.StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("http://play.google.com/store/apps/details?id=" + CurrentActivity.PackageName)));
            }
        }

        public void SendMail(string receiver, string subject, string body = "")
        {
            // Subject and body are URI-encoded so spaces and '&' do not break the query. SENDTO
            // with mailto limits handlers to mail apps; if none is installed, nothing happens.
            var weburi = $"mailto:{receiver}?subject={Android.Net.Uri.Encode(subject)}&body={Android.Net.Uri.Encode(body)}";
            var intent = new Intent(Intent.ActionSendto);
            intent.SetData(Android.Net.Uri.Parse(weburi));
            try
            {
                CurrentActivity.StartActivity(intent);
            }
            catch (ActivityNotFoundException)
            {
                
            }
        }

        public string GetAppVersionInfoFileName()
        {
            return APP_VERSION_INFO_FILE_NAME;
        }

        public void OpenStoreUpdateRequest()
        {
            // An update request opens the same store listing as a rating request.
            OpenStoreRatingRequest();
        }

        public string GetAppCurrentVersion()
        {
            var context = Android.App.Application.Context;
            // VersionName from the installed package info of this app.
            var version = context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionName;
            return version;
        }

        bool IsAppInstalled(string packageName)
        {
            PackageManager pm = CurrentActivity.PackageManager;
            bool isAppInstalled = false;
            try
            {
                // GetPackageInfo throws NameNotFoundException for an absent package, so the call
                // serves as an existence test.
                pm.GetPackageInfo(packageName, 0);
                isAppInstalled = true;
            }
            catch (PackageManager.NameNotFoundException)
            {
                isAppInstalled = false;
            }

            return isAppInstalled;
        }

        public void RequestCameraPermission(Action permissionGranted, Action permissionDenied)
        {
            // Both permission requests delegate to helpers on the current activity, which receive
            // the grant and deny callbacks.
            CurrentActivity.ShowCamera(permissionGranted, permissionDenied);
        }

        public void RequestLocationPermission(Action permissionGranted, Action permissionDenied)
        {
            CurrentActivity.ShowLocation(permissionGranted, permissionDenied);
        }

        public void CreateNotification(string notificationTitle, string notificationBody, IDictionary<string, string> customNotificationData)
        {
            var context = Application.Context;
            // Tapping the notification opens SplashActivity with each custom entry as a string
            // extra; customNotificationData must not be null.
            var resultIntent = new Intent(context, typeof(SplashActivity));

            foreach (var data in customNotificationData)
            {
                resultIntent.PutExtra(data.Key, data.Value);
            }

            // Builds a synthetic back stack of SplashActivity's declared parents beneath the
            // tapped intent.
            var stackBuilder = Android.Support.V4.App.TaskStackBuilder.Create(context);
            stackBuilder.AddParentStack(Java.Lang.Class.FromType(typeof(SplashActivity)));
            stackBuilder.AddNextIntent(resultIntent);

            // UpdateCurrent with request code 0 replaces the extras of an existing matching
            // pending intent with the newest data.
            var resultPendingIntent = stackBuilder.GetPendingIntent(0, (int)PendingIntentFlags.UpdateCurrent);

            var color = ResourceExtensions.GetColor(Resource.Color.primary, null);
            // Above API 23 the silhouette icon is used; API 23 and below use the full icon.
            int resourceId = Build.VERSION.SdkInt > BuildVersionCodes.M ? Resource.Drawable.icon_notification_silhouette : Resource.Drawable.icon_notification;

            var notificationManager = NotificationManager.FromContext(context);

            NotificationCompat.Builder notification;
            // Android 8+ requires a channel. It is created only when missing, so its importance,
            // light and vibration settings apply only at first creation.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                NotificationChannel nChannel = notificationManager.GetNotificationChannel(CHANNEL_ID);
                if (nChannel == null)
                {
                    NotificationImportance importance = NotificationImportance.Default;
                    nChannel = new NotificationChannel(CHANNEL_ID, CHANNEL_DESCRIPTION, importance);
                    nChannel.LightColor = (int)color;
                    nChannel.EnableVibration(true);
                    notificationManager.CreateNotificationChannel(nChannel);
                }

                notification = new NotificationCompat.Builder(context, CHANNEL_ID);
            }
            else
            {
                notification = new NotificationCompat.Builder(context);
            }

            // AutoCancel dismisses the notification on tap; BigTextStyle lets the full body show
            // when expanded.
            notification
               .SetSmallIcon(resourceId)
               .SetColor(9109)
               .SetContentTitle(notificationTitle)
               .SetContentText(notificationBody)
               .SetStyle(new NotificationCompat.BigTextStyle().BigText(notificationBody))
               .SetAutoCancel(true)
               .SetContentIntent(resultPendingIntent);

            notificationManager.Notify(NOTIFICATION_ID, notification.Build());

            // Sends the body as the event value once the notification is posted.
            _trackingService.TrackEvent(TrackingStatics.Event_Push_Notification_Dispatched, notificationBody, TrackingStatics.Category_PushNotifications);
        }
    }
}
