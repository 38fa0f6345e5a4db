using LantaVo.Portable.Legacy;

namespace LantaVo.Droid.Services
{
    /// <summary>
    /// The Firebase Analytics gateway: the tracking calls of ITrackingGateway, sent as Firebase
    /// events.
    /// </summary>
    public interface IFirebaseAnalyticsGateway : ITrackingGateway
    {
    }
}
