/*
 * Tests the title flow after boot. Boot reads the system language and the saved sound setting,
 * then loads TitleScene. At the logo's end, either the review popup or the fullscreen ad appears,
 * depending on PlayCount and the saved opt-out. The popup's buttons open the store, close it or
 * save the opt-out. Start and Continue depend on the GameStart flag, and the sound switch persists
 * through PlayerPrefs.
 */
using Stubs;
using UnityEngine;
using Xunit;

public class BootTests : Play
{
    [Fact]
    public void BootSetsLanguageAndSoundThenLoadsTitle()
    {
        Host.Language = SystemLanguage.Chinese;
        // A saved value of 0 makes boot set the listener volume to 0.
        UserData.SetInt("Sound_enable", 0);
        Boot();
        Assert.Equal("TitleScene", Host.ActiveScene);
        Assert.Equal("Chinese", Initializer.language);
        Assert.Equal(0f, AudioListener.volume);
        Assert.NotNull(GameObject.Find("Sound"));
        Assert.Null(GameObject.Find("BootManager"));
        NoErrors();
    }
}

public class LogoTests : Play
{
    [Theory]
    [InlineData(0, false, true)]
    [InlineData(1, false, false)]
    [InlineData(3, false, true)]
    [InlineData(6, true, false)]
    public void LogoEndShowsReviewEveryThirdPlayUnlessOptedOut(int earlierPlays, bool optedOut, bool review)
    {
        UserData.SetInt("PlayCount", earlierPlays);
        UserData.SetGetNoReviewPopup(optedOut);
        Boot();
        Assert.Equal(review, Shown("Popup_Review(Clone)"));
        bool companyAd = IMobileSdkAdsUnityPlugin.Calls.Contains("show YOUR_IMOBILE_FULLSCREEN_SPOT_ID");
        Assert.Equal(!review && !optedOut, companyAd);
    }
}

public class ReviewTests : Play
{
    [Fact]
    public void ReviewOpensStoreNotShowSavesOptOutLaterCloses()
    {
        Boot();
        Tap("ButtonReview");
        Assert.Equal(new[] { URL.GetStoreURL() }, Host.Urls);
        Assert.False(Shown("Popup_Review(Clone)"));

        // PlayCount 3 is set before the restart, so the next boot shows the popup again.
        UserData.SetInt("PlayCount", 3);
        Restart();
        Boot();
        Tap("ButtonLater");
        Assert.False(Shown("Popup_Review(Clone)"));
        Assert.False(UserData.IsGetNoReviewPopup());

        UserData.SetInt("PlayCount", 6);
        Restart();
        Boot();
        Tap("ButtonNotShow");
        Assert.True(UserData.IsGetNoReviewPopup());
        // PlayCount 9 would show the popup, so its absence comes from the saved opt-out.
        UserData.SetInt("PlayCount", 9);
        Restart();
        Boot();
        Assert.False(Shown("Popup_Review(Clone)"));
    }
}

public class StartTests : Play
{
    [Fact]
    public void NewGameGoesToStoryAndContinueIsHidden()
    {
        Boot();
        Tap("ButtonLater");
        Assert.False(Shown("ButtonContinue"));
        Tap("ButtonStart");
        Assert.Equal("MangaScene", Host.ActiveScene);
    }

    [Fact]
    public void StartWithSaveAsksFirstNoClosesYesDeletesAndStartsStory()
    {
        // The GameStart flag reveals Continue and makes Start ask before erasing the saved stage.
        UserData.SetFlag("GameStart", true);
        UserData.SetInt("nowStageNumber", 2);
        Boot();
        Tap("ButtonLater");
        Assert.True(Shown("ButtonContinue"));
        Tap("ButtonStart");
        Assert.NotNull(Text("Text"));
        Tap("ButtonNo");
        Assert.False(Shown("Popup_Continue(Clone)"));
        Assert.Equal("TitleScene", Host.ActiveScene);
        Tap("ButtonStart", 1.1f);
        Tap("ButtonYes");
        Assert.Equal("MangaScene", Host.ActiveScene);
        // Yes deletes the save, so the stage number reads back as 0.
        Assert.Equal(0, UserData.GetInt("nowStageNumber"));
    }

    [Fact]
    public void ContinueGoesToGameScene()
    {
        UserData.SetFlag("GameStart", true);
        UserData.SetFlag("TutorialFinish", true);
        Boot();
        Tap("ButtonLater");
        Tap("ButtonContinue");
        Assert.Equal("GameScene", Host.ActiveScene);
    }
}

public class SoundTests : Play
{
    [Fact]
    public void SoundSwitchMutesAndIsReadBackAtNextStart()
    {
        Boot();
        Tap("ButtonSoundOff");
        Assert.Equal(0f, AudioListener.volume);
        Assert.True(Shown("ButtonSoundOn"));
        Assert.False(Shown("ButtonSoundOff"));

        Restart();
        Boot();
        // Sound.isEnable is restored from the Sound_enable value saved by the switch.
        Assert.False(Sound.isEnable);
        Assert.Equal(0f, AudioListener.volume);
        Tap("ButtonSoundOn");
        Assert.Equal(1f, AudioListener.volume);
        Assert.Equal(1, PlayerPrefs.GetInt("Sound_enable"));
    }

    [Fact]
    public void VoiceStoppedEarlyEndsTheLipAnimation()
    {
        Boot();
        Sound.PlayVoice("Cat", "nya");
        Assert.True(Sound.isLipAnimation);
        // Playing a sound effect also ends the lip animation, not only StopVoice.
        Sound.PlaySE("pyoko");
        Assert.False(Sound.isLipAnimation);

        Sound.PlayVoice("Cat", "nya");
        Sound.StopVoice("Cat");
        Assert.False(Sound.isLipAnimation);
    }
}
