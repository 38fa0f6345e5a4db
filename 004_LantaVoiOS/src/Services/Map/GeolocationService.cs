/*
 * Tracks the user's city on iOS. CoreLocation updates are reverse-geocoded into GeoCity and
 * announced through GeoCityChanged; when location services are off or permission is missing, the
 * city comes from an IP-based lookup instead. It also supplies the current coordinates, a
 * point-in-circle check, carrier country codes, and a when-in-use permission answer kept in
 * preferences. The CLLocationManager it creates is handed to the geofence service through
 * GetLocationManager, so region monitoring and location updates share one manager. The newer and
 * the older geolocation interfaces are both served by this one instance.
 */
using System;
using System.Linq;
using CoreLocation;
using LantaVo.Portable.Common;
using LantaVo.Portable.Merchants;
using LantaVo.Portable.Services;
using LantaVo.Portable.Utilities;
using Microsoft.Maui.ApplicationModel;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Storage;
using LantaVo.Portable.Services.Merchants;
using System.Threading.Tasks;
using System.Globalization;
using CoreTelephony;
using LantaVo.Portable.Identifiers;

namespace LantaVo.iOS.Services.Map
{
    internal class GeolocationService : IGeolocationService, IGeoLocationService
    {
        readonly IPreferencesService _preferencesService;
        readonly ITrackingService _trackingService;
        readonly ILocalCache _localCache;

        readonly IpResourceService _ipResourceService;
        readonly CLLocationManager _locationManager;
        CLGeocoder _geocoder;
        bool _isUserB2C;

        public GeolocationService(IPreferencesService preferencesService, ITrackingService trackingService, ILocalCache localCache, IpResourceService ipResourceService)
        {
            _preferencesService = preferencesService;
            _trackingService = trackingService;
            _localCache = localCache;
            _ipResourceService = ipResourceService;
            _locationManager = new CLLocationManager();
            _geocoder = new CLGeocoder();
            // Only the newest location in each delivered batch is geocoded.
            _locationManager.LocationsUpdated += (sender, e) => OnLocationChanged(e.Locations.Last());
        }

        public City GeoCity { get; set; }

        public bool IsUserB2C
        {
            // The setter only sets a flag; the getter can still return true through the country
            // check below.
            set { _isUserB2C = value; }
            get
            {
                // Example: GeoCity code "de" with active countries ["DE"] gives true even when the
                // flag is false; a missing cache, B2C settings or country list gives false.
                return _isUserB2C || _localCache?.AppSettings?.B2C?.ActiveCountries?.Contains(GeoCity?.CountryCodeTwoLetter?.ToUpperInvariant() ?? string.Empty) == true;
            }
        }
  

        #region Events

        public event EventHandler GeoCityChanged;

        public event EventHandler<bool> AuthorizationChanged;

        #endregion

        public async Task Start()
        {
            // This only checks the when-in-use permission and never prompts;
            // AskForOSLocationUsageAsync is what prompts.
            var hasPermission = await Permissions.CheckStatusAsync<Permissions.LocationWhenInUse>() == PermissionStatus.Granted;

            if (IsOSGeolocationEnabled() && hasPermission)
            {
                _locationManager.StartUpdatingLocation();
                // The last known fix, if there is one, is geocoded now, so GeoCity does not wait
                // for the first update.
                if (_locationManager.Location != null)
                {
                    OnLocationChanged(_locationManager.Location);
                }
            }
            else
            {
                // This is the fallback when services are off or permission is missing;
                // GeoCityChanged fires only if the lookup returned a city.
                GeoCity = await _ipResourceService.GetCity();

                if (GeoCity != null)
                    OnGeoCityChanged(EventArgs.Empty);
            }
        }

        public void Stop()
        {
            _locationManager.StopUpdatingLocation();
        }

        public bool IsOSGeolocationEnabled()
        {
            return CLLocationManager.LocationServicesEnabled;
        }

        public bool IsGpsEnabled()
        {
            return true;
        }

        private void OnLocationChanged(CLLocation location)
        {
            // The result arrives asynchronously in GeocoderLocationReceived, which looks only at
            // the placemarks and not at the error.
            _geocoder.ReverseGeocodeLocation(location, GeocoderLocationReceived);
        }

        void GeocoderLocationReceived(CLPlacemark[] placemarks, Foundation.NSError error)
        {
            if (placemarks != null && placemarks.Any())
            {
                // Takes the last placemark and falls back from Locality to Name; both a city name
                // and a country are needed, otherwise GeoCity keeps its previous value.
                var placemarker = placemarks[placemarks.Count() - 1];
                var cityName = placemarker.Locality ?? placemarker.Name;

                if (!cityName.IsNullOrEmpty() && !placemarker.Country.IsNullOrEmpty())
                {
                    GeoCity = new City(cityName, placemarker.Country)
                    {
                        CountryCodeTwoLetter = placemarker.IsoCountryCode
                    };

                    OnGeoCityChanged(EventArgs.Empty);
                }
            }
        }

        void OnGeoCityChanged(EventArgs e)
        {
            GeoCityChanged?.Invoke(this, e);
        }

        public Task<Geolocation> GetCurrentLocationAsync()
        {
            // RequestLocation returns at once; the value read next is the manager's last known
            // location, which may be older than this request or null.
            _locationManager.RequestLocation();
            var current = _locationManager.Location;

            if (current == null)
            {
                // With no fix yet, this returns a completed task holding null rather than
                // throwing.
                return Task.FromResult< Geolocation>(null);
            }

            var location = current.Coordinate;
            // The invariant culture keeps a dot as the decimal separator, so 48.85 never becomes
            // "48,85" and IsWithinLocation can parse the text back.
            return Task.FromResult<Geolocation>(new Geolocation()
            {
                Latitude = location.Latitude.ToString(CultureInfo.InvariantCulture),
                Longitude = location.Longitude.ToString(CultureInfo.InvariantCulture)
            });
        }

        public void ClearCache()
        {
            // Removing UserPermissionsSettings also drops the saved permission answer, so
            // GetGeoLocationUserPermissionState returns NotSet afterwards.
            _preferencesService.RemoveKey(SettingsKeys.UserPermissionsSettingsGeolocation);
            _preferencesService.RemoveKey(SettingsKeys.UserPermissionsSettings);
        }

        public string GetCarrierCountryCode()
        {
            // Both carrier methods read the ISO country code of the subscriber cellular provider;
            // the result is null when no provider is reported.
            using (var networkInfo = new CTTelephonyNetworkInfo())
            {
                return networkInfo?.SubscriberCellularProvider?.IsoCountryCode;
            }
        }

        public string GetNetworkCountryCode()
        {
            using (var networkInfo = new CTTelephonyNetworkInfo())
            {
                return networkInfo?.SubscriberCellularProvider?.IsoCountryCode;
            }
        }

        /// <summary>
        /// Sharing this one manager lets geofencing monitor regions on the same instance that
        /// delivers location updates.
        /// </summary>
        public CLLocationManager GetLocationManager()
        {
            return _locationManager;
        }

        public bool IsWithinLocation(double containerLatitude, double containerLongitude, double containerRadiusMeters)
        {
            // Blocking on .Result does not wait, because GetCurrentLocationAsync always returns an
            // already completed task.
            var currentLocation = GetCurrentLocationAsync().Result;
            if (currentLocation == null)
            {
                return false;
            }

            // The coordinates are parsed with the same invariant culture used to format them; a
            // failed parse counts as outside.
            var pinLatitudeConversion = double.TryParse(currentLocation.Latitude, NumberStyles.Float, CultureInfo.InvariantCulture, out double pinLatitude);
            var pinLongitudeConversion = double.TryParse(currentLocation.Longitude, NumberStyles.Float, CultureInfo.InvariantCulture, out double pinLongitude);

            if (pinLatitudeConversion && pinLongitudeConversion)
            {
                var pinLocation = new CLLocation(pinLatitude, pinLongitude);
                var containerLocation = new CLLocation(containerLatitude, containerLongitude);

                // DistanceFrom is in metres and the test is strict: a fix 150 m from the centre is
                // inside a 200 m radius but not a 150 m one.
                var location = pinLocation.DistanceFrom(containerLocation) < containerRadiusMeters;
                return location;
            }
            return false;
        }

        // The older interface, which the shared view models take: the same service under its older members.
        void IGeoLocationService.Start() => _ = Start();

        /// <summary>
        /// Converts to the older GeoLocation type, passing the coordinate strings through unchanged
        /// and keeping null as null.
        /// </summary>
        async Task<GeoLocation> IGeoLocationService.GetCurrentLocationAsync()
        {
            var location = await GetCurrentLocationAsync();
            return location == null ? null : new GeoLocation { Latitude = location.Latitude, Longitude = location.Longitude };
        }

        bool IGeoLocationService.IsOSGeoLocationEnabled() => IsOSGeolocationEnabled();

        /// <summary>
        /// This reads the saved answer (it must be Allowed) and whether services are on; it does
        /// not query the OS permission itself.
        /// </summary>
        public bool IsOSGeoLocationAuthorized() => GetGeoLocationUserPermissionState() == GeoLocationUserPermissionState.Allowed && IsOSGeolocationEnabled();

        /// <summary>
        /// Asks the OS for when-in-use location, keeps the answer and tells AuthorizationChanged.
        /// </summary>
        public async Task AskForOSLocationUsageAsync()
        {
            // The answer is saved before the event fires, so AuthorizationChanged handlers already
            // see the new state.
            var granted = await Permissions.RequestAsync<Permissions.LocationWhenInUse>() == PermissionStatus.Granted;
            SetGeoLocationUserPermissionState(granted ? GeoLocationUserPermissionState.Allowed : GeoLocationUserPermissionState.Denied);
            AuthorizationChanged?.Invoke(this, granted);
        }

        public GeoLocationUserPermissionState GetGeoLocationUserPermissionState()
        {
            var permissionSettings = _preferencesService.StringDictionaryForKey(SettingsKeys.UserPermissionsSettings);
            // A missing dictionary, a missing key or a value that does not parse as the enum all
            // give NotSet.
            return permissionSettings != null && permissionSettings.TryGetValue(SettingsKeys.UserPermissionsSettingsGeoLocation, out var value)
                && Enum.TryParse(value, out GeoLocationUserPermissionState permission) ? permission : GeoLocationUserPermissionState.NotSet;
        }

        public void SetGeoLocationUserPermissionState(GeoLocationUserPermissionState permission)
        {
            // Writes a dictionary that holds only the geolocation entry, under the key
            // GetGeoLocationUserPermissionState reads.
            _preferencesService.SaveDictionaryWithKey(SettingsKeys.UserPermissionsSettings,
                new System.Collections.Generic.Dictionary<string, string> { { SettingsKeys.UserPermissionsSettingsGeoLocation, permission.ToString() } });
        }

        /// <summary>
        /// The iOS screens follow GeoCityChanged; nothing here listens for a city picked by hand.
        /// </summary>
        public void SelectedCityChanged(string currentCountry, string currentCity)
        {
        }
    }
}
