using System.IO;
using System.Linq;
using Stubs;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the game as the example does: a fresh player with its own save file for each test.
/// </summary>
public abstract class Play : System.IDisposable
{
    protected Play()
    {
        Host.Output = TextWriter.Null;
        Host.PrefsPath = Path.Combine(Path.GetTempPath(), "escape-tests", System.Guid.NewGuid() + ".txt");
        Host.Language = SystemLanguage.Japanese;
        Host.Reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Restart();
    }

    /// <summary>A new start of the player on the same save.</summary>
    protected static void Restart()
    {
        Host.Reset(typeof(GameManager).Assembly);
    }

    public void Dispose()
    {
        File.Delete(Host.PrefsPath);
    }

    /// <summary>Boots to the title and lets the logo animation end.</summary>
    protected static void Boot()
    {
        Host.LoadScene("BootScene");
        Host.Wait(1.5f);
    }

    /// <summary>Continues a saved game of that stage from the title, the tutorial finished.</summary>
    protected static void Continue(int stage)
    {
        UserData.SetGetNoReviewPopup(true);
        UserData.SetFlag("GameStart", true);
        UserData.SetFlag("TutorialFinish", true);
        UserData.SetInt("nowStageNumber", stage);
        Boot();
        Tap("ButtonContinue", 0.9f);
    }

    /// <summary>Taps and lets the tap play out; fails on a missing object or an exception.</summary>
    protected static void Tap(string path, float settle = 0.6f)
    {
        Assert.True(Host.Tap(path), "nothing named " + path + " to tap");
        Host.Wait(settle);
        NoErrors();
    }

    protected static void NoErrors()
    {
        Assert.True(Host.Errors.Count == 0, string.Join("\n", Host.Errors));
    }

    protected static bool Shown(string path)
    {
        return Host.Find(path) != null;
    }

    protected static string Text(string objectName)
    {
        return Host.Texts().FirstOrDefault(t => t.StartsWith(objectName + ": "));
    }
}
