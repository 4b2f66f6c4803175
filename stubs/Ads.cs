// Stand-ins for the Unity Ads and AdMob services, which cannot run here. No network: a load fills
// at once, a show uses up the loaded ad and is counted, and a hidden banner is recorded.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool isInitialized;
        public static int shown;

        public static void Initialize() => isInitialized = true;
        public static bool IsReady() => isInitialized;
        public static void Show() => shown++;
    }
}

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
    }

    public class BannerView
    {
        public static bool hidden;

        public void Hide() => hidden = true;
    }

    public class InterstitialAd
    {
        public static int shown;
        bool loaded;

        public void LoadAd(AdRequest request) => loaded = true;
        public bool IsLoaded() => loaded;

        public void Show()
        {
            loaded = false;
            shown++;
        }
    }
}
