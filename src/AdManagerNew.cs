/*
 * Shows interstitial, video and banner ads through static helpers that find the ad components in
 * the loaded scene with FindObjectOfType. Ads alternates two networks using
 * GMads.Instance.AdsCount as shared state: at 0 it shows the Facebook interstitial, loads the next
 * one and moves the count to 1; at 1 it goes to Chartboost and resets the count to 0. VideoAds
 * falls back to Ads when Unity Ads is not ready.
 */
using ChartboostSDK;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

public class AdManagerNew : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        DontDestroyOnLoad(this);
    }

    public static void Ads()
    {
        // A count other than 0 or 1 matches neither branch, so nothing shows and the count stays
        // put.
        if (GMads.Instance.AdsCount == 0)
        {
            print("Facebook Intertitial");
            FindObjectOfType<InterstitialAdTest>().ShowInterstitial();
            Load_FB_Interstitial();
            GMads.Instance.AdsCount++;

        }
        else if (GMads.Instance.AdsCount == 1)
        {
            print("Chartboost");
            //Chart Boost Intertitial Ads Show
            if (Chartboost.hasInterstitial(CBLocation.Default))
            {
                Chartboost.showInterstitial(CBLocation.Default);
            }
            else
            {
                // With nothing cached this only requests an ad, so no ad shows on this turn, yet
                // the count still resets below.
                Chartboost.cacheInterstitial(CBLocation.Default);
            }
            GMads.Instance.AdsCount = 0;
        }

    }

    public static void VideoAds()
    {
        //Unity Ads Management
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
            print("show unity ads");
        }
        else
        {
            Ads();

        }
    }
    public static void Showbanner()
    {
        FindObjectOfType<AdViewTest>().ShowBannerFb();

    }

    // load--------------------------------------------------------(fb)
    public static void Load_FB_Interstitial()
    {

        FindObjectOfType<InterstitialAdTest>().LoadInterstitial();
    }


    // Change Banner position
    public static void BannaerPosition()
    {
        FindObjectOfType<AdViewTest>().ChangePosition();
    }

    // destroy banner FB
    public static void DestroyBanner()
    {
        FindObjectOfType<AdViewTest>().OnDestroy();
    }


}
