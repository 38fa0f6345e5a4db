/*
 * Ranks geolocations by distance from the traveller on a thread-pool thread. The approximate score
 * only orders the candidates. Only the platform calculator writes the distance stored on each kept
 * location, which mutates the objects passed in.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using LantaVo.Portable.Common;

namespace LantaVo.Portable.Utilities
{
    /// <summary>
    /// Finds the locations nearest to the traveller in two passes: a cheap flat-earth estimate keeps the coarseCount
    /// nearest, then the platform measures those exactly and the fineCount nearest are returned, nearest first, each
    /// with its distance set.
    /// </summary>
    public class LocationDistanceCalculationService : ILocationDistanceCalculationService
    {
        private readonly IPlatformLocationDistanceCalculator _platformLocationDistanceCalculator;

        public LocationDistanceCalculationService(IPlatformLocationDistanceCalculator platformLocationDistanceCalculator)
        {
            _platformLocationDistanceCalculator = platformLocationDistanceCalculator;
        }

        public Task<IList<IGeoLocation>> GetClosestsGeoLocationsAsync(IGeoLocation ownLocation, IList<IGeoLocation> allLocations, int coarseCount, int fineCount)
        {
            return Task.Run<IList<IGeoLocation>>(() =>
            {
                // Missing input gives an empty list rather than an exception.
                if (ownLocation == null || allLocations == null)
                    return new List<IGeoLocation>();

                var (ownLatitude, ownLongitude) = Coordinates(ownLocation);
                // Null entries are skipped; a coarseCount of zero or less keeps nothing.
                var coarse = allLocations
                    .Where(location => location != null)
                    .OrderBy(location => ApproximateDistance(ownLatitude, ownLongitude, location))
                    .Take(coarseCount)
                    .ToList();

                foreach (var location in coarse)
                {
                    location.DistanceToOwnLocation = _platformLocationDistanceCalculator.Distance(ownLocation, location);
                }

                // When fineCount exceeds the coarse list, all coarse locations come back.
                return coarse.OrderBy(location => location.DistanceToOwnLocation).Take(fineCount).ToList();
            });
        }

        private static double ApproximateDistance(double ownLatitude, double ownLongitude, IGeoLocation location)
        {
            var (latitude, longitude) = Coordinates(location);
            // Longitude difference is scaled by the cosine of the mean latitude, since (a + b) * π
            // / 360 is that mean in radians; e.g. at latitude 60 both ways, cos is 0.5, so one
            // degree of longitude counts as half a degree of latitude.
            var x = (longitude - ownLongitude) * Math.Cos((latitude + ownLatitude) * Math.PI / 360);
            var y = latitude - ownLatitude;
            // The square is not rooted, because only the order matters.
            return x * x + y * y;
        }

        private static (double latitude, double longitude) Coordinates(IGeoLocation location)
        {
            // An unreadable coordinate parses as 0, so such a location is scored as if it lay at
            // latitude or longitude 0.
            double.TryParse(location.Latitude, NumberStyles.Float, CultureInfo.InvariantCulture, out var latitude);
            double.TryParse(location.Longitude, NumberStyles.Float, CultureInfo.InvariantCulture, out var longitude);
            return (latitude, longitude);
        }
    }
}
