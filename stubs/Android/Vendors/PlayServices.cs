// Stand-in for Google Play services (Xamarin.GooglePlayServices.Basement, .Tasks, .Location, .Analytics): Play
// services report themselves available; geofences are kept by the client and each request completes at once with
// success; analytics hits are kept in memory (nothing is sent anywhere).
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Runtime;

namespace Android.Gms.Common
{
    public static class ConnectionResult
    {
        public const int Success = 0;
        public const int ServiceMissing = 1;
        public const int ServiceVersionUpdateRequired = 2;
        public const int ServiceDisabled = 3;
    }

    [Register("com/google/android/gms/common/GoogleApiAvailability", DoNotGenerateAcw = true)]
    public class GoogleApiAvailability : Java.Lang.Object
    {
        public static GoogleApiAvailability Instance { get; } = new GoogleApiAvailability();

        /// <summary>
        /// The context is ignored and the result is always Success, whatever the device, unlike
        /// Play services, which reports the real state of Play services on the device.
        /// </summary>
        public int IsGooglePlayServicesAvailable(Context context) => ConnectionResult.Success;

        public bool IsUserResolvableError(int errorCode) =>
            errorCode == ConnectionResult.ServiceMissing || errorCode == ConnectionResult.ServiceVersionUpdateRequired || errorCode == ConnectionResult.ServiceDisabled;

        public string GetErrorString(int errorCode) => errorCode switch {
            ConnectionResult.Success => "SUCCESS",
            ConnectionResult.ServiceMissing => "SERVICE_MISSING",
            ConnectionResult.ServiceVersionUpdateRequired => "SERVICE_VERSION_UPDATE_REQUIRED",
            ConnectionResult.ServiceDisabled => "SERVICE_DISABLED",
            _ => "UNKNOWN_ERROR_CODE(" + errorCode + ")",
        };
    }
}

namespace Android.Gms.Common.Apis
{
    [Register("com/google/android/gms/common/api/PendingResult", DoNotGenerateAcw = true)]
    public abstract class PendingResult : Java.Lang.Object
    {
    }
}

namespace Android.Gms.Tasks
{
    [Register("com/google/android/gms/tasks/OnCompleteListener", "", "")]
    public interface IOnCompleteListener : IJavaObject
    {
        void OnComplete(Task task);
    }

    /// <summary>A finished task: listeners added to it are called at once.</summary>
    [Register("com/google/android/gms/tasks/Task", DoNotGenerateAcw = true)]
    public class Task : Java.Lang.Object
    {
        public Task(bool isSuccessful)
        {
            IsSuccessful = isSuccessful;
        }

        public bool IsSuccessful { get; }

        public Task AddOnCompleteListener(IOnCompleteListener listener)
        {
            // The listener runs at once on the calling thread, unlike Play services, which calls
            // it on the main thread once the task completes.
            listener.OnComplete(this);
            return this;
        }
    }
}

namespace Android.Gms.Location
{
    [Register("com/google/android/gms/location/Geofence", "", "")]
    public interface IGeofence : IJavaObject
    {
        string RequestId { get; }
    }

    public static class Geofence
    {
        public const int GeofenceTransitionEnter = 1;
    }

    sealed class StoredGeofence : Java.Lang.Object, IGeofence
    {
        public string RequestId { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public float Radius { get; set; }
        public long ExpirationDuration { get; set; }
        public int TransitionTypes { get; set; }
    }

    [Register("com/google/android/gms/location/Geofence$Builder", DoNotGenerateAcw = true)]
    public class GeofenceBuilder : Java.Lang.Object
    {
        readonly StoredGeofence geofence = new StoredGeofence();

        public GeofenceBuilder SetRequestId(string requestId)
        {
            geofence.RequestId = requestId;
            return this;
        }

        public GeofenceBuilder SetCircularRegion(double latitude, double longitude, float radius)
        {
            geofence.Latitude = latitude;
            geofence.Longitude = longitude;
            geofence.Radius = radius;
            return this;
        }

        public GeofenceBuilder SetExpirationDuration(long durationMillis)
        {
            geofence.ExpirationDuration = durationMillis;
            return this;
        }

        public GeofenceBuilder SetTransitionTypes(int transitionTypes)
        {
            geofence.TransitionTypes = transitionTypes;
            return this;
        }

        /// <summary>
        /// Each call returns the same mutable geofence and nothing is checked, unlike Play
        /// services, which throws when the request id, region or transition types are not set.
        /// </summary>
        public IGeofence Build() => geofence;
    }

    [Register("com/google/android/gms/location/GeofencingRequest", DoNotGenerateAcw = true)]
    public class GeofencingRequest : Java.Lang.Object
    {
        public const int InitialTriggerEnter = 1;

        public IList<IGeofence> Geofences { get; } = new List<IGeofence>();
        public int InitialTrigger { get; private set; }

        [Register("com/google/android/gms/location/GeofencingRequest$Builder", DoNotGenerateAcw = true)]
        public class Builder : Java.Lang.Object
        {
            readonly GeofencingRequest request = new GeofencingRequest();

            public Builder AddGeofence(IGeofence geofence)
            {
                request.Geofences.Add(geofence);
                return this;
            }

            public Builder SetInitialTrigger(int initialTrigger)
            {
                request.InitialTrigger = initialTrigger;
                return this;
            }

            /// <summary>
            /// A request with no geofences is allowed here, unlike Play services, which throws when
            /// none was added.
            /// </summary>
            public GeofencingRequest Build() => request;
        }
    }

    /// <summary>Keeps the geofences added, each with the pending intent to send when it is crossed.</summary>
    [Register("com/google/android/gms/location/GeofencingClient", DoNotGenerateAcw = true)]
    public class GeofencingClient : Java.Lang.Object
    {
        public IDictionary<string, PendingIntent> Geofences { get; } = new Dictionary<string, PendingIntent>();

        public Android.Gms.Tasks.Task AddGeofences(GeofencingRequest request, PendingIntent pendingIntent)
        {
            foreach (var geofence in request.Geofences)
                Geofences[geofence.RequestId] = pendingIntent;
            // Always succeeds, with no check of location permission or of a geofence limit, unlike
            // Play services, which can fail the task; a request id added again replaces its
            // pending intent.
            return new Android.Gms.Tasks.Task(true);
        }

        public Android.Gms.Tasks.Task RemoveGeofences(IList<string> geofenceRequestIds)
        {
            foreach (var id in geofenceRequestIds)
                Geofences.Remove(id);
            return new Android.Gms.Tasks.Task(true);
        }

        public Android.Gms.Tasks.Task RemoveGeofences(PendingIntent pendingIntent)
        {
            foreach (var entry in new List<KeyValuePair<string, PendingIntent>>(Geofences))
                if (entry.Value == pendingIntent)
                    Geofences.Remove(entry.Key);
            return new Android.Gms.Tasks.Task(true);
        }
    }

    public static class LocationServices
    {
        static readonly GeofencingClient client = new GeofencingClient();

        public static GeofencingClient GetGeofencingClient(Context context) => client;
    }

    /// <summary>A geofence crossing carried by an intent: the host puts the transition and the geofence id in the
    /// extras named here.</summary>
    [Register("com/google/android/gms/location/GeofencingEvent", DoNotGenerateAcw = true)]
    public class GeofencingEvent : Java.Lang.Object
    {
        public const string ExtraTransition = "com.google.android.location.intent.extra.transition";
        public const string ExtraGeofenceId = "com.google.android.location.intent.extra.geofence_id";

        public bool HasError { get; private set; }
        public int ErrorCode { get; private set; }
        public int GeofenceTransition { get; private set; } = -1;
        public IList<IGeofence> TriggeringGeofences { get; } = new List<IGeofence>();

        public static GeofencingEvent FromIntent(Intent intent)
        {
            var e = new GeofencingEvent();
            if (intent == null || !intent.HasExtra(ExtraTransition)) {
                e.HasError = true;
                e.ErrorCode = 1000;
                return e;
            }
            e.GeofenceTransition = intent.GetIntExtra(ExtraTransition, -1);
            var id = intent.GetStringExtra(ExtraGeofenceId);
            if (id != null)
                e.TriggeringGeofences.Add(new StoredGeofence { RequestId = id });
            return e;
        }
    }
}

namespace Android.Gms.Analytics
{
    [Register("com/google/android/gms/analytics/GoogleAnalytics", DoNotGenerateAcw = true)]
    public sealed class GoogleAnalytics : Java.Lang.Object
    {
        static readonly GoogleAnalytics instance = new GoogleAnalytics();

        public static GoogleAnalytics GetInstance(Context context) => instance;

        public Tracker NewTracker(string trackingId) => new Tracker(trackingId);
    }

    /// <summary>Keeps the hits sent, in order.</summary>
    [Register("com/google/android/gms/analytics/Tracker", DoNotGenerateAcw = true)]
    public class Tracker : Java.Lang.Object
    {
        public Tracker(string trackingId)
        {
            TrackingId = trackingId;
        }

        public string TrackingId { get; }
        public string ScreenName { get; private set; }
        public IList<IDictionary<string, string>> Sent { get; } = new List<IDictionary<string, string>>();

        public void SetScreenName(string screenName) => ScreenName = screenName;

        public void Send(IDictionary<string, string> hit)
        {
            var copy = new Dictionary<string, string>(hit);
            if (ScreenName != null)
                copy["&cd"] = ScreenName;
            // Hits only accumulate in Sent, unlike Google Analytics, which dispatches them to its
            // servers.
            Sent.Add(copy);
        }
    }

    public static class HitBuilders
    {
        [Register("com/google/android/gms/analytics/HitBuilders$HitBuilder", DoNotGenerateAcw = true)]
        public class HitBuilder : Java.Lang.Object
        {
            protected readonly Dictionary<string, string> Values = new Dictionary<string, string>();

            protected HitBuilder Set(string name, string value)
            {
                Values[name] = value;
                return this;
            }

            public HitBuilder SetCustomDimension(int index, string dimension) => Set("&cd" + index, dimension);

            public IDictionary<string, string> Build() => new Dictionary<string, string>(Values);
        }

        [Register("com/google/android/gms/analytics/HitBuilders$EventBuilder", DoNotGenerateAcw = true)]
        public class EventBuilder : HitBuilder
        {
            public EventBuilder()
            {
                Set("&t", "event");
            }

            public EventBuilder SetCategory(string category) => (EventBuilder) Set("&ec", category);
            public EventBuilder SetAction(string action) => (EventBuilder) Set("&ea", action);
            public EventBuilder SetLabel(string label) => (EventBuilder) Set("&el", label);
        }

        [Register("com/google/android/gms/analytics/HitBuilders$ExceptionBuilder", DoNotGenerateAcw = true)]
        public class ExceptionBuilder : HitBuilder
        {
            public ExceptionBuilder()
            {
                Set("&t", "exception");
            }

            public ExceptionBuilder SetDescription(string description) => (ExceptionBuilder) Set("&exd", description);
            public ExceptionBuilder SetFatal(bool fatal) => (ExceptionBuilder) Set("&exf", fatal ? "1" : "0");
        }

        [Register("com/google/android/gms/analytics/HitBuilders$ScreenViewBuilder", DoNotGenerateAcw = true)]
        public class ScreenViewBuilder : HitBuilder
        {
            public ScreenViewBuilder()
            {
                Set("&t", "screenview");
            }
        }
    }
}
