/*
 * Treats longitude as x and latitude as y and takes the radius and angle, nudging each with small
 * sine and cosine terms of the inputs, then converts back and adds a fixed offset to each axis.
 */
using System;

namespace LantaVo.Portable.Utilities.CoordinatesProcessor;

public class Bd09CoordinatesProcessor : ICoordinatesProcessor
{
    public (double latitude, double longitude) GetProcessedCoordinates(double latitude, double longitude)
    {
        // https://en.wikipedia.org/wiki/Radian
        // https://en.wikipedia.org/wiki/Pi
        const double x_pi = 52.35987755982988; // 3.14159265358979324 * 3000.0 / 180.0;

        double z = Math.Sqrt(longitude * longitude + latitude * latitude) + 0.00002 * Math.Sin(latitude * x_pi);
        double theta = Math.Atan2(latitude, longitude) + 0.000003 * Math.Cos(longitude * x_pi);

        return
        (
            latitude: z * Math.Sin(theta) + 0.006,
            longitude: z * Math.Cos(theta) + 0.0065
        );
    }
}
