// Stand-in for the Chartboost SDK: no ad service, each interstitial asked for is logged with its location.
using UnityEngine;

namespace ChartboostSDK
{
    public enum CBLocation
    {
        Default
    }

    public static class Chartboost
    {
        public static void showInterstitial(CBLocation location)
        {
            Debug.Log("[Chartboost] interstitial shown at " + location);
        }
    }
}
