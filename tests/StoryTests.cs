/*
 * Tests the story screens. A new game shows a synopsis in the system language, and its next button
 * opens GameScene at room 1. Once the game is cleared, MangaScene moves on to ClearScene, whose
 * buttons open the store, other-app and banner URLs, log events and return to the title.
 */
using System.Linq;
using Stubs;
using UnityEngine;
using Xunit;

public class StoryTests : Play
{
    [Theory]
    [InlineData(SystemLanguage.Japanese, "海賊たち")]
    [InlineData(SystemLanguage.English, "海贼们")]
    public void SynopsisByLanguageThenGameScene(SystemLanguage language, string synopsis)
    {
        Host.Language = language;
        Boot();
        // A first boot has a PlayCount of 0, which shows the review popup, so it is dismissed
        // before Start is tapped.
        Tap("ButtonLater");
        Tap("ButtonStart");
        Assert.Contains(synopsis, Text("Text"));
        Tap("ButtonNext");
        Assert.Equal("GameScene", Host.ActiveScene);
        Assert.Equal(1, UserData.nowRoomNumber);
    }
}

public class ClearTests : Play
{
    [Fact]
    public void AfterTheEscapeStoryLeadsToClearSceneWithItsButtons()
    {
        UserData.SetFlag("GameClear", true);
        Boot();
        Host.LoadScene("MangaScene");
        Host.Wait(0.5f);
        Assert.Equal("ClearScene", Host.ActiveScene);
        Host.Wait(0.6f);
        NoErrors();
        Assert.Contains("Clear", Host.Events);
        // Single also requires that exactly one ad view was registered.
        Assert.False(IMobileSdkAdsUnityPlugin.Visible.Values.Single());
        Assert.NotNull(GameObject.Find("SE_Owari"));

        Tap("ButtonReview");
        Tap("ButtonOtherApp");
        Tap("Banner");
        Assert.Equal(new[] { URL.GetStoreURL(), URL.OtherAppURL(), URL.HelpTheCat1URL() }, Host.Urls);
        // ButtonOtherApp opens its URL but logs no event.
        Assert.Equal(new[] { "Clear", "OnClickButtonReview", "OnClickBanner" }, Host.Events);
        Tap("ButtonTop");
        Assert.Equal("TitleScene", Host.ActiveScene);
    }
}
