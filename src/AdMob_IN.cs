using System;
using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// The interstitial ad shown at the end of a scene. usedAd is set by the callers, so each scene
/// shows it once.
/// </summary>
public class AdMob_IN : MonoBehaviour
{
    public string adUnitId;
    public bool usedAd;
    public ToTitleScene toTitleScene;

    private InterstitialAd interstitial;

    void Start()
    {
        RequestInterstitial();
    }

    // An interstitial is shown once: a new one is loaded at the start and each time one closes.
    void RequestInterstitial()
    {
        interstitial = new InterstitialAd(adUnitId);
        interstitial.OnAdClosed += HandleOnAdClosed;
        AdRequest request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);
    }

    public void interstitialShow()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
    }

    void HandleOnAdClosed(object sender, EventArgs args)
    {
        interstitial.Destroy();
        RequestInterstitial();
        if (toTitleScene != null && toTitleScene.toTitle)
        {
            toTitleScene.SceneChange();
        }
    }
}
