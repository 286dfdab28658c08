// Stand-ins for the ad networks (Unity Ads, Chartboost and the AdMob component): an ad is always
// ready, and showing one prints a line naming the network and the kind of ad.
using UnityEngine;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool IsReady ()
        {
            return true;
        }

        public static void Show ()
        {
            MonoBehaviour.print("Unity Ads: interstitial");
        }
    }
}

namespace ChartboostSDK
{
    public enum CBLocation
    {
        Default
    }

    public static class Chartboost
    {
        public static bool hasInterstitial (CBLocation location)
        {
            return true;
        }

        public static void showInterstitial (CBLocation location)
        {
            MonoBehaviour.print("Chartboost: interstitial");
        }
    }
}

public class AdmobAds : MonoBehaviour
{
    public void ShowBanner ()
    {
        print("AdMob: banner");
    }

    public void ShowInterstitial ()
    {
        print("AdMob: interstitial");
    }
}
