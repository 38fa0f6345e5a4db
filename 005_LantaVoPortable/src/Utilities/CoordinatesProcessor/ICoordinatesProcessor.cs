namespace LantaVo.Portable.Utilities.CoordinatesProcessor
{
    public interface ICoordinatesProcessor
    {
        (double, double) GetProcessedCoordinates(double latitude, double longitude);
    }
}
