/*
 * Registers a fence from its GeofenceInfo but unregisters it by int id.
 */
namespace LantaVo.Portable.GeoFences
{
    public interface IGeofencePlatformService
    {
        void RegisterGeofence(GeofenceInfo notRegisteredGeofence);

        void UnregisterGeofence(int registeredGeofence);
    }
}
