// Plain stand-in for the AdMob plug-in (namespace admob, and its demo's admobdemo). No ad network
// here: it prints what it shows or removes, and keeps whether an interstitial is loaded.
namespace admob
{
    public enum AdSize { Banner, MediumRectangle }

    public enum AdPosition { TOP_RIGHT }

    public class Admob
    {
        static readonly Admob instance = new Admob();
        bool interstitialLoaded;

        public static Admob Instance() => instance;

        public void showBannerRelative(AdSize size, AdPosition position, int marginY, string instanceName) =>
            UnityEngine.Debug.Log("admob: banner " + size + " " + position + " " + instanceName);

        public void removeBanner(string instanceName) => UnityEngine.Debug.Log("admob: remove banner " + instanceName);

        public void loadInterstitial() => interstitialLoaded = true;

        public bool isInterstitialReady() => interstitialLoaded;

        public void showInterstitial()
        {
            UnityEngine.Debug.Log("admob: interstitial");
            interstitialLoaded = false;
        }
    }
}

public class admobdemo
{
    public static int AdCounter;
}
