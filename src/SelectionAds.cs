using UnityEngine;
using UnityEngine.Advertisements;
public class SelectionAds : MonoBehaviour
{
    // Use this for initialization
    void OnEnable()
    {

        // The videoAdShown flag is shared with VSAds, so only the first screen to open plays the
        // video.
        if (!GameConstants.videoAdShown && Advertisement.isReady())
        {
            Advertisement.Show("defaultZone");
            GameConstants.videoAdShown=true;
        }

        AdNetwork.showAdMob();
    }

    // Update is called once per frame
    void Update()
    {

    }
}
