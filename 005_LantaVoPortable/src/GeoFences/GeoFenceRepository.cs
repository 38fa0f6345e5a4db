/*
 * Persists two geofence lists, the available fences and the fences registered with the platform,
 * as JSON files in the content store. It also keeps the last list read or saved for each in a
 * field. Both getters reread their file on every call despite the Async suffix, while
 * GetGeoFenceInfo reads the available file only when the cached field has no items.
 */
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Collections.Generic;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Storage;
using LantaVo.Portable.Utilities;

namespace LantaVo.Portable.GeoFences
{
    public class GeoFenceRepository : IGeoFenceRepository
    {
        private const string AvailableGeoFenceInfosFileName = "AvailableGeoFenceInfos.json";
        private const string RegisteredGeoFenceInfosFileName = "RegisteredGeoFenceInfos.json";

        private readonly IContentStore _contentStore;
        readonly ITrackingService _trackingService;

        /// <summary>
        /// The getters return these same instances, so a caller that modifies a returned list also
        /// changes the cached field, but not the file until it saves.
        /// </summary>
        List<GeoFenceInfo> _registeredGeoFences;
        List<GeoFenceInfo> _availableGeoFenceInfos;

        public GeoFenceRepository(IContentStore contentStore, ITrackingService trackingService)
        {
            _contentStore = contentStore;
            _trackingService = trackingService;
        }

        public List<GeoFenceInfo> GetGeoFenceInfosAsync()
        {
            _availableGeoFenceInfos = ReadFromFile(AvailableGeoFenceInfosFileName);
            return _availableGeoFenceInfos;
        }

        public void SaveAvailableGeoFenceInfos(IList<GeoFenceInfo> geoFenceInfos)
        {
            // ToList stores a separate copy, so later changes to the caller's list do not reach
            // the cache. The file still gets the list as passed, and a null argument is serialized
            // as JSON null.
            _availableGeoFenceInfos = geoFenceInfos?.ToList();
            var json = JsonConvert.SerializeObject(geoFenceInfos);
            _contentStore.Save(json, AvailableGeoFenceInfosFileName);
        }

        public void SaveRegisteredGeoFenceInfos(IList<GeoFenceInfo> geoFenceInfos)
        {
            _registeredGeoFences = geoFenceInfos?.ToList();
            var json = JsonConvert.SerializeObject(geoFenceInfos);
            _contentStore.Save(json, RegisteredGeoFenceInfosFileName);
        }

        public List<GeoFenceInfo> GetRegisteredGeoFenceInfosAsync()
        {
            _registeredGeoFences = ReadFromFile(RegisteredGeoFenceInfosFileName);
            return _registeredGeoFences;
        }

        public GeoFenceInfo GetGeoFenceInfo(int id)
        {
            if (!_availableGeoFenceInfos.HasItems())
            {
                GetGeoFenceInfosAsync();
            }

            return _availableGeoFenceInfos?.FirstOrDefault(g => g.Id == id);
        }

        public void ClearCache()
        {
            _contentStore.Delete(RegisteredGeoFenceInfosFileName);
            _contentStore.Delete(AvailableGeoFenceInfosFileName);
            // The fields are nulled after the files are deleted, so GetGeoFenceInfo rereads the
            // available file on its next call.
            _registeredGeoFences = null;
            _availableGeoFenceInfos = null;
        }

        private List<GeoFenceInfo> ReadFromFile(string fileName)
        {
            var geoFenceInfos = new List<GeoFenceInfo>();
            try
            {
                // If loading or parsing throws, the exception is tracked and the empty list
                // created above is returned. Content that parses to JSON null returns null
                // instead.
                geoFenceInfos = JsonConvert.DeserializeObject<List<GeoFenceInfo>>(_contentStore.Load(fileName));
            }
            catch (Exception exception)
            {
                _trackingService.TrackException(exception.ToString(), false, exception);
            }

            return geoFenceInfos;
        }
    }
}
