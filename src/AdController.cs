/*
 * Sets up an ad plugin and tracks app pauses. At Start, CompanyAdInit registers an inline
 * rectangle banner and a full-screen spot with IMobileSdkAdsUnityPlugin, then hides the banner.
 * The static Show/HideCompanyBanner methods toggle that banner through the view id kept in
 * adViewId. ShowCompanyAd shows the full-screen spot on demand. OnApplicationPause sets a "pause"
 * flag on pause and counts resumes in UserData. Update runs any actions waiting in the queue.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class AdController : MonoBehaviour
{
    public static bool watchMovie = false;
    /// <summary>
    /// Set only by CompanyAdInit, so HideCompanyBanner and ShowCompanyBanner act on a real banner
    /// only after Start has run on an AdController.
    /// </summary>
    static int adViewId;

    string ironSourceAppKey = "YOUR_IRONSOURCE_APP_KEY";

    /// <summary>
    /// Update runs the actions held here in first-in, first-out order, one after another.
    /// </summary>
    private readonly Queue<Action> _mainQueue = new Queue<Action>();

    // Use this for initialization
    void Start()
    {
        // CompanyAdInit has to run first, because it fills adViewId, which the banner visibility
        // calls use.
        CompanyAdInit();
        RequestBottomBanner();
        HideBottomBanner();
    }

    void Update()
    {
        // Keeps dequeuing until the queue is empty, so an action added by a running action also
        // runs in this same frame.
        while (_mainQueue.Count > 0)
        {
            Action worker;
            lock (_mainQueue)
            {
                worker = _mainQueue.Dequeue();
            }
            worker();
        }
    }

    public void RequestBottomBanner()
    {
        string adUnitId = "YOUR_ADMOB_AD_UNIT_ID";
        HideAdXBottomBanner();
    }

    public static void ShowMovieAd()
    {
    }

    public static void ShowInterstitial()
    {
    }

    public static void ShowBottomBanner()
    {
    }

    public static void HideBottomBanner()
    {
    }

    public static void ShowAdXBottomBanner()
    {
        HideAdXBottomBanner();
    }

    public static void HideAdXBottomBanner()
    {
    }

    private void CompanyAdInit()
    {
        //デバッグここから
        string cpID = "YOUR_IMOBILE_CP_ID";
        string mediaID = "YOUR_IMOBILE_MEDIA_ID";
        string inlineSpotID = "YOUR_IMOBILE_INLINE_SPOT_ID";
        string fullScreenSpotID = "YOUR_IMOBILE_FULLSCREEN_SPOT_ID";
        //デバッグここまで

        IMobileSdkAdsUnityPlugin.registerInline(cpID, mediaID, inlineSpotID);

        // adViewIdにはIMobileSdkAdsUnityPlugin.show()の戻り値が入っている
        IMobileSdkAdsUnityPlugin.start(inlineSpotID);
        // The banner is rectangle-sized and placed top-centre; HideCompanyBanner right after this
        // keeps it hidden until ShowCompanyBanner is called.
        adViewId = IMobileSdkAdsUnityPlugin.show(inlineSpotID, IMobileSdkAdsUnityPlugin.AdType.IMOBILESDK_ADS_BANNER_TYPE_RECTANGLE, IMobileSdkAdsUnityPlugin.AdAlignPosition.IMOBILESDK_ADS_BANNER_ALIGN_POSITION_CENTER, IMobileSdkAdsUnityPlugin.AdValignPosition.IMOBILESDK_ADS_BANNER_VALIGN_POSITION_TOP, true);
        HideCompanyBanner();

        IMobileSdkAdsUnityPlugin.registerFullScreen(cpID, mediaID, fullScreenSpotID);
        IMobileSdkAdsUnityPlugin.addObserver(this.gameObject.name);
        IMobileSdkAdsUnityPlugin.start(fullScreenSpotID);
    }

    public static void HideCompanyBanner()
    {
        IMobileSdkAdsUnityPlugin.setVisibility(adViewId, false);
    }

    public static void ShowCompanyBanner()
    {
        IMobileSdkAdsUnityPlugin.setVisibility(adViewId, true);
    }

    public static void ShowCompanyAd()
    {
        //デバッグここから
        string fullScreenSpotID = "YOUR_IMOBILE_FULLSCREEN_SPOT_ID";
        // Does not wait for a plugin callback; passes the full-screen spot id straight to the
        // ready handler, so the ad shows at once.
        imobileSdkAdsSpotDidReady(fullScreenSpotID);
    }

    /// <summary>
    /// Shows an ad only when spotId equals the full-screen spot id; any other spot id, such as the
    /// inline one, does nothing.
    /// </summary>
    static void imobileSdkAdsSpotDidReady(string spotId)
    {
        //デバッグここから
        string fullScreenSpotID = "YOUR_IMOBILE_FULLSCREEN_SPOT_ID";
        //デバッグここまで
        if (spotId == fullScreenSpotID)
        {
            IMobileSdkAdsUnityPlugin.show(fullScreenSpotID);
        }

    }

    void OnApplicationPause(bool isPaused)
    {

        if (isPaused)
        {
            UserData.SetFlag("pause", true);
            Debug.Log("<color=red>onPause</color>");
        }
        else
        {
            // A set "Twetter" flag makes one resume go uncounted. The flag is cleared here, so
            // only that single resume is skipped.
            if (UserData.GetFlag("Twetter"))
            {
                UserData.SetFlag("Twetter", false);
                return;
            }

            // Counts resumes from the background, for example a stored 2 becomes 3.
            int count = UserData.GetInt("PausedCount");
            count++;
            UserData.SetInt("PausedCount", count);
        }
    }

    public static void Check()
    {
        switch (Application.internetReachability)
        {
            case NetworkReachability.NotReachable:
                break;
            case NetworkReachability.ReachableViaCarrierDataNetwork:
                break;
            case NetworkReachability.ReachableViaLocalAreaNetwork:
                break;
        }
    }
}
