/*
 * Keeps two geofence lists, available and registered, each saved and read back whole. A single
 * fence can be looked up by int id, and a call clears the cache.
 */
using System.Collections.Generic;

namespace LantaVo.Portable.GeoFences
{
    public interface IGeofenceRepository
    {
        List<GeofenceInfo> GetGeofenceInfosAsync();

        void SaveAvailableGeofenceInfos(IList<GeofenceInfo> geofenceInfos);

        void SaveRegisteredGeofenceInfos(IList<GeofenceInfo> geofenceInfos);

        List<GeofenceInfo> GetRegisteredGeofenceInfosAsync();

        GeofenceInfo GetGeofenceInfo(int id);

        void ClearCache();
    }
}
