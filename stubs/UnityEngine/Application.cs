// Stand-in for UnityEngine's Application and NetworkReachability. The host may set
// internetReachability (read-only in Unity) to play the no-network case.
namespace UnityEngine
{
    public static class Application
    {
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork
    }
}
