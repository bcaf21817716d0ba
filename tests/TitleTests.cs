using Stubs;
using UnityEngine;
using Xunit;

public class BootTests : Play
{
    [Fact]
    public void BootSetsLanguageAndSoundThenLoadsTitle()
    {
        Host.Language = SystemLanguage.Chinese;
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
