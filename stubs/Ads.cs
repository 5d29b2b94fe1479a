// Stand-ins for the ad and analytics plugins (Unity Ads, the AdMob controller and banner, Google
// Analytics for Android). None reaches a network: each records what it was asked.
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static int shows;

        public static bool isReady() { return true; }

        public static void Show() { shows++; }
    }
}

public class AndroidAdMobController
{
    public static AndroidAdMobController instance = new AndroidAdMobController();

    public int loads, shows;

    /// <summary>Told when a requested interstitial has loaded; here every request loads at once.</summary>
    public System.Action interstitialLoaded;

    public void LoadInterstitialAd()
    {
        loads++;
        if (interstitialLoaded != null) interstitialLoaded();
    }

    public void ShowInterstitialAd() { shows++; }
}

public class AndroidGoogleAnalytics
{
    public static AndroidGoogleAnalytics instance = new AndroidGoogleAnalytics();

    public List<string> events = new List<string>();

    public void SendEvent(string category, string action, string label)
    {
        events.Add(category + "/" + action + "/" + label);
    }
}

/// <summary>The banner's receiver on the ad object: the last of Hide, HideAlt and SolUste it was sent.</summary>
public class AdMobBanner : MonoBehaviour
{
    public string state = "Hide";
    public int shown;

    void Hide() { state = "Hide"; }

    void HideAlt() { state = "HideAlt"; }

    void SolUste()
    {
        state = "SolUste";
        shown++;
    }
}
