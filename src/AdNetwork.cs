using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

/// <summary>
/// The AdMob banner and interstitial that every screen shares.
/// </summary>
public static class AdNetwork
{
    const string bannerAdUnitId = "ca-app-pub-0000000000000000/0000000001";
    const string interstitialAdUnitId = "ca-app-pub-0000000000000000/0000000002";
    static IGoogleMobileAdsBannerClient banner;
    static IGoogleMobileAdsInterstitialClient interstitial;

    public static void loadAdNetwork()
    {
        // MMAds calls this on every main-menu load; the ads are created the first time only.
        if (banner != null)
            return;
        banner = new AdMobClient();
        banner.CreateBannerView(bannerAdUnitId, AdSize.Banner, AdPosition.Bottom);
        banner.LoadAd(new AdRequest());
        interstitial = new AdMobClient();
        interstitial.CreateInterstitialAd(interstitialAdUnitId);
        interstitial.LoadAd(new AdRequest());
    }

    public static void showAdMob()
    {
        banner.ShowBannerView();
    }

    public static void hideAdmob()
    {
        banner.HideBannerView();
    }

    /// <summary>
    /// Shows the interstitial only when one is loaded, then loads the next one.
    /// </summary>
    public static void showAdMobInterstitial()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.ShowInterstitial();
            interstitial.LoadAd(new AdRequest());
        }
    }
}
