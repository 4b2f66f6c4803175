/*
 * Wraps the two ad services: Awake publishes this instance through Instance, initializes Unity Ads
 * and requests a first interstitial, and later calls show a Unity ad, hide the banner or show an
 * interstitial.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;

public class AdsManager : MonoBehaviour
{
    public static AdsManager Instance;
    BannerView banner = new BannerView();
    InterstitialAd interstitial = new InterstitialAd();

    void Awake()
    {
        Instance = this;
        Advertisement.Initialize();
        interstitial.LoadAd(new AdRequest());
    }

    public void HideBanner()
    {
        banner.Hide();
    }

    public void ShowUnityAdd()
    {
        Advertisement.Show();
    }

    /// <summary>
    /// A call with nothing loaded only requests an ad and shows nothing, so from the load in Awake,
    /// calls alternate: show, reload, show.
    /// </summary>
    public void ShowInterstitial()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
        else
        {
            interstitial.LoadAd(new AdRequest());
        }
    }
}
