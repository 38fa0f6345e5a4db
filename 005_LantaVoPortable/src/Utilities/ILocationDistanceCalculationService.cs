/*
 * Async contract returning the locations closest to one's own location from a list, given a coarse
 * count and a fine count.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using LantaVo.Portable.Common;

namespace LantaVo.Portable.Utilities
{
    public interface ILocationDistanceCalculationService
    {
        Task<IList<IGeoLocation>> GetClosestsGeoLocationsAsync (IGeoLocation ownLocation, IList<IGeoLocation> allLocations, int coarseCount, int fineCount);
    }
}
