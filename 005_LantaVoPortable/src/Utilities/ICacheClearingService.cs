using LantaVo.Portable.Storage;

namespace LantaVo.Portable.Utilities
{
	public interface ICacheClearingService
	{
		/// <summary>
		/// Each method clears one separate cache area, so callers can reset just the part they
		/// need.
		/// </summary>
		void ClearStaticFileCaches ();
		void ClearRefundTrackerCache ();
		void ClearGeneralSettingsCache ();
		void ClearGeoFencesCache ();

		void ClearGeofencesCache () => ClearGeoFencesCache ();

		/// <summary>
		/// Clears every cache the app keeps on the device.
		/// </summary>
		void ClearLocalCache ()
		{
			ClearStaticFileCaches ();
			ClearRefundTrackerCache ();
			ClearGeneralSettingsCache ();
			ClearGeoFencesCache ();
		}
	}
}
