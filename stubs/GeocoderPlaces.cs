// Stands in for the geocoding service behind Android's Geocoder and iOS's CLGeocoder: the places it knows, one list
// both stand-ins read (linked into stubs/Android and stubs/iOS). A position is answered with the nearest of them.
namespace LantaVo.Stubs
{
    internal static class GeocoderPlaces
    {
        /// <summary>The places the geocoder knows: city, country, country code, latitude, longitude.</summary>
        internal static readonly (string City, string Country, string Code, double Latitude, double Longitude)[] All = {
            ("Berlin", "Germany", "DE", 52.5200, 13.4050),
            ("Munich", "Germany", "DE", 48.1372, 11.5756),
            ("Paris", "France", "FR", 48.8566, 2.3522),
            ("Milan", "Italy", "IT", 45.4642, 9.1900),
            ("Zurich", "Switzerland", "CH", 47.3769, 8.5417),
            ("Singapore", "Singapore", "SG", 1.3521, 103.8198),
            ("Shanghai", "China", "CN", 31.2304, 121.4737),
            ("Hong Kong", "Hong Kong", "HK", 22.3193, 114.1694),
            ("New York", "United States", "US", 40.7128, -74.0060),
        };
    }
}
