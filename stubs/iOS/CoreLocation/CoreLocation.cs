// Stands in for Xamarin.iOS CoreLocation. This host has no location hardware and no geocoding service: location
// services are off, the manager knows no location until the host delivers one (DeliverLocation, EnterRegion,
// LeaveRegion), a region being monitored is kept, and reverse geocoding answers with an error.
using System;
using System.Collections.Generic;
using System.Linq;
using Foundation;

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
        public void ReverseGeocodeLocation(CLLocation location, CLGeocodeCompletionHandler completionHandler)
            => completionHandler?.Invoke(null, new NSError(new NSString("kCLErrorDomain"), 2));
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
        readonly List<CLRegion> _monitored = new List<CLRegion>();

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

        public virtual void RequestWhenInUseAuthorization() { }
        public virtual void RequestAlwaysAuthorization() { }
        public virtual void StartUpdatingLocation() => IsUpdatingLocation = true;
        public virtual void StopUpdatingLocation() => IsUpdatingLocation = false;
        public virtual void RequestLocation() { }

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
