/*
 * Names three reachability states: none, mobile data, or Wi-Fi.
 */
namespace LantaVo.Portable.Common
{
    public enum NetworkStatus
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaWiFiNetwork
    }
}
