/*
 * Keeps two lists of geofence infos, those available and those registered, finds one by id and
 * clears the cache. Despite the Async suffix, both getters return their lists synchronously.
 */
using System.Collections.Generic;
using LantaVo.Portable.Common;

namespace LantaVo.Portable.GeoFences
{
    public interface IGeoFenceRepository
    {
        List<GeoFenceInfo> GetGeoFenceInfosAsync();

        void SaveAvailableGeoFenceInfos(IList<GeoFenceInfo> geoFenceInfos);

        void SaveRegisteredGeoFenceInfos(IList<GeoFenceInfo> geoFenceInfos);

        List<GeoFenceInfo> GetRegisteredGeoFenceInfosAsync();

        GeoFenceInfo GetGeoFenceInfo(int id);

        void ClearCache();
    }
}
