/*
 * Gives a position as latitude and longitude strings, plus a nullable, settable distance and
 * radius.
 */
namespace LantaVo.Portable.Common
{
    public interface IGeoLocation
    {
        string Latitude { get; }
        string Longitude { get; }

        double? DistanceToOwnLocation { get; set; }
        double? Radius { get; set; }
    }
}
