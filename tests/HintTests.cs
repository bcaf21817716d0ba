/*
 * Tests the hint screens: pages of up to seven titles with Next and Previous, the detail and
 * more-detail texts, and the video or no-video path chosen by network reachability. It also checks
 * the interstitial ad after GameAdManager.InstCounter hint visits. Ad calls are read from the
 * plugin's recorded call list.
 */
using System.Linq;
using Stubs;
using UnityEngine;
using Xunit;

public class HintTests : Play
{
    /// <summary>
    /// The call text recorded for a fullscreen show, matched against the plugin's Calls list.
    /// </summary>
    const string Interstitial = "show YOUR_IMOBILE_FULLSCREEN_SPOT_ID";

    /// <summary>Continues a saved stage-1 game and walks right to room 3.</summary>
    static void EnterRoom3()
    {
        Continue(1);
        // Settles 1 s after each arrow so that the move finishes before the next tap.
        Tap("RightButton", 1);
        Tap("RightButton", 1);
        Assert.True(Shown("Room3(Clone)"));
    }

    static string[] Titles()
    {
        return Host.Texts().Where(t => t.StartsWith("Title")).ToArray();
    }

    [Theory]
    [InlineData(NetworkReachability.ReachableViaLocalAreaNetwork)]
    [InlineData(NetworkReachability.NotReachable)]
    public void DetailThenMoreDetailAfterVideoOrNoVideoPanelThenBackToSameRoom(NetworkReachability network)
    {
        EnterRoom3();
        Host.Reachability = network;
        Tap("HintButton");
        Tap("ButtonNext");
        Tap("Title2");
        Assert.Equal("DetailText: ヒントは野菜です", Text("DetailText"));
        Assert.False(Shown("MoreDetailText"));

        Tap("ButtonMoreDetail");
        Tap("ButtonShow");
        // Any reachable network counts as a watched video. Only NotReachable leads to the no-video
        // panel, which ButtonNoAdClose closes.
        bool video = network != NetworkReachability.NotReachable;
        Assert.Equal(video, GameAdManager.watchVideo);
        Assert.Equal(video, Text("MoreDetailText") == "MoreDetailText: カボチャが答えになっています。答えは「0925」か「2125」のどちらかを入力しましょう");
        if (!video)
        {
            Assert.Equal(new[] { "Text: ただいま見れる動画はありません / 時間をおいてから / 再度お試しください", "Text: 動画を視聴して / ヒントを見ますか？" },
                Host.Texts().Where(t => t.StartsWith("Text")));
            Tap("ButtonNoAdClose");
        }
        Assert.False(Shown("Popup_ShowMovie(Clone)"));

        Tap("ButtonBack");
        Assert.Equal("GameScene", Host.ActiveScene);
        Assert.True(Shown("Room3(Clone)"));
        // One visit to the hints adds one to showHintCount.
        Assert.Equal(1, UserData.GetInt("showHintCount"));
    }

    [Fact]
    public void InterstitialOnceHintVisitsReachTheThreshold()
    {
        EnterRoom3();
        IMobileSdkAdsUnityPlugin.Calls.Clear();
        // No interstitial may appear before the last visit. After visit number InstCounter the
        // show call is recorded and showHintCount is back to 0.
        for (int visit = 1; visit <= GameAdManager.InstCounter; visit++)
        {
            Assert.DoesNotContain(Interstitial, IMobileSdkAdsUnityPlugin.Calls);
            Tap("HintButton");
            Tap("ButtonBack", 1);
        }
        Assert.Contains(Interstitial, IMobileSdkAdsUnityPlugin.Calls);
        Assert.Equal(0, UserData.GetInt("showHintCount"));
        Assert.True(Shown("Room3(Clone)"));
    }

    [Fact]
    public void PagesHoldSevenTitlesWithNextAndPreviousOnlyWhereThereIsSuchAPage()
    {
        Continue(1);
        Tap("HintButton");
        Assert.Equal(7, Titles().Length);
        Assert.Equal("Title1: 本棚の扉の開け方", Titles()[0]);
        Assert.False(Shown("ButtonPrevious"));

        // Two pages on, the last page holds only two titles and has no Next button.
        Tap("ButtonNext");
        Tap("ButtonNext");
        Assert.Equal(new[] { "Title1: 鹿のはく製のエンピツ", "Title2: 扉の謎" }, Titles());
        Assert.False(Shown("ButtonNext"));

        Tap("ButtonPrevious");
        Assert.Equal(7, Titles().Length);
        Assert.Equal("Title1: 鉄板のついた扉の開け方", Titles()[0]);
        Assert.True(Shown("ButtonNext") && Shown("ButtonPrevious"));
    }
}
