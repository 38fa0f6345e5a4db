/*
 * Transforms a latitude and longitude pair into processed coordinates.
 */
namespace LantaVo.Portable.Utilities.CoordinatesProcessor
{
    public interface ICoordinatesProcessor
    {
        (double latitude, double longitude) GetProcessedCoordinates(double latitude, double longitude);
    }
}
