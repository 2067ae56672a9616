// Stand-in for the Google Mobile Ads SDK's platform client: no ad service. It keeps the state that the calls
// set, logs each call, and answers IsLoaded from that state.
using GoogleMobileAds.Api;
using UnityEngine;

namespace GoogleMobileAds.Common
{
    internal class AdMobClient : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
    {
        string adUnitId, state;

        void Set(string newState)
        {
            state = newState;
            Debug.Log("[AdMob] " + adUnitId + " " + state);
        }

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            Set("banner created, " + adSize.width + "x" + adSize.height + " at " + position);
        }

        public void CreateInterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
            Set("interstitial created");
        }

        /// <summary>
        /// Loading completes at once here, so IsLoaded is true right after; the real SDK loads
        /// asynchronously over the network.
        /// </summary>
        public void LoadAd(AdRequest request)
        {
            Set("loaded");
        }

        public bool IsLoaded()
        {
            return state == "loaded";
        }

        public void ShowBannerView()
        {
            Set("banner shown");
        }

        public void HideBannerView()
        {
            Set("banner hidden");
        }

        public void DestroyBannerView()
        {
            Set("banner destroyed");
        }

        public void ShowInterstitial()
        {
            Set("interstitial shown");
        }

        public void DestroyInterstitial()
        {
            Set("interstitial destroyed");
        }
    }
}
