/*
 * Tests app-wide services through the stubbed host. It checks the order of ad-plugin calls from
 * boot to clear, and how resume counting triggers a fullscreen ad. It checks how ClickEvent
 * refuses taps after enabling, after an accepted tap and during a blackout. It also covers saved
 * progress, language-dependent texts and reachability logging. Taps go through Target, whose
 * callback increments the per-instance taps field, and Accepted reads that field before and after
 * a tap.
 */
using Stubs;
using UnityEngine;
using Xunit;

/// <summary>
/// Ads and pause counting, the tap guard, save and language, connectivity.
/// </summary>
public class SystemTests : Play
{
    /// <summary>
    /// This is the placeholder spot id that the plugin stub records in its call strings.
    /// </summary>
    const string FullScreen = "YOUR_IMOBILE_FULLSCREEN_SPOT_ID";
    int taps;

    /// <summary>Runs that many frames.</summary>
    static void Frames(int count)
    {
        for (int i = 0; i < count; i++) Host.Frame();
    }

    static void PauseAndResume()
    {
        Host.Pause(true);
        Host.Pause(false);
        Host.Frame();
    }

    [Fact]
    public void AdsSetUpAtBootBannerInGameRemovedAtClear()
    {
        Continue(1);
        // The inline banner is registered, started, shown as view 1 and hidden. Then the
        // fullscreen ad is set up with AdManager as observer, and the banner is shown once in
        // game.
        Assert.Equal(new[]
        {
            "registerInline YOUR_IMOBILE_INLINE_SPOT_ID", "start YOUR_IMOBILE_INLINE_SPOT_ID",
            "show YOUR_IMOBILE_INLINE_SPOT_ID as view 1", "setVisibility 1 False",
            "registerFullScreen " + FullScreen, "addObserver AdManager", "start " + FullScreen,
            "setVisibility 1 True",
        }, IMobileSdkAdsUnityPlugin.Calls);
        LayoutController.ChangeScene("ClearScene");
        Host.Wait(0.6f);
        Assert.False(IMobileSdkAdsUnityPlugin.Visible[1]);
        NoErrors();
    }

    [Fact]
    public void ResumesCountTwetterSkipsOneInterstitialAtThreshold()
    {
        Continue(1);
        IMobileSdkAdsUnityPlugin.Calls.Clear();
        // With Twetter set, the first resume leaves PausedCount at 0. Only the next InstCounter −
        // 1 resumes raise it, with no plugin calls. The resume after those shows the fullscreen ad
        // and resets the count and the pause flag.
        UserData.SetFlag("Twetter", true);
        PauseAndResume();
        Assert.Equal(0, UserData.GetInt("PausedCount"));
        for (int i = 1; i < GameAdManager.InstCounter; i++) PauseAndResume();
        Assert.Equal(GameAdManager.InstCounter - 1, UserData.GetInt("PausedCount"));
        Assert.Empty(IMobileSdkAdsUnityPlugin.Calls);
        PauseAndResume();
        Assert.Equal(new[] { "show " + FullScreen }, IMobileSdkAdsUnityPlugin.Calls);
        Assert.Equal(0, UserData.GetInt("PausedCount"));
        Assert.False(UserData.GetFlag("pause"));
    }

    /// <summary>An object taking taps through ClickEvent in the title scene, just enabled.</summary>
    GameObject Target(bool chain)
    {
        Boot();
        GameObject target = new GameObject("Target");
        ClickEvent.SetOnClickEvent(target, () => taps++, chain);
        return target;
    }

    bool Accepted()
    {
        int before = taps;
        Host.Tap("Target");
        return taps > before;
    }

    [Theory]
    [InlineData(false, 3, false)]
    [InlineData(false, 20, true)]
    [InlineData(true, 2, false)]
    [InlineData(true, 3, true)]
    public void NextTapWaitsOneSecondOrThreeFramesWhenChained(bool chain, int frames, bool accepted)
    {
        Target(chain);
        // This waits past the just-enabled guard, so the first tap counts.
        Host.Wait(0.3f);
        Assert.True(Accepted());
        Frames(frames);
        Assert.Equal(accepted, Accepted());
    }

    [Fact]
    public void TapsIgnoredAfterEnablingAndDuringBlackOutGuardsClearOnDisable()
    {
        GameObject target = Target(false);
        // After enabling, taps are refused through the fifth frame and accepted after the sixth.
        Frames(5);
        Assert.False(Accepted());
        Frames(1);
        Assert.True(Accepted());

        // Toggling the object lets a tap through 0.3 s after the previous accepted one, so
        // disabling clears the repeat guard.
        target.SetActive(false);
        target.SetActive(true);
        Host.Wait(0.3f);
        Assert.True(Accepted());

        // The one-second repeat guard expires first, so only the blackout can refuse the next tap.
        Host.Wait(1);
        BlackOutController.ToBlack(BlackOutController.FromBlack);
        Assert.False(Accepted());
        Host.Wait(0.4f);
        Assert.True(Accepted());
    }

    [Fact]
    public void ProgressKeptAcrossRunsAndContinuedFromTitle()
    {
        // This saves progress in room 5: the poster is viewed, and the clock's first panel
        // advances one digit.
        Continue(2);
        Tap("Poster1");
        Tap("ButtonClose");
        Tap("RightButton");
        Tap("ClockBase", 0.9f);
        Tap("Panel1");

        Restart();
        Boot();
        Tap("ButtonContinue", 0.9f);
        Assert.True(Shown("Room5(Clone)"));
        Assert.True(Shown("Poster2"));
        // Slot 1 still holds item 13 after the restart.
        Assert.Equal("Item_13", Host.Find("Item_1").GetComponent<UnityEngine.UI.Image>().sprite.name);
        Tap("RightButton");
        Tap("ClockBase", 0.9f);
        Assert.Equal("DetailClockQuest_Number_1", Host.Find("Panel1").GetComponent<SpriteRenderer>().sprite.name);
    }

    [Theory]
    [InlineData(SystemLanguage.Japanese, "逃げてやるにゃ～!!", "本棚の扉の開け方")]
    [InlineData(SystemLanguage.Chinese, "要逃出去喵～!!", "书架上的门的打开方式")]
    [InlineData(SystemLanguage.English, "要逃出去喵～!!", "书架上的门的打开方式")]
    public void TextsFollowTheSystemLanguage(SystemLanguage language, string catText, string hintTitle)
    {
        // The language has to be set before Continue boots the game.
        Host.Language = language;
        Continue(1);
        Tap("Cat");
        Assert.Equal("NText: " + catText, Text("NText"));
        Tap("TextArea");
        Tap("HintButton");
        Assert.Equal("Title1: " + hintTitle, Text("Title1"));
    }

    [Theory]
    [InlineData(NetworkReachability.NotReachable, "ネットワークには到達不可")]
    [InlineData(NetworkReachability.ReachableViaCarrierDataNetwork, "キャリアデータネットワーク経由で到達可能")]
    [InlineData(NetworkReachability.ReachableViaLocalAreaNetwork, "Wifiまたはケーブル経由で到達可能")]
    public void ConnectivityCheckLogsTheReachability(NetworkReachability reachability, string log)
    {
        Host.Reachability = reachability;
        ConectCheck.Check();
        Assert.Equal(new[] { log }, Host.Logs);
    }
}
