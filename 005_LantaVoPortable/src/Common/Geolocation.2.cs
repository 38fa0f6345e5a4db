/*
 * Holds coordinates as strings with optional distance and radius; ToString puts all four on one
 * line and prints nulls as empty text.
 */
namespace LantaVo.Portable.Common;

public class Geolocation : IGeolocation
{
    public string Latitude { get; set; }

    public string Longitude { get; set; }

    public double? DistanceToOwnLocation { get; set; }

    public double? Radius { get; set; }

    public override string ToString()
    {
        return $"Latitude: {Latitude} - Longitude:{Longitude} - DistanceToOwnLocation: {DistanceToOwnLocation} - Radius: {Radius}";

    }
}
