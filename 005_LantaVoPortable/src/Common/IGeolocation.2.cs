/*
 * Coordinates are read-only strings. Distance and radius are settable and nullable.
 */
namespace LantaVo.Portable.Common
{
    public interface IGeolocation
    {
        string Latitude { get; }

        string Longitude { get; }

        double? DistanceToOwnLocation { get; set; }

        double? Radius { get; set; }
    }
}
