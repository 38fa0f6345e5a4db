/*
 * Mutable location with string coordinates, plus an optional distance and an optional search
 * radius.
 */
namespace LantaVo.Portable.Common
{
	public class GeoLocation : IGeoLocation
	{
		public string Latitude { get; set; }

		public string Longitude { get; set; }

		public double? DistanceToOwnLocation { get; set; }

		public double? Radius { get; set; }
	}
}
