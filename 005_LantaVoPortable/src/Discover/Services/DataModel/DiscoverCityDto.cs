/*
 * Holds one city's country code, country name, city names and coordinates, with latitude and
 * longitude kept as strings.
 */
namespace LantaVo.Portable.Discover.Services.DataModel
{
	public class DiscoverCityDto
	{
		public string CountryCode { get; set; }
		public string CountryName { get; set; }
		public string CityName { get; set; }
		public string DisplayCityName { get; set; }
		public string Latitude { get; set; }
		public string Longitude { get; set; }
	}
}
