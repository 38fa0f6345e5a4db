// Stands in for Xamarin.iOS CoreLocation. This host has no location hardware and no geocoding service: location
// services are off until the host turns them on, the managers know no location until the host delivers a fix (Fix),
// a region being monitored is kept and the host can enter it (Enter), and reverse geocoding answers with the nearest
// of the cities in stubs/GeocoderPlaces.cs (the list the Android stand-in's geocoder knows).
// Asking for authorisation puts the system prompt to the user while it is not determined (and once more to go from
// when in use to always); the answer goes to every manager.
using System;
using System.Collections.Generic;
using System.Linq;
using Foundation;
using LantaVo.Stubs;

namespace CoreLocation
{
    public enum CLAuthorizationStatus
    {
        NotDetermined,
        Restricted,
        Denied,
        Authorized,
        AuthorizedAlways = Authorized,
        AuthorizedWhenInUse,
    }

    public struct CLLocationCoordinate2D
    {
        public double Latitude;
        public double Longitude;

        public CLLocationCoordinate2D(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public bool IsValid() => Latitude >= -90 && Latitude <= 90 && Longitude >= -180 && Longitude <= 180;

        public override string ToString() => $"{{Latitude={Latitude}, Longitude={Longitude}}}";
    }

    public partial class CLLocation : NSObject
    {
        const double EarthRadiusMeters = 6371000;

        public CLLocation(double latitude, double longitude)
        {
            Coordinate = new CLLocationCoordinate2D(latitude, longitude);
            Timestamp = NSDate.Now;
        }

        public CLLocationCoordinate2D Coordinate { get; }
        public NSDate Timestamp { get; }
        public double HorizontalAccuracy { get; set; }

        // Great-circle distance in metres.
        public double DistanceFrom(CLLocation location)
        {
            double Rad(double degrees) => degrees * Math.PI / 180;
            var dLat = Rad(location.Coordinate.Latitude - Coordinate.Latitude);
            var dLon = Rad(location.Coordinate.Longitude - Coordinate.Longitude);
            var a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2)
                + Math.Cos(Rad(Coordinate.Latitude)) * Math.Cos(Rad(location.Coordinate.Latitude)) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
            return 2 * EarthRadiusMeters * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
        }
    }

    public partial class CLRegion : NSObject
    {
        public CLRegion(string identifier)
        {
            Identifier = identifier;
        }

        public string Identifier { get; }
        public bool NotifyOnEntry { get; set; } = true;
        public bool NotifyOnExit { get; set; } = true;
    }

    public partial class CLCircularRegion : CLRegion
    {
        public CLCircularRegion(CLLocationCoordinate2D center, double radius, string identifier) : base(identifier)
        {
            Center = center;
            Radius = radius;
        }

        public CLLocationCoordinate2D Center { get; }
        public double Radius { get; }

        public bool ContainsCoordinate(CLLocationCoordinate2D coordinate)
            => new CLLocation(Center.Latitude, Center.Longitude).DistanceFrom(new CLLocation(coordinate.Latitude, coordinate.Longitude)) <= Radius;
    }

    public partial class CLPlacemark : NSObject
    {
        public string Name { get; set; }
        public string Locality { get; set; }
        public string Country { get; set; }
        public string IsoCountryCode { get; set; }
        public CLLocation Location { get; set; }
    }

    public delegate void CLGeocodeCompletionHandler(CLPlacemark[] placemarks, NSError error);

    public partial class CLGeocoder : NSObject
    {
        // The known city nearest to the location, as a placemark; the completion handler runs on the main thread
        // later, as the answer of a geocoding request does.
        public void ReverseGeocodeLocation(CLLocation location, CLGeocodeCompletionHandler completionHandler)
        {
            var nearest = GeocoderPlaces.All.OrderBy(p => location.DistanceFrom(new CLLocation(p.Latitude, p.Longitude))).First();
            var placemark = new CLPlacemark
            {
                Name = nearest.City,
                Locality = nearest.City,
                Country = nearest.Country,
                IsoCountryCode = nearest.Code,
                Location = new CLLocation(nearest.Latitude, nearest.Longitude),
            };
            UIKit.MainThreadContext.Later(() => completionHandler?.Invoke(new[] { placemark }, null));
        }
    }

    public class CLLocationUpdatedEventArgs : EventArgs
    {
        public CLLocationUpdatedEventArgs(CLLocation newLocation, CLLocation oldLocation)
        {
            NewLocation = newLocation;
            OldLocation = oldLocation;
        }

        public CLLocation NewLocation { get; }
        public CLLocation OldLocation { get; }
    }

    public class CLLocationsUpdatedEventArgs : EventArgs
    {
        public CLLocationsUpdatedEventArgs(CLLocation[] locations) { Locations = locations; }
        public CLLocation[] Locations { get; }
    }

    public class CLRegionEventArgs : EventArgs
    {
        public CLRegionEventArgs(CLRegion region) { Region = region; }
        public CLRegion Region { get; }
    }

    public class CLAuthorizationChangedEventArgs : EventArgs
    {
        public CLAuthorizationChangedEventArgs(CLAuthorizationStatus status) { Status = status; }
        public CLAuthorizationStatus Status { get; }
    }

    public partial class CLLocationManagerDelegate : NSObject
    {
        public virtual void AuthorizationChanged(CLLocationManager manager, CLAuthorizationStatus status) { }
        public virtual void UpdatedLocation(CLLocationManager manager, CLLocation newLocation, CLLocation oldLocation) { }
        public virtual void LocationsUpdated(CLLocationManager manager, CLLocation[] locations) { }
        public virtual void RegionEntered(CLLocationManager manager, CLRegion region) { }
        public virtual void RegionLeft(CLLocationManager manager, CLRegion region) { }
        public virtual void Failed(CLLocationManager manager, NSError error) { }
    }

    public partial class CLLocationManager : NSObject
    {
        // Every manager the app has made: the system tells each of them.
        static readonly List<CLLocationManager> Managers = new List<CLLocationManager>();
        static bool _asking;
        static bool _askedForAlways;
        static Action<CLAuthorizationStatus> _waiting;

        readonly List<CLRegion> _monitored = new List<CLRegion>();
        bool _locationRequested;

        public CLLocationManager()
        {
            lock (Managers)
                Managers.Add(this);
        }

        static CLLocationManager[] All
        {
            get
            {
                lock (Managers)
                    return Managers.ToArray();
            }
        }

        public static bool LocationServicesEnabled { get; set; }

        public static CLAuthorizationStatus Status { get; set; } = CLAuthorizationStatus.NotDetermined;

        public virtual CLLocationManagerDelegate Delegate { get; set; }
        public virtual CLLocation Location { get; private set; }
        public virtual double DesiredAccuracy { get; set; }
        public virtual double DistanceFilter { get; set; }
        public virtual bool AllowsBackgroundLocationUpdates { get; set; }
        public virtual bool IsUpdatingLocation { get; private set; }
        public virtual NSSet<CLRegion> MonitoredRegions => new NSSet<CLRegion>(_monitored.ToArray());

        public event EventHandler<CLLocationUpdatedEventArgs> UpdatedLocation;
        public event EventHandler<CLLocationsUpdatedEventArgs> LocationsUpdated;
        public event EventHandler<CLRegionEventArgs> RegionEntered;
        public event EventHandler<CLRegionEventArgs> RegionLeft;
        public event EventHandler<CLAuthorizationChangedEventArgs> AuthorizationChanged;

        public virtual void RequestWhenInUseAuthorization() => Authorize(CLAuthorizationStatus.AuthorizedWhenInUse, null);
        public virtual void RequestAlwaysAuthorization() => Authorize(CLAuthorizationStatus.AuthorizedAlways, null);
        public virtual void StartUpdatingLocation() => IsUpdatingLocation = true;
        public virtual void StopUpdatingLocation() => IsUpdatingLocation = false;
        public virtual void RequestLocation() => _locationRequested = true;

        // The system prompt for the authorisation wanted, if the user is still to be asked; `answered` gets the status
        // then (at once when nobody is asked; a request made while a prompt is up waits for its answer).
        internal static void Authorize(CLAuthorizationStatus wanted, Action<CLAuthorizationStatus> answered)
        {
            var always = wanted == CLAuthorizationStatus.AuthorizedAlways;
            if (_asking)
            {
                _waiting += answered;
                return;
            }
            if (!(Status == CLAuthorizationStatus.NotDetermined || always && Status == CLAuthorizationStatus.AuthorizedWhenInUse && !_askedForAlways))
            {
                answered?.Invoke(Status);
                return;
            }
            _asking = true;
            _askedForAlways |= always;
            var title = always && Status == CLAuthorizationStatus.AuthorizedWhenInUse
                ? $"Allow {UIKit.SystemPrompt.AppName} to also use your location even when you are not using the app?"
                : $"Allow {UIKit.SystemPrompt.AppName} to use your location?";
            UIKit.SystemPrompt.Ask(title, always ? "NSLocationAlwaysAndWhenInUseUsageDescription" : "NSLocationWhenInUseUsageDescription", allowed =>
            {
                _asking = false;
                var status = allowed ? wanted : Status == CLAuthorizationStatus.NotDetermined ? CLAuthorizationStatus.Denied : Status;
                if (status != Status)
                    foreach (var manager in All)
                        manager.ChangeAuthorization(status);
                answered?.Invoke(status);
                var waiting = _waiting;
                _waiting = null;
                waiting?.Invoke(status);
            });
        }

        // A position fix, as the host delivers it: with location services on and the app authorised, every manager
        // knows it, and those updating the location or asked for it once are told. False when none is told.
        internal static bool Fix(CLLocation location)
        {
            if (!LocationServicesEnabled || Status != CLAuthorizationStatus.AuthorizedWhenInUse && Status != CLAuthorizationStatus.AuthorizedAlways)
                return false;
            var told = false;
            foreach (var manager in All)
            {
                if (manager.IsUpdatingLocation || manager._locationRequested)
                {
                    manager._locationRequested = false;
                    manager.DeliverLocation(location);
                    told = true;
                }
                manager.Location = location;
            }
            return told;
        }

        // Entering a region, as the host delivers it: the managers that monitor a region of that identifier are told.
        // False when none does.
        internal static bool Enter(string identifier)
        {
            var told = false;
            foreach (var manager in All.Where(m => m._monitored.Any(r => r.Identifier == identifier)))
            {
                manager.EnterRegion(identifier);
                told = true;
            }
            return told;
        }

        internal static string MonitoredIdentifiers => string.Join(", ", All.SelectMany(m => m._monitored.Select(r => r.Identifier)).Distinct().DefaultIfEmpty("none"));

        public virtual void StartMonitoring(CLRegion region)
        {
            _monitored.RemoveAll(r => r.Identifier == region.Identifier);
            _monitored.Add(region);
        }

        public virtual void StopMonitoring(CLRegion region) => _monitored.Remove(region);

        // A position fix, as the stand-in host delivers it.
        public void DeliverLocation(CLLocation location)
        {
            var old = Location;
            Location = location;
            Delegate?.UpdatedLocation(this, location, old);
            Delegate?.LocationsUpdated(this, new[] { location });
            UpdatedLocation?.Invoke(this, new CLLocationUpdatedEventArgs(location, old));
            LocationsUpdated?.Invoke(this, new CLLocationsUpdatedEventArgs(new[] { location }));
        }

        // Crossing into a monitored region, as the stand-in host delivers it.
        public void EnterRegion(string identifier)
        {
            var region = _monitored.FirstOrDefault(r => r.Identifier == identifier);
            if (region == null)
                return;
            Delegate?.RegionEntered(this, region);
            RegionEntered?.Invoke(this, new CLRegionEventArgs(region));
        }

        public void LeaveRegion(string identifier)
        {
            var region = _monitored.FirstOrDefault(r => r.Identifier == identifier);
            if (region == null)
                return;
            Delegate?.RegionLeft(this, region);
            RegionLeft?.Invoke(this, new CLRegionEventArgs(region));
        }

        public void ChangeAuthorization(CLAuthorizationStatus status)
        {
            Status = status;
            Delegate?.AuthorizationChanged(this, status);
            AuthorizationChanged?.Invoke(this, new CLAuthorizationChangedEventArgs(status));
        }
    }
}
