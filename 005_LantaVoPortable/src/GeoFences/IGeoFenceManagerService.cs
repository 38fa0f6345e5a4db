/*
 * Fetches geofence infos (forceUpdate asks for a refresh), registers them with an optional last
 * known position, and unregisters one by id or all of them. It can also clear its cache and handle
 * an entered fence, which is identified by a string id, not an int.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using LantaVo.Portable.Common;

namespace LantaVo.Portable.GeoFences
{
    public interface IGeoFenceManagerService
    {
        Task<IList<GeoFenceInfo>> GetGeoFenceInfosAsync(bool forceUpdate = false);

        Task RegisterGeoFencesAsync(IGeoLocation lastKnownLocation = null);

        void UnregisterGeoFence(int id);

        void UnregisterAllGeoFences();

        void ClearCache();

        Task GeoFenceEntered(string geoFenceId);
    }
}
