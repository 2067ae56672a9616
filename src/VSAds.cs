using UnityEngine;
using UnityEngine.Advertisements;
public class VSAds : MonoBehaviour
{
    // Use this for initialization
    void OnEnable()
    {

        // Same shared flag as SelectionAds; this screen shows no banner.
        if (!GameConstants.videoAdShown && Advertisement.isReady())
        {
            Advertisement.Show("defaultZone");
            GameConstants.videoAdShown = true;
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
