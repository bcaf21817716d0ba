using UnityEngine;

/// <summary>
/// Game-over screen: continue goes back to the room the game ended in; the other button to the title.
/// </summary>
public class GameOverManager : LayoutController
{
    /// <summary>
    /// GameOverContinue makes GameManager keep the current room instead of the stage's first one.
    /// </summary>
    public void OnClickButtonContinue()
    {
        Sound.PlaySE("pyoko");
        UserData.SetFlag("GameOverContinue", true);
        ChangeScene("GameScene");
    }

    public void OnClickButtonTop()
    {
        Sound.PlaySE("pyoko");
        ChangeScene("TitleScene");
    }
}
