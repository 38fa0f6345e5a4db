/*
 * Measures the distance in meters between two points with CoreLocation, turning each latitude and
 * longitude into a CLLocation.
 */
using CoreLocation;
using LantaVo.Portable.Common;
using LantaVo.Portable.Utilities;

namespace LantaVo.iOS.Services
{
    public class PlatformLocationDistanceCalculator : IPlatformLocationDistanceCalculator
    {
        public double Distance(IGeolocation p1, IGeolocation p2)
        {
            var currentLoc = new CLLocation(p1.Latitude.ToDouble(), p1.Longitude.ToDouble());
            var storeLoc = new CLLocation(p2.Latitude.ToDouble(), p2.Longitude.ToDouble());

            return storeLoc.DistanceFrom(currentLoc);
        }

        /// <summary>
        /// Same calculation for the IGeoLocation interface; swapping the two points does not change
        /// the result.
        /// </summary>
        public double Distance(IGeoLocation p1, IGeoLocation p2)
            => new CLLocation(p2.Latitude.ToDouble(), p2.Longitude.ToDouble()).DistanceFrom(new CLLocation(p1.Latitude.ToDouble(), p1.Longitude.ToDouble()));
    }

}
