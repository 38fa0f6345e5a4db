/*
 * Tracking gateway contract that also sets up its tracker from an ID.
 */
using LantaVo.Portable.Legacy;

namespace LantaVo.Portable.Utilities
{
	public interface IGoogleAnalyticsGateway : ITrackingGateway
    {
        void InitialiseTracker(string trackingId);
    }
}
