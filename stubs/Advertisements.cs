// Plain stand-in for Unity Ads (UnityEngine.Advertisements). No ad network here: it prints what it
// shows, and an ad is ready once the SDK is initialised.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool isInitialized;

        public static void Initialize(string gameId)
        {
            Debug.Log("Unity Ads: initialize " + gameId);
            isInitialized = true;
        }

        public static bool IsReady() => isInitialized;

        public static void Show() => Debug.Log("Unity Ads: show");
    }
}
