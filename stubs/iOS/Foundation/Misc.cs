// Stands in for the Xamarin.iOS Foundation services the app calls: NSLocale, NSTimeZone, NSCalendar,
// NSDateComponents, NSUserDefaults (kept in memory), NSNotificationCenter, NSProcessInfo, NSKeyedArchiver and
// NSKeyedUnarchiver (a JSON archive of strings, numbers, data, arrays and dictionaries), NSIndexPath, NSItemProvider,
// NSUserActivity.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace Foundation
{
    public partial class NSLocale : NSObject
    {
        readonly CultureInfo _culture;

        public NSLocale(string identifier)
        {
            _culture = new CultureInfo(identifier.Replace('_', '-'));
        }

        public static NSLocale CurrentLocale => new NSLocale(CultureInfo.CurrentCulture.Name.Length == 0 ? "en-US" : CultureInfo.CurrentCulture.Name);

        // The user's languages in order: the AppleLanguages default where it is set (the app may set its own), else the
        // system's language.
        public static string[] PreferredLanguages
            => (NSUserDefaults.StandardUserDefaults.ValueForKey(new NSString("AppleLanguages")) as NSArray)?.ToArray().Select(language => language.ToString()).ToArray()
                ?? new[] { CultureInfo.CurrentUICulture.Name.Length == 0 ? "en" : CultureInfo.CurrentUICulture.Name };

        public string Identifier => _culture.Name.Replace('-', '_');
        public string LanguageCode => _culture.TwoLetterISOLanguageName;
        public string CountryCode => _culture.Name.Contains('-') ? _culture.Name.Split('-').Last() : null;
        public string DecimalSeparator => _culture.NumberFormat.NumberDecimalSeparator;
    }

    public partial class NSTimeZone : NSObject
    {
        NSTimeZone(TimeZoneInfo zone)
        {
            Zone = zone;
        }

        internal TimeZoneInfo Zone { get; }

        public string Name => Zone.Id;

        public static NSTimeZone LocalTimeZone => new NSTimeZone(TimeZoneInfo.Local);

        public static NSTimeZone FromName(string tzName)
        {
            if (tzName == "UTC" || tzName == "GMT")
                return new NSTimeZone(TimeZoneInfo.Utc);
            return TimeZoneInfo.TryFindSystemTimeZoneById(tzName, out var zone) ? new NSTimeZone(zone) : null;
        }
    }

    public enum NSCalendarType
    {
        Gregorian,
    }

    public partial class NSDateComponents : NSObject
    {
        public nint Year { get; set; }
        public nint Month { get; set; }
        public nint Day { get; set; }
        public nint Hour { get; set; }
        public nint Minute { get; set; }
        public nint Second { get; set; }
        public nint Nanosecond { get; set; }
    }

    public partial class NSCalendar : NSObject
    {
        public NSCalendar(NSCalendarType calendarType)
        {
            CalendarType = calendarType;
        }

        public NSCalendarType CalendarType { get; }

        public NSTimeZone TimeZone { get; set; } = NSTimeZone.LocalTimeZone;

        public NSDate DateFromComponents(NSDateComponents comps)
        {
            // NSCalendar rolls over out-of-range components, but DateTime throws on them. Hour 25
            // raises ArgumentOutOfRangeException here instead of giving 01:00 the next day. A
            // Month or Day of 0 becomes 1, and Nanosecond is cut down to 100 ns ticks, so 250
            // becomes 2 ticks.
            var local = new DateTime((int)comps.Year, (int)Math.Max(1, comps.Month), (int)Math.Max(1, comps.Day),
                (int)comps.Hour, (int)comps.Minute, (int)comps.Second, DateTimeKind.Unspecified).AddTicks(comps.Nanosecond / 100);
            return (NSDate)TimeZoneInfo.ConvertTimeToUtc(local, TimeZone.Zone);
        }
    }

    public partial class NSUserDefaults : NSObject
    {
        static NSUserDefaults _standard;

        readonly Dictionary<string, NSObject> _store = new Dictionary<string, NSObject>();

        public static NSUserDefaults StandardUserDefaults => _standard ??= new NSUserDefaults();

        public override void SetValueForKey(NSObject value, NSString key) => _store[key.ToString()] = value;

        public override NSObject ValueForKey(NSString key) => _store.TryGetValue(key.ToString(), out var value) ? value : null;

        public void SetString(string value, string defaultName) => _store[defaultName] = value == null ? null : new NSString(value);
        public void SetBool(bool value, string defaultName) => _store[defaultName] = new NSNumber(value);
        public void SetInt(nint value, string defaultName) => _store[defaultName] = new NSNumber(value);
        public void SetDouble(double value, string defaultName) => _store[defaultName] = new NSNumber(value);

        public string StringForKey(string defaultName) => _store.TryGetValue(defaultName, out var value) ? value?.ToString() : null;
        public bool BoolForKey(string defaultName) => _store.TryGetValue(defaultName, out var value) && value is NSNumber n && n.BoolValue;
        public nint IntForKey(string defaultName) => _store.TryGetValue(defaultName, out var value) && value is NSNumber n ? n.NIntValue : 0;
        public double DoubleForKey(string defaultName) => _store.TryGetValue(defaultName, out var value) && value is NSNumber n ? n.DoubleValue : 0;
        public NSDictionary DictionaryForKey(string defaultName) => _store.TryGetValue(defaultName, out var value) ? value as NSDictionary : null;
        public string[] StringArrayForKey(string defaultName)
            => _store.TryGetValue(defaultName, out var value) && value is NSArray a ? a.Select(o => o?.ToString()).ToArray() : null;

        public void RemoveObject(string defaultName) => _store.Remove(defaultName);

        /// <summary>
        /// Nothing is written to disk: values live only in the in-memory store for this run, unlike
        /// NSUserDefaults, which persists them.
        /// </summary>
        public bool Synchronize() => true;
    }

    public partial class NSNotification : NSObject
    {
        public NSNotification(NSString name, NSObject obj, NSDictionary userInfo)
        {
            Name = name;
            Object = obj;
            UserInfo = userInfo;
        }

        public NSString Name { get; }
        public NSObject Object { get; }
        public NSDictionary UserInfo { get; }
    }

    public partial class NSNotificationCenter : NSObject
    {
        static NSNotificationCenter _default;

        readonly List<Observer> _observers = new List<Observer>();

        sealed class Observer : NSObject
        {
            public NSString Name;
            public Action<NSNotification> Handler;
        }

        public static NSNotificationCenter DefaultCenter => _default ??= new NSNotificationCenter();

        public NSObject AddObserver(NSString aName, Action<NSNotification> notify)
        {
            var observer = new Observer { Name = aName, Handler = notify };
            _observers.Add(observer);
            return observer;
        }

        /// <summary>
        /// The sender filter is ignored, so the observer gets every notification of that name.
        /// NSNotificationCenter would pass on only those posted by fromObject.
        /// </summary>
        public NSObject AddObserver(NSString aName, Action<NSNotification> notify, NSObject fromObject) => AddObserver(aName, notify);

        public void RemoveObserver(NSObject observer)
        {
            _observers.RemoveAll(o => o == observer);
        }

        public void RemoveObservers(IEnumerable<NSObject> keys)
        {
            foreach (var key in keys.ToArray())
                RemoveObserver(key);
        }

        public void PostNotificationName(string aName, NSObject anObject, NSDictionary aUserInfo)
        {
            var notification = new NSNotification(new NSString(aName), anObject, aUserInfo);
            // An observer added with a null name matches no notification here, while
            // NSNotificationCenter delivers every notification to it.
            foreach (var observer in _observers.Where(o => o.Name?.ToString() == aName).ToArray())
                observer.Handler(notification);
        }

        public void PostNotificationName(string aName, NSObject anObject) => PostNotificationName(aName, anObject, null);
    }

    public partial class NSProcessInfo : NSObject
    {
        static NSProcessInfo _info;

        public static NSProcessInfo ProcessInfo => _info ??= new NSProcessInfo();

        public string OperatingSystemVersionString => "Version " + UIKit.UIDevice.CurrentDevice.SystemVersion;

        public string[] Arguments => Environment.GetCommandLineArgs();

    }

    public static class NSKeyedArchiver
    {
        /// <summary>
        /// requiringSecureCoding is ignored, and the archive is JSON rather than the keyed property
        /// list Foundation writes, so only this unarchiver can read it. Every NSNumber is stored as
        /// a double: NSNumber(true) archives as 1 and comes back as 1.0, and integers beyond 2^53
        /// lose precision.
        /// </summary>
        public static NSData GetArchivedData(NSObject obj, bool requiringSecureCoding, out NSError error)
        {
            error = null;
            var node = ToJson(obj);
            if (node == null && obj != null)
            {
                error = new NSError(new NSString("NSCocoaErrorDomain"), 4866);
                return null;
            }
            return NSData.FromString(node?.ToJsonString() ?? "null");
        }

        static JsonNode ToJson(NSObject obj)
        {
            switch (obj)
            {
                case null: return null;
                case NSString s: return new JsonObject { ["s"] = s.ToString() };
                case NSNumber n: return new JsonObject { ["n"] = n.DoubleValue };
                case NSData d: return new JsonObject { ["d"] = Convert.ToBase64String(d.ToArray()) };
                case NSDictionary dict:
                    var entries = new JsonArray();
                    foreach (var pair in dict)
                        entries.Add(new JsonArray(ToJson(pair.Key), ToJson(pair.Value)));
                    return new JsonObject { ["m"] = entries };
                case NSArray array:
                    return new JsonObject { ["a"] = new JsonArray(array.Select(ToJson).ToArray()) };
                default: return null;
            }
        }

        internal static NSObject FromJson(JsonNode node)
        {
            if (node is not JsonObject o)
                return null;
            if (o.TryGetPropertyValue("s", out var s)) return new NSString(s.GetValue<string>());
            if (o.TryGetPropertyValue("n", out var n)) return new NSNumber(n.GetValue<double>());
            if (o.TryGetPropertyValue("d", out var d)) return NSData.FromArray(Convert.FromBase64String(d.GetValue<string>()));
            if (o.TryGetPropertyValue("a", out var a)) return NSArray.FromNSObjects(a.AsArray().Select(FromJson).ToArray());
            if (o.TryGetPropertyValue("m", out var m))
            {
                var dict = new NSMutableDictionary();
                foreach (var entry in m.AsArray())
                    dict.Add(FromJson(entry[0]), FromJson(entry[1]));
                return dict;
            }
            return null;
        }
    }

    public static class NSKeyedUnarchiver
    {
        public static NSObject GetUnarchivedObject(Type cls, NSData data, out NSError error)
        {
            error = null;
            try
            {
                var obj = NSKeyedArchiver.FromJson(JsonNode.Parse(data.ToString()));
                if (obj != null && cls.IsInstanceOfType(obj))
                    return obj;
            }
            catch (JsonException)
            {
            }
            error = new NSError(new NSString("NSCocoaErrorDomain"), 4864);
            return null;
        }
    }

    // Row and section are ints, as the app indexes its lists with them.
    public partial class NSIndexPath : NSObject
    {
        NSIndexPath(nint row, nint section)
        {
            Row = (int)row;
            Section = (int)section;
        }

        public int Row { get; }
        public int Section { get; }
        public int Item => Row;

        public static NSIndexPath FromRowSection(nint row, nint section) => new NSIndexPath(row, section);
        public static NSIndexPath FromItemSection(nint item, nint section) => new NSIndexPath(item, section);

        public override bool Equals(object obj) => obj is NSIndexPath other && other.Row == Row && other.Section == Section;
        public override int GetHashCode() => HashCode.Combine(Row, Section);
        public override string Description => $"{{{Section}, {Row}}}";
    }

    public partial class NSItemProvider : NSObject
    {
        public NSItemProvider(NSObject item)
        {
            Item = item;
        }

        public NSObject Item { get; }
    }

    public partial class NSUserActivity : NSObject
    {
        public NSUserActivity(string activityType)
        {
            ActivityType = activityType;
        }

        public string ActivityType { get; }
        public NSUrl WebPageUrl { get; set; }
        public NSDictionary UserInfo { get; set; }
    }
}
