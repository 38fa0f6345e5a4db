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
	}
}
