/*
 * Tests the rotation of interstitial and video ads and the recursive child search, and supplies
 * Lines, the console-capture helper that GameTests also uses. Tests share the engine's static
 * state, so the assembly attribute runs them one at a time.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scripts share the engine's static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScriptTests
{
    /// <summary>
    /// Swaps Console.Out for a StringWriter while the action runs and restores it in finally, even
    /// if the action throws; the text is then split on newlines and empty entries are dropped.
    /// </summary>
    internal static string[] Lines(Action action)
    {
        TextWriter console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
    }

    /// <summary>
    /// Resets the engine and the ad counter, then adds one object carrying both test ad components
    /// so the ad managers have something to call.
    /// </summary>
    static void AdsInScene()
    {
        Engine.Reset();
        GMads.Instance.AdsCount = 0;
        var ads = new GameObject("Ads");
        ads.AddComponent<InterstitialAdTest>();
        ads.AddComponent<AdViewTest>();
    }

    [Fact]
    public void AdsTurnBetweenFacebookAndChartboostWhoseFirstTurnOnlyCaches()
    {
        AdsInScene();
        string[] lines = Lines(() =>
        {
            // Four calls alternate between the two networks; the second network's first turn only
            // caches, so it shows an ad only on its second turn.
            for (int i = 0; i < 4; i++)
            {
                AdManagerNew.Ads();
            }
        });
        Assert.Equal(new[]
        {
            "Facebook Intertitial", "Audience Network: no interstitial loaded", "Audience Network: interstitial loaded",
            "Chartboost", "Chartboost: interstitial cached",
            "Facebook Intertitial", "Audience Network: interstitial shown", "Audience Network: interstitial loaded",
            "Chartboost", "Chartboost: interstitial shown"
        }, lines);
    }

    [Fact]
    public void VideoAdsFallBackToTheInterstitialTurnUntilUnityAdsIsReady()
    {
        AdsInScene();
        // Before Unity Ads is initialized, VideoAds takes an interstitial turn and raises AdsCount
        // to 1; afterwards it shows a video and leaves the count at 1.
        Assert.Equal("Facebook Intertitial", Lines(AdManagerNew.VideoAds)[0]);
        Assert.Equal(1, GMads.Instance.AdsCount);
        UnityEngine.Advertisements.Advertisement.Initialize("game", true);
        Assert.Equal(new[] { "Unity Ads: video ad shown", "show unity ads" }, Lines(AdManagerNew.VideoAds));
        Assert.Equal(1, GMads.Instance.AdsCount);
    }

    [Fact]
    public void FindChildByRecursiveFindsAGrandchildAndNullForAMissingName()
    {
        Engine.Reset();
        var root = new GameObject("root");
        var child = new GameObject("child");
        var grandchild = new GameObject("grandchild");
        child.transform.parent = root.transform;
        grandchild.transform.parent = child.transform;
        // Assert.Same checks reference identity, so the grandchild's own transform must be
        // returned.
        Assert.Same(grandchild.transform, root.transform.FindChildByRecursive("grandchild"));
        Assert.Null(root.transform.FindChildByRecursive("missing"));
    }
}
