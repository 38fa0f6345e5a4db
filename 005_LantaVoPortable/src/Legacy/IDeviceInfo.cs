/*
 * Exposes a settable device id, app version and build, and screen brightness as a float.
 */
namespace LantaVo.Portable.Legacy
{
    public interface IDeviceInfo
    {
        string DeviceId { get; set; }
        string AppVersion { get; set; }
        string AppBuild { get; set; }
        float Brightness { get; set; }
    }
}
