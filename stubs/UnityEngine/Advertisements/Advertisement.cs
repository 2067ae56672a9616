// Stand-in for the Unity Ads service: always ready, and each video shown is logged with its zone.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool isReady()
        {
            return true;
        }

        public static void Show(string zoneId)
        {
            Debug.Log("[Unity Ads] video shown in zone " + zoneId);
        }
    }
}
