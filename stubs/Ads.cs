// Stand-ins for the ad SDKs and the input plugin that the game's scripts call: Unity Ads, Chartboost,
// the Audience Network sample scripts and ControlFreak2. No ad is served; each logs what it would do
// and keeps the state that the scripts query.
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        internal static bool initialized;

        public static void Initialize(string gameId, bool testMode)
        {
            initialized = true;
            Debug.Log("Unity Ads: initialized " + gameId);
        }

        public static bool IsReady()
        {
            return initialized;
        }

        public static void Show()
        {
            Debug.Log("Unity Ads: video ad shown");
        }
    }
}

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation();
    }

    public static class Chartboost
    {
        internal static readonly HashSet<CBLocation> cached = new HashSet<CBLocation>();

        public static void cacheInterstitial(CBLocation location)
        {
            cached.Add(location);
            Debug.Log("Chartboost: interstitial cached");
        }

        public static bool hasInterstitial(CBLocation location)
        {
            return cached.Contains(location);
        }

        public static void showInterstitial(CBLocation location)
        {
            if (cached.Remove(location))
            {
                Debug.Log("Chartboost: interstitial shown");
            }
        }
    }
}

namespace ControlFreak2
{
    public static class CF2Input
    {
        public static bool GetKeyDown(KeyCode key)
        {
            return Input.GetKeyDown(key);
        }
    }
}

/// <summary>
/// Audience Network interstitial script that the ad managers find in the scene.
/// </summary>
public class InterstitialAdTest : MonoBehaviour
{
    bool loaded;

    public void LoadInterstitial()
    {
        loaded = true;
        Debug.Log("Audience Network: interstitial loaded");
    }

    public void ShowInterstitial()
    {
        Debug.Log(loaded ? "Audience Network: interstitial shown" : "Audience Network: no interstitial loaded");
        loaded = false;
    }
}

/// <summary>
/// Audience Network banner script that the ad managers find in the scene.
/// </summary>
public class AdViewTest : MonoBehaviour
{
    bool atTop;

    public void ShowBannerFb()
    {
        Debug.Log("Audience Network: banner shown at the " + (atTop ? "top" : "bottom"));
    }

    public void ChangePosition()
    {
        atTop = !atTop;
        Debug.Log("Audience Network: banner moved to the " + (atTop ? "top" : "bottom"));
    }

    public void OnDestroy()
    {
        Debug.Log("Audience Network: banner removed");
    }
}
