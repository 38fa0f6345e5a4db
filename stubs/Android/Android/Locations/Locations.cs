// Stand-in for Android.Locations (Mono.Android): the device's location as the host stand-in sets it. With no position
// fix and no provider switched on (the default), the app sees location as off; Deliver hands a new fix to the
// listeners. The geocoder knows the small list of cities with their countries in stubs/GeocoderPlaces.cs: a position
// gives the nearest of them, a name the ones so called.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using LantaVo.Stubs;

namespace Android.Locations
{
    public enum Accuracy
    {
        NoRequirement = 0,
        Fine = 1,
        Coarse = 2,
    }

    public enum Power
    {
        NoRequirement = 0,
        Low = 1,
        Medium = 2,
        High = 3,
    }

    public enum Availability
    {
        OutOfService = 0,
        TemporarilyUnavailable = 1,
        Available = 2,
    }

    [Register("android/location/Criteria", DoNotGenerateAcw = true)]
    public class Criteria : Java.Lang.Object
    {
        public Accuracy Accuracy { get; set; }
        public Power PowerRequirement { get; set; }
    }

    [Register("android/location/Location", DoNotGenerateAcw = true)]
    public class Location : Java.Lang.Object
    {
        public Location(string provider)
        {
            Provider = provider;
        }

        public string Provider { get; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public float Accuracy { get; set; }

        /// <summary>The great-circle distance in metres.</summary>
        public float DistanceTo(Location dest)
        {
            const double earthRadius = 6371008.8;
            double lat1 = Latitude * Math.PI / 180, lat2 = dest.Latitude * Math.PI / 180;
            double dLat = lat2 - lat1, dLon = (dest.Longitude - Longitude) * Math.PI / 180;
            double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) + Math.Cos(lat1) * Math.Cos(lat2) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
            return (float) (2 * earthRadius * Math.Asin(Math.Min(1, Math.Sqrt(a))));
        }
    }

    [Register("android/location/Address", DoNotGenerateAcw = true)]
    public class Address : Java.Lang.Object
    {
        public Address(Java.Util.Locale locale)
        {
            Locale = locale;
        }

        public Java.Util.Locale Locale { get; }
        public string CountryName { get; set; }
        public string CountryCode { get; set; }
        public string Locality { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    [Register("android/location/LocationListener", "", "")]
    public interface ILocationListener : IJavaObject
    {
        void OnLocationChanged(Location location);
        void OnProviderDisabled(string provider);
        void OnProviderEnabled(string provider);
        void OnStatusChanged(string provider, Availability status, Bundle extras);
    }

    [Register("android/location/LocationManager", DoNotGenerateAcw = true)]
    public class LocationManager : Java.Lang.Object
    {
        public const string GpsProvider = "gps";
        public const string NetworkProvider = "network";
        public const string PassiveProvider = "passive";

        readonly List<ILocationListener> listeners = new List<ILocationListener>();
        readonly List<PendingIntent> proximityAlerts = new List<PendingIntent>();

        /// <summary>The providers switched on, as the host sets them.</summary>
        public static IList<string> EnabledProviders { get; } = new List<string>();

        /// <summary>The last position fix, as the host sets it.</summary>
        public static Location LastKnown { get; set; }

        public IList<string> GetProviders(bool enabledOnly) =>
            enabledOnly ? new List<string>(EnabledProviders) : new List<string> { GpsProvider, NetworkProvider, PassiveProvider };

        public string GetBestProvider(Criteria criteria, bool enabledOnly)
        {
            var providers = GetProviders(enabledOnly);
            return providers.Count > 0 ? providers[0] : null;
        }

        public bool IsProviderEnabled(string provider) => EnabledProviders.Contains(provider);

        public Location GetLastKnownLocation(string provider) => IsProviderEnabled(provider) ? LastKnown : null;

        public void RequestLocationUpdates(string provider, long minTime, float minDistance, ILocationListener listener)
        {
            if (!listeners.Contains(listener))
                listeners.Add(listener);
        }

        public void RemoveUpdates(ILocationListener listener) => listeners.Remove(listener);

        public void AddProximityAlert(double latitude, double longitude, float radius, long expiration, PendingIntent intent) =>
            proximityAlerts.Add(intent);

        public void RemoveProximityAlert(PendingIntent intent) => proximityAlerts.Remove(intent);

        /// <summary>A new position fix, as the host delivers it.</summary>
        public void Deliver(Location location)
        {
            LastKnown = location;
            foreach (var listener in listeners.ToArray())
                listener.OnLocationChanged(location);
        }
    }

    [Register("android/location/Geocoder", DoNotGenerateAcw = true)]
    public sealed class Geocoder : Java.Lang.Object
    {
        readonly Java.Util.Locale locale;

        public Geocoder(Context context) : this(context, Java.Util.Locale.Default) { }

        public Geocoder(Context context, Java.Util.Locale locale)
        {
            this.locale = locale;
        }

        Address ToAddress((string City, string Country, string Code, double Latitude, double Longitude) place) =>
            new Address(locale) { Locality = place.City, CountryName = place.Country, CountryCode = place.Code, Latitude = place.Latitude, Longitude = place.Longitude };

        /// <summary>The known place nearest to the position.</summary>
        public Task<IList<Address>> GetFromLocationAsync(double latitude, double longitude, int maxResults)
        {
            var here = new Location(null) { Latitude = latitude, Longitude = longitude };
            var nearest = GeocoderPlaces.All.OrderBy(p => here.DistanceTo(new Location(null) { Latitude = p.Latitude, Longitude = p.Longitude })).Take(Math.Min(1, maxResults));
            return Task.FromResult<IList<Address>>(nearest.Select(ToAddress).ToList());
        }

        /// <summary>The known places of that name.</summary>
        public Task<IList<Address>> GetFromLocationNameAsync(string locationName, int maxResults) =>
            Task.FromResult<IList<Address>>(GeocoderPlaces.All.Where(p => string.Equals(p.City, locationName?.Trim(), StringComparison.OrdinalIgnoreCase))
                .Take(maxResults).Select(ToAddress).ToList());
    }
}
