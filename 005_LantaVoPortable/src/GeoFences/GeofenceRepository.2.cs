/*
 * Persists two geofence lists as JSON files in the content store, the full available list and the
 * list registered with the platform. It also keeps the last read or saved copy of each in memory.
 * The list reads always go back to the file and replace the in-memory copy; GetGeofenceInfo alone
 * prefers the in-memory available list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Storage;
using LantaVo.Portable.Utilities;

namespace LantaVo.Portable.GeoFences;

public class GeofenceRepository : IGeofenceRepository
{
    // The name GeoFenceRepository reads, for the landing pages.
    private const string AvailableGeofenceInfosFileName = "AvailableGeoFenceInfos.json";
    private const string RegisteredGeofenceInfosFileName = "RegisteredGeofenceInfos.json";

    private readonly IContentStore _contentStore;
    private readonly ITrackingService _trackingService;

    private List<GeofenceInfo> _registeredGeoFences;
    private List<GeofenceInfo> _availableGeofenceInfos;

    public GeofenceRepository(IContentStore contentStore, ITrackingService trackingService)
    {
        _contentStore = contentStore;
        _trackingService = trackingService;
    }

    /// <summary>
    /// Every call deserializes a new list, so changes to a returned list are kept only if the
    /// caller passes it to a save.
    /// </summary>
    public List<GeofenceInfo> GetGeofenceInfosAsync()
    {
        _availableGeofenceInfos = ReadFromFile(AvailableGeofenceInfosFileName);

        return _availableGeofenceInfos;
    }

    public void SaveAvailableGeofenceInfos(IList<GeofenceInfo> geoFenceInfos)
    {
        // The in-memory copy is a separate list, but the JSON is written from the argument. A null
        // argument clears the copy and writes JSON null.
        _availableGeofenceInfos = geoFenceInfos?.ToList();
        var json = JsonConvert.SerializeObject(geoFenceInfos);
        _contentStore.Save(json, AvailableGeofenceInfosFileName);
    }

    public void SaveRegisteredGeofenceInfos(IList<GeofenceInfo> geofenceInfos)
    {
        _registeredGeoFences = geofenceInfos?.ToList();

        var json = JsonConvert.SerializeObject(geofenceInfos);
        _contentStore.Save(json, RegisteredGeofenceInfosFileName);
    }

    public List<GeofenceInfo> GetRegisteredGeofenceInfosAsync()
    {
        _registeredGeoFences = ReadFromFile(RegisteredGeofenceInfosFileName);

        return _registeredGeoFences;
    }

    public GeofenceInfo GetGeofenceInfo(int id)
    {
        // Loads from the file only when the in-memory list is empty; a save of available infos
        // replaces the in-memory list.
        if (!_availableGeofenceInfos.HasItems())
            GetGeofenceInfosAsync();

        // Null for an unknown id or when no list could be loaded.
        return _availableGeofenceInfos?.FirstOrDefault(g => g.Id == id);
    }

    public void ClearCache()
    {
        _contentStore.Delete(RegisteredGeofenceInfosFileName);
        _contentStore.Delete(AvailableGeofenceInfosFileName);
        // With the fields null, GetGeofenceInfo reloads from the store, which no longer has the
        // files.
        _registeredGeoFences = null;
        _availableGeofenceInfos = null;
    }

    /// <summary>
    /// Any load or parse exception is tracked and an empty list returned. A file holding JSON null
    /// yields null, which callers must handle.
    /// </summary>
    private List<GeofenceInfo> ReadFromFile(string fileName)
    {
        var geofenceInfos = new List<GeofenceInfo>();
        try
        {
            geofenceInfos = JsonConvert.DeserializeObject<List<GeofenceInfo>>(_contentStore.Load(fileName));
        }
        catch (Exception e)
        {
            _trackingService.TrackException(e);
        }

        return geofenceInfos;
    }
}
