/*
 * Contract for device location: it exposes a current City through GeoCity and raises
 * GeoCityChanged, answers operating-system authorisation, enablement and GPS questions, and reads
 * carrier and network country codes. The user's own choice is held separately as a
 * GeoLocationUserPermissionState.
 */
using System;
using System.Threading.Tasks;
using LantaVo.Portable.Common;

namespace LantaVo.Portable.Merchants
{
    public interface IGeoLocationService
    {
        event EventHandler GeoCityChanged;

        City GeoCity { get; }

        /// <summary>
        /// Takes the selected country and city as plain strings, not as a City.
        /// </summary>
        void SelectedCityChanged(string currentCountry, string currentCity);

        void Start();

        void Stop();

        Task<GeoLocation> GetCurrentLocationAsync();

        bool IsOSGeoLocationAuthorized();

        bool IsOSGeoLocationEnabled();

        Task AskForOSLocationUsageAsync();

        GeoLocationUserPermissionState GetGeoLocationUserPermissionState();

        void SetGeoLocationUserPermissionState(GeoLocationUserPermissionState permission);

        void ClearCache();

        string GetCarrierCountryCode();

        string GetNetworkCountryCode();

        bool IsGpsEnabled();
    }
}
