// Stands in for the Firebase iOS SDKs the app calls (Core, Analytics, Crashlytics, CloudMessaging, DynamicLinks,
// RemoteConfig). No Firebase service is reachable here: analytics events, user properties and recorded exceptions are
// kept in memory, messaging issues a registration token for the run once Firebase is configured, there is no dynamic
// link, and remote config answers with the defaults read from the bundle's plist (a fetch fails).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Foundation;

namespace Firebase
{
    internal static class Framework { }
}

namespace Firebase.Core
{
    public static class App
    {
        public static bool IsConfigured { get; private set; }

        public static void Configure() => IsConfigured = true;
    }
}

namespace Firebase.Analytics
{
    public static class Analytics
    {
        static readonly List<(string name, NSDictionary<NSString, NSObject> parameters)> Events = new List<(string, NSDictionary<NSString, NSObject>)>();
        static readonly Dictionary<string, string> UserProperties = new Dictionary<string, string>();

        public static string UserId { get; private set; }

        public static IReadOnlyList<(string name, NSDictionary<NSString, NSObject> parameters)> LoggedEvents => Events;

        public static void LogEvent(string name, NSDictionary<NSString, NSObject> parameters) => Events.Add((name, parameters));

        /// <summary>
        /// Firebase Analytics logs the parameters given. This overload records only the event name,
        /// with null parameters, so LoggedEvents shows nothing that was passed this way.
        /// </summary>
        public static void LogEvent(string name, Dictionary<object, object> parameters) => Events.Add((name, null));

        public static void SetUserId(string userId) => UserId = userId;

        public static void SetUserProperty(string value, string name) => UserProperties[name] = value;

        public static string GetUserProperty(string name) => UserProperties.TryGetValue(name, out var value) ? value : null;

        public static void HandleOpenUrl(NSUrl url) { }

        public static void HandleUserActivity(NSObject userActivity) { }

        public static void HandleEventsForBackgroundUrlSession(string identifier, Action completionHandler) => completionHandler?.Invoke();
    }
}

namespace Firebase.Crashlytics
{
    public class ExceptionModel : NSObject
    {
        public ExceptionModel(string name, string reason)
        {
            Name = name;
            Reason = reason;
        }

        public string Name { get; }
        public string Reason { get; }
    }

    public class Crashlytics : NSObject
    {
        static Crashlytics _shared;

        readonly List<ExceptionModel> _recorded = new List<ExceptionModel>();

        public static Crashlytics SharedInstance => _shared ??= new Crashlytics();

        /// <summary>
        /// Always false here, while Crashlytics reports true after a run that crashed.
        /// </summary>
        public bool DidCrashDuringPreviousExecution => false;

        public IReadOnlyList<ExceptionModel> RecordedExceptions => _recorded;

        public void Init() { }

        /// <summary>
        /// No report is sent or deleted here, and SetUserId and Log below keep nothing. Crashlytics
        /// attaches the user ID and the log lines to its reports.
        /// </summary>
        public void SendUnsentReports() { }

        public void DeleteUnsentReports() { }

        public void RecordExceptionModel(ExceptionModel exceptionModel) => _recorded.Add(exceptionModel);

        public void RecordError(NSError error) => _recorded.Add(new ExceptionModel(error.Domain, error.LocalizedDescription));

        public void SetUserId(string userId) { }

        public void Log(string msg) { }
    }
}

namespace Firebase.CloudMessaging
{
    public class Messaging : NSObject
    {
        static Messaging _shared;

        public static Messaging SharedInstance => _shared ??= new Messaging();

        public NSData ApnsToken { get; set; }

        static readonly string Token = Guid.NewGuid().ToString("N");

        // The registration token, issued for the run once Firebase is configured.
        public string FcmToken => Core.App.IsConfigured ? Token : null;

        public bool AutoInitEnabled { get; set; }
    }
}

namespace Firebase.DynamicLinks
{
    public class DynamicLink : NSObject
    {
        public NSUrl Url { get; internal set; }
    }

    public class DynamicLinks : NSObject
    {
        static DynamicLinks _shared;

        public static DynamicLinks SharedInstance => _shared ??= new DynamicLinks();

        // No link service resolves links here, so no URL is a dynamic link.
        public DynamicLink FromCustomSchemeUrl(NSUrl url) => null;

        public Task<DynamicLink> HandleUniversalLinkAsync(NSUrl url) => Task.FromResult<DynamicLink>(null);
    }
}

namespace Firebase.RemoteConfig
{
    public enum RemoteConfigFetchStatus : long
    {
        NoFetchYet,
        Success,
        Failure,
        Throttled,
    }

    public enum RemoteConfigFetchAndActivateStatus : long
    {
        SuccessFetchedFromRemote,
        SuccessUsingPreFetchedData,
        Error,
    }

    public class RemoteConfigSettings : NSObject
    {
        public double MinimumFetchInterval { get; set; } = 43200;
        public double FetchTimeout { get; set; } = 60;
    }

    public class RemoteConfigValue : NSObject
    {
        internal RemoteConfigValue(string value)
        {
            StringValue = value;
        }

        public string StringValue { get; }
        public NSNumber NumberValue => double.TryParse(StringValue, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var d) ? new NSNumber(d) : new NSNumber(0);
        public bool BoolValue => StringValue is "true" or "1" or "YES" or "yes";
    }

    public class RemoteConfig : NSObject
    {
        static RemoteConfig _shared;

        readonly Dictionary<string, string> _defaults = new Dictionary<string, string>();

        public static RemoteConfig SharedInstance => _shared ??= new RemoteConfig();

        public RemoteConfigSettings ConfigSettings { get; set; } = new RemoteConfigSettings();

        public RemoteConfigFetchStatus LastFetchStatus { get; private set; }

        public RemoteConfigValue this[string key] => new RemoteConfigValue(_defaults.TryGetValue(key, out var value) ? value : string.Empty);

        public void SetDefaults(NSDictionary<NSString, NSObject> defaults)
        {
            foreach (var pair in defaults)
                _defaults[pair.Key.ToString()] = pair.Value?.ToString();
        }

        // Reads the defaults from the bundle's property list of that name.
        public void SetDefaults(string fileName)
        {
            var path = NSBundle.MainBundle.PathForResource(fileName, "plist");
            if (path != null && PropertyList.Load(path) is NSDictionary defaults)
                foreach (var pair in defaults)
                    _defaults[pair.Key.ToString()] = pair.Value is NSNumber n && (n.StringValue == "True" || n.StringValue == "False")
                        ? n.StringValue.ToLowerInvariant() : pair.Value?.ToString();
        }

        public Task<RemoteConfigFetchStatus> FetchAsync(double expirationDuration)
        {
            LastFetchStatus = RemoteConfigFetchStatus.Failure;
            return Task.FromResult(LastFetchStatus);
        }

        public Task<RemoteConfigFetchAndActivateStatus> FetchAndActivateAsync() => Task.FromResult(RemoteConfigFetchAndActivateStatus.Error);

        public Task<bool> ActivateAsync() => Task.FromResult(false);
    }
}
