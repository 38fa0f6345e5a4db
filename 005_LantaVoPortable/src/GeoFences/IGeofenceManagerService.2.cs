/*
 * Fetches geofence info, with forceUpdate asking for a refresh, and registers fences around an
 * optional last known location. Enter and leave events arrive keyed by string id, while
 * unregistering takes an int id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using LantaVo.Portable.Common;

namespace LantaVo.Portable.GeoFences
{
    public interface IGeofenceManagerService
    {
        GeofenceInfo Current { get; }

        Task<IList<GeofenceInfo>> GetGeofenceInfosAsync(bool forceUpdate = false);

        Task RegisterGeofencesAsync(IGeolocation lastKnownLocation = null);

        void UnregisterGeoFence(int id);

        void UnregisterAllGeoFences();

        void ClearCache();

        Task GeofenceEntered(string geoFenceId);

        void GeofenceLeft(string geoFenceId);
    }
}
