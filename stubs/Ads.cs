// Stand-ins for the ad services, which are not rebuilt: the Chartboost interstitial API that
// ChartBoost_Load and ChartBoost_Show call, and AdStandIn, the MonoBehaviour that the host puts on
// the ad SDK objects the scripts message by name (Admob_Banner, Ads_Initialize, DisplaySdk). They
// show nothing: they record what was asked.
using UnityEngine;

public class ChartboostAd
{
    private static ChartboostAd instance;
    public bool loaded;
    public int shows;

    public static ChartboostAd Instance() => instance ??= new ChartboostAd();

    public void LoadInterstitialAd(string location, bool option) { loaded = true; }

    /// <summary>Shows only a loaded interstitial, which it uses up.</summary>
    public void ShowInterstitialAd(string location)
    {
        if (!loaded) return;
        shows++;
        loaded = false;
    }
}

public class AdStandIn : MonoBehaviour
{
    public bool bannerShown;
    public int shows, placementsShown;

    void Show() { bannerShown = true; shows++; }
    void Hide() { bannerShown = false; }
    void ShowAdPlacementXYZ() { placementsShown++; }
}
