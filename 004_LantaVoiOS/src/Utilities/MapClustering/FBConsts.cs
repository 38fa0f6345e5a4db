/*
 * Holds one integer constant, kNodeCapacity, set to 8.
 */
namespace LantaVo.iOS.Utilities.MapClustering
{
    public class FBConsts
    {
        public const int kNodeCapacity = 8;
    }
}
