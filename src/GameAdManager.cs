using System;
using UnityEngine;
using com.norriria.gameworks;

/// <summary>
/// The game's ads, through AdController's i-mobile calls.
/// </summary>
public class GameAdManager : SingletonMono<GameAdManager>
{
    /// <summary>
    /// Hint visits or resumes that bring an interstitial.
    /// </summary>
    public static int InstCounter = 3;
    public static bool watchVideo = false;

    public void ShowInterstitial()
    {
        AdController.ShowCompanyAd();
    }

    public void ShowBanner()
    {
        AdController.ShowCompanyBanner();
    }

    public void RemoveBanner()
    {
        AdController.HideCompanyBanner();
    }

    /// <summary>
    /// The rewarded video on the full-screen spot: onFail when the network can't be reached.
    /// </summary>
    public void ShowVideo(Action onSuccess, Action onFail)
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            onFail();
            return;
        }
        AdController.ShowCompanyAd();
        onSuccess();
    }
}
