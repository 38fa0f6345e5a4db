/*
 * Platform hook giving the distance between two geo locations as a double.
 */
using LantaVo.Portable.Common;

namespace LantaVo.Portable.Utilities
{
    public interface IPlatformLocationDistanceCalculator
    {
        double Distance (IGeoLocation ownLocation, IGeoLocation place1);
    }
}
