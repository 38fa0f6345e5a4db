/*
 * Adds one fence to the device from its info, and removes one by its integer id.
 */
namespace LantaVo.Portable.GeoFences
{
    public interface IGeoFencePlatformService
    {
        void RegisterGeoFence(GeoFenceInfo notRegisteredGeoFence);

        void UnregisterGeoFence(int registeredGeoFence);
    }
}
