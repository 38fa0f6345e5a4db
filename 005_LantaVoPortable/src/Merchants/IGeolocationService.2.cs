/*
 * Location tracking runs between an async Start and a synchronous Stop. Two events report changes
 * of city and of authorization, the second carrying a bool. The service also gives carrier and
 * network country codes, checks whether GPS and OS location are on, and tests location against a
 * centre point and a radius in metres.
 */
using System;
using System.Threading.Tasks;

using LantaVo.Portable.Common;

namespace LantaVo.Portable.Merchants
{
    public interface IGeolocationService
    {
        event EventHandler GeoCityChanged;

        event EventHandler<bool> AuthorizationChanged;

        City GeoCity { get; set; }

        bool IsUserB2C { get; set; }

        Task Start();

        void Stop();

        Task<Geolocation> GetCurrentLocationAsync();

        bool IsOSGeolocationEnabled();

        void ClearCache();

        string GetCarrierCountryCode();

        string GetNetworkCountryCode();

        bool IsGpsEnabled();

        bool IsWithinLocation(double containerLatitude, double containerLongitude, double containerRadiusMeters);
    }
}
