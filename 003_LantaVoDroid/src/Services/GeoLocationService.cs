/*
 * Tracks the device's current city and the app's location-permission state on Android. Start
 * registers the service as a location listener and replays the last known fix at once; each fix is
 * reverse-geocoded into a City assigned to GeoCity, which raises GeoCityChanged only when the city
 * or country actually differs. GetCurrentLocationAsync returns coordinates from the most accurate
 * cached fix of any enabled provider. Permission state is stored in a preferences dictionary, and
 * on Android 6+ the live runtime permissions override the stored value. SelectedCityChanged
 * forward-geocodes a chosen city name and raises SelectedCityDidChange with the match.
 */
using System;
using System.Threading.Tasks;
using System.Linq;
using System.Globalization;
using System.Collections.Generic;

using Android.Locations;
using Android.OS;
using Android.Provider;
using Android.Support.V4.Content;

using LantaVo.Droid.Activities;
using LantaVo.Portable.Common;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Merchants;
using LantaVo.Portable.Statics;

using Context = Android.Content.Context;

namespace LantaVo.Droid.Services
{
    public class GeoLocationService : Java.Lang.Object, IGeoLocationService, ILocationListener
    {
        readonly IPreferencesService _preferencesService;
        readonly ITrackingService _trackingService;
        readonly LocationManager _locationManager = null;
        /// <summary>
        /// Coarse, low-power criteria shared by every GetBestProvider call, so network-based
        /// providers are normally preferred over GPS.
        /// </summary>
        readonly Criteria _locationCriteria = null;
        readonly Geocoder _geocoder;
        City _geoCity;
        GeoLocationUserPermissionState _permissionState;

        public event EventHandler GeoCityChanged = delegate { };
        public event Action<Address> SelectedCityDidChange = delegate { };

        public GeoLocationService(IPreferencesService preferencesService, ITrackingService trackingService)
        {
            _preferencesService = preferencesService;
            _trackingService = trackingService;

            _locationManager = Android.App.Application.Context.GetSystemService(Context.LocationService) as LocationManager;
            _geocoder = new Geocoder(Android.App.Application.Context);
            _locationCriteria = new Criteria
            {
                Accuracy = Accuracy.Coarse,
                PowerRequirement = Power.Low,
            };
        }

        public City GeoCity
        {
            get { return _geoCity; }
            set
            {
                // Same reference, or both null: nothing changed and no event is raised.
                if (_geoCity == value)
                    return;

                // A different instance with the same country and name counts as unchanged, even if
                // CountryCodeTwoLetter differs. Going from a city to null, or from null to a city,
                // still raises GeoCityChanged.
                if (_geoCity != null && value != null
                    && _geoCity.Country == value.Country
                    && _geoCity.Name == value.Name)
                {
                    return;
                }

                _geoCity = value;
                GeoCityChanged(this, EventArgs.Empty);
            }
        }

        public void Start()
        {
            // With enabledOnly the result is null when no provider is enabled;
            // IsLocationServiceEnabled then returns false and Start does nothing.
            var provider = _locationManager.GetBestProvider(_locationCriteria, enabledOnly: true);
            if (!IsLocationServiceEnabled(provider))
                return;

            // Updates arrive at most every 10000 ms and only after a move of at least 100 m. Each
            // one reaches OnLocationChanged, because this object is the listener.
            _locationManager.RequestLocationUpdates(provider, 10000, 100f, this);
            var lastLocation = _locationManager.GetLastKnownLocation(provider);
            if (lastLocation != null)
            {
                // Replays the cached fix so GeoCity can be filled before the first new update
                // arrives.
                OnLocationChanged(lastLocation);
            }
        }

        public void Stop()
        {
            _locationManager.RemoveUpdates(this);
        }

        public async Task<GeoLocation> GetCurrentLocationAsync()
        {
            var provider = _locationManager.GetBestProvider(_locationCriteria, enabledOnly: true);

            if (!IsLocationServiceEnabled(provider))
                return null;

            // Also registers this instance for updates as a side effect, so GeoCity keeps updating
            // after this call until Stop is called.
            _locationManager.RequestLocationUpdates(provider, 10000, 100f, this);
            Android.Locations.Location currentLocation = null;
            var providerList = _locationManager.GetProviders(true);
            // Checks every enabled provider, not just the best one. It keeps the fix with the
            // smallest Accuracy value, the accuracy radius in meters, where smaller is better.
            // Example: gps at 12 m and network at 40 m gives the gps fix.
            foreach (var providerName in providerList)
            {
                var location = _locationManager.GetLastKnownLocation(providerName);
                if (location == null)
                    continue;

                if (currentLocation == null || location.Accuracy < currentLocation.Accuracy)
                {
                    currentLocation = location;
                }
            }

            if (currentLocation != null)
            {
                // Invariant culture keeps a dot as the decimal separator, e.g. "52.52", even when
                // the device locale writes "52,52".
                return new GeoLocation()
                {
                    Latitude = currentLocation.Latitude.ToString(CultureInfo.InvariantCulture),
                    Longitude = currentLocation.Longitude.ToString(CultureInfo.InvariantCulture),
                };
            }
            return null;
        }

        public bool IsOSGeoLocationAuthorized()
        {
            // Both conditions must hold: the stored or runtime permission is Allowed, and the
            // system location setting and a provider are enabled.
            return GetGeoLocationUserPermissionState() == GeoLocationUserPermissionState.Allowed && IsLocationServiceEnabled();
        }

        bool IsLocationServiceEnabled(string provider = null)
        {
            // A null or empty argument falls back to the best enabled provider.
            if (string.IsNullOrEmpty(provider))
                provider = _locationManager.GetBestProvider(_locationCriteria, enabledOnly: true);
            
            // Reads the system-wide location mode from secure settings through the current
            // activity's content resolver, so a current activity must exist.
            var isLocationServiceEnabled = Settings.Secure.GetInt(ActivityBase.CurrentActivity.ContentResolver, Settings.Secure.LocationMode) != (int)SecurityLocationMode.Off;

            // All three checks must pass: location mode is not Off, a provider exists, and that
            // provider is enabled.
            return isLocationServiceEnabled
                && provider != null
                && _locationManager.IsProviderEnabled(provider);
        }

        public bool IsOSGeoLocationEnabled()
        {
            return IsLocationServiceEnabled();
        }

        public bool IsGpsEnabled()
        {
            // Checks only the GPS provider, regardless of the criteria or the location mode.
            return _locationManager.IsProviderEnabled(LocationManager.GpsProvider);
        }

        public Task AskForOSLocationUsageAsync()
        {
            // Records Allowed and sends the Allowed tracking event without showing any system
            // dialog. The returned task is already completed.
            SetGeoLocationUserPermissionState(GeoLocationUserPermissionState.Allowed);

            // Android doesn't offer this feature
            return Task.FromResult(GeoLocationUserPermissionState.Allowed);
        }

        public GeoLocationUserPermissionState GetGeoLocationUserPermissionState()
        {
            // Stays NotSet when no permission entry has ever been stored.
            var result = GeoLocationUserPermissionState.NotSet;

            var permissionSettings = _preferencesService.StringDictionaryForKey(SettingsKeys.UserPermissionsSettings);
            if (permissionSettings != null && permissionSettings.ContainsKey(SettingsKeys.UserPermissionsSettingsGeoLocation))
            {
                var existingPermission = permissionSettings[SettingsKeys.UserPermissionsSettingsGeoLocation];
                // A stored string that is not a valid enum name leaves the result as NotSet.
                if (Enum.TryParse(existingPermission, out GeoLocationUserPermissionState userPermission))
                {
                    result = userPermission;
                }

                // On API 23+ the runtime grants replace the stored value. Both fine and coarse
                // location must be granted for Allowed, otherwise the result is Denied. This check
                // runs only when an entry was stored, so a never-asked user still gets NotSet.
                if ((int) Android.OS.Build.VERSION.SdkInt >= (int)BuildVersionCodes.M)
                {
                    if (ContextCompat.CheckSelfPermission(ActivityBase.CurrentActivity, Android.Manifest.Permission.AccessFineLocation) != (int)Android.Content.PM.Permission.Granted
                        || ContextCompat.CheckSelfPermission(ActivityBase.CurrentActivity, Android.Manifest.Permission.AccessCoarseLocation) != (int)Android.Content.PM.Permission.Granted)
                    {
                        result = GeoLocationUserPermissionState.Denied;
                    }
                    else
                        result = GeoLocationUserPermissionState.Allowed;
                }
            }

            return result;
        }

        public void SetGeoLocationUserPermissionState(GeoLocationUserPermissionState permission)
        {
            // Only Allowed and Denied send tracking events; other states are just stored.
            if (permission == GeoLocationUserPermissionState.Allowed)
                _trackingService.TrackEvent(TrackingStatics.Event_GeoLocation_Screen_Allowed, TrackingStatics.Parameter_LocationPermission_Allow);
            if (permission == GeoLocationUserPermissionState.Denied)
                _trackingService.TrackEvent(TrackingStatics.Event_GeoLocation_Screen_Denied, TrackingStatics.Parameter_LocationPermission_Deny);

            // SaveDictionaryWithKey clears that preferences file first, so afterwards it holds
            // only the geolocation entry.
            _preferencesService.SaveDictionaryWithKey(
                SettingsKeys.UserPermissionsSettings,
                new Dictionary<string, string> {
                    {
                        SettingsKeys.UserPermissionsSettingsGeoLocation,
                        permission.ToString()
                    }
                });
        }

        public void ClearCache()
        {
            // RemoveKey wipes the whole preferences file named by its argument. The second call
            // empties the permission file, so GetGeoLocationUserPermissionState returns NotSet
            // afterwards.
            _preferencesService.RemoveKey(SettingsKeys.UserPermissionsSettingsGeoLocation);
            _preferencesService.RemoveKey(SettingsKeys.UserPermissionsSettings);
        }

        /// <summary>
        /// Runs as async void, so callers cannot await it and every error is swallowed. Up to 10
        /// matches for the city name are fetched; the first whose CountryName equals currentCountry
        /// exactly is raised. No match raises nothing.
        /// </summary>
        public async void SelectedCityChanged(string currentCountry, string currentCity)
        {
            try
            {
                var address = await _geocoder.GetFromLocationNameAsync(currentCity, maxResults: 10);

                if (address != null && address.Any())
                {
                    var addressCandidate = address.FirstOrDefault(x=> x.CountryName == currentCountry);
                    if (addressCandidate != null)
                    {
                        SelectedCityDidChange(addressCandidate);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        public string GetCarrierCountryCode()
        {
            // Reads the SIM's ISO country code and disposes the managed wrapper afterwards; the
            // null-conditional returns null when no telephony manager is available.
            using (var telephonyManager = Android.Telephony.TelephonyManager.FromContext(Android.App.Application.Context))
            {
                return telephonyManager?.SimCountryIso;
            }
        }

        public string GetNetworkCountryCode()
        {
            // Same as GetCarrierCountryCode, but returns the country of the registered network
            // instead of the SIM.
            using (var telephonyManager = Android.Telephony.TelephonyManager.FromContext(Android.App.Application.Context))
            {
                return telephonyManager?.NetworkCountryIso;
            }
        }

        /// <summary>
        /// Listener callback declared async void. Geocoder failures are swallowed, so GeoCity keeps
        /// its previous value when lookup throws.
        /// </summary>
        public async void OnLocationChanged(Android.Locations.Location location)
        {
            try
            {
                await TryGetCurrentLocationAsync(location);
            }
            catch (Exception)
            {
            }
        }

        async Task TryGetCurrentLocationAsync(Android.Locations.Location location)
        {
            // Asks for a single address. City and country come from Locality and CountryName; if
            // either is missing, or there is no result, GeoCity becomes null.
            var address = await _geocoder.GetFromLocationAsync(location.Latitude, location.Longitude, maxResults: 1);
            if (address != null && address.Any())
            {
                var localCountry = address.First();
                if (localCountry.Locality != null && localCountry.CountryName != null)
                {
                    GeoCity = new City(localCountry.Locality, localCountry.CountryName)
                    {
                        CountryCodeTwoLetter = localCountry.CountryCode
                    };
                }
                else
                {
                    GeoCity = null;
                }
            }
            else
            {
                GeoCity = null;
            }
        }

        /// <summary>
        /// Provider on/off events are ignored; enablement is checked again only in Start and
        /// GetCurrentLocationAsync.
        /// </summary>
        public void OnProviderDisabled(string provider)
        {
        }

        public void OnProviderEnabled(string provider)
        {
        }

        public void OnStatusChanged(string provider, Availability status, Bundle extras)
        {
        }
    }
}
