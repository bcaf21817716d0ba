/*
 * Tests the game-over path from room 6 of a stage-2 save. Game over is forced through the manager,
 * then the continue and top buttons are checked. A second test checks how the animation's events
 * set and clear the manager's hold, reset flags and lead through the ad scene to game over.
 * Animation events are imitated by invoking the controller's non-public methods by reflection.
 */
using System.Collections.Generic;
using System.Reflection;
using Stubs;
using UnityEngine;
using Xunit;

/// <summary>
/// The game-over scenes. Nothing in the rooms calls SetGameOver or holds the game-over
/// animation, so the tests make those calls themselves.
/// </summary>
public class GameOverTests : Play
{
    static GameManager Manager()
    {
        return GameObject.Find("GameManager").GetComponent<GameManager>();
    }

    /// <summary>Continues a stage-2 save from the title and goes right to room 6.</summary>
    static void ToRoom6()
    {
        Continue(2);
        Tap("RightButton");
        Assert.True(Shown("Room6(Clone)"));
    }

    [Fact]
    public void ContinueKeepsTheRoomTopGoesToTitle()
    {
        ToRoom6();
        Manager().SetGameOver();
        // Waits 0.6 s so that the switch to GameOverScene has happened before it is checked.
        Host.Wait(0.6f);
        Assert.Equal("GameOverScene", Host.ActiveScene);
        Tap("ButtonContinue");
        Assert.Equal("GameScene", Host.ActiveScene);
        Assert.True(Shown("Room6(Clone)"));
        // The GameOverContinue flag must read false once the game scene is back.
        Assert.False(UserData.GetFlag("GameOverContinue"));

        Manager().SetGameOver();
        Host.Wait(0.6f);
        Tap("ButtonTop");
        Assert.Equal("TitleScene", Host.ActiveScene);
    }

    [Fact]
    public void AnimationEventsHoldTheGameThenTheAdThenGameOver()
    {
        ToRoom6();
        UserData.SetFlag("OnClickSwitch", true);
        UserData.SetFlag("GetItemSkull", true);
        GameOverAnimationController animation = new GameObject("GameOver").AddComponent<GameOverAnimationController>();
        // Lets the new component go through a frame before its events are sent.
        Host.Frame();

        Send(animation, "StartAnimation");
        Assert.True(Manager().isAnimation);
        Send(animation, "EndAnimation");
        Assert.False(Manager().isAnimation);
        Send(animation, "StartAnimation");
        Send(animation, "ChangeSceneGameOver");
        Assert.False(Manager().isAnimation);
        Assert.False(UserData.GetFlag("OnClickSwitch"));
        Assert.False(UserData.GetFlag("GetItemSkull"));

        // Clears the recorded ad calls so that only those made in the following frames count.
        IMobileSdkAdsUnityPlugin.Calls.Clear();
        List<string> scenes = new List<string> { Host.ActiveScene };
        // Records each change of scene over 20 frames. The result must be GameScene, then
        // MovieAdBeforeScene, then GameOverScene, with one fullscreen show call.
        for (int i = 0; i < 20; i++)
        {
            Host.Frame();
            if (scenes[scenes.Count - 1] != Host.ActiveScene) scenes.Add(Host.ActiveScene);
        }
        Assert.Equal(new[] { "GameScene", "MovieAdBeforeScene", "GameOverScene" }, scenes);
        Assert.Equal(new[] { "show YOUR_IMOBILE_FULLSCREEN_SPOT_ID" }, IMobileSdkAdsUnityPlugin.Calls);
        NoErrors();
    }

    /// <summary>An animation event: the engine calls the method by name, whatever its access.</summary>
    static void Send(MonoBehaviour target, string method)
    {
        // Only non-public instance methods are looked up, so a public method of that name is not
        // found here.
        target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, null);
    }
}
