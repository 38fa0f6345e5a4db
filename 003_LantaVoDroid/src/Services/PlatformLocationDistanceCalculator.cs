using Android.Locations;
using LantaVo.Portable.Common;
using LantaVo.Portable.Utilities;

namespace LantaVo.Droid.Services
{
    public class PlatformLocationDistanceCalculator : IPlatformLocationDistanceCalculator
    {
        public PlatformLocationDistanceCalculator()
        {
        }
        
        public double Distance(IGeoLocation p1, IGeoLocation p2)
        {
            // The provider name is empty because these points do not come from any provider.
            var locationA = new Location(string.Empty);
            locationA.Latitude = p1.Latitude.ToDouble();
            locationA.Longitude = p1.Longitude.ToDouble();

            var locationB = new Location(string.Empty)
            {
                Latitude = p2.Latitude.ToDouble(),
                Longitude = p2.Longitude.ToDouble()
            };

            return locationA.DistanceTo(locationB);
        }
    }
}
