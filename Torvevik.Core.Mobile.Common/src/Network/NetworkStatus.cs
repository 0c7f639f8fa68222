/*
 * Three network reachability states: none, carrier data, or Wi-Fi.
 */
namespace Torvevik.Core.Mobile.Common.Network
{
    public enum NetworkStatus
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaWiFiNetwork
    }
}
