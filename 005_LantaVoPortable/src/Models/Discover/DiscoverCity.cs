/*
 * Plain data for a discoverable city: names, string coordinates, an optional distance and radius,
 * and search text built from the names.
 */
using LantaVo.Portable.Common;

namespace LantaVo.Portable.Models.Discover {
	public class DiscoverCity : IGeoLocation {
		public string CountryCode { get; set; }
		public string CountryName { get; set; }
		public string CityName { get; set; }
		public string DisplayCityName { get; set; }

		public string Latitude { get; set; }

		public string Longitude { get; set; }

		public double? DistanceToOwnLocation { get; set; }
		public double? Radius { get; set; }

		/// <summary>
		/// The parts are joined with no separator, so "Rome", "Roma" and "Italy" give
		/// "RomeRomaItaly".
		/// </summary>
		public string SearchSource => $"{CityName}{DisplayCityName}{CountryName}";
	}

	public class DiscoverCityNearby : DiscoverCity { }
}
