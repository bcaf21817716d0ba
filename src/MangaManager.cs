using System.Collections;
using UnityEngine;

/// <summary>
/// Story scene: the synopsis of a new game, then the game; after the escape, the clear scene.
/// </summary>
public class MangaManager : LayoutController
{
    public GameObject popup;

    public override IEnumerator OnActiveLayout()
    {
        if (UserData.GetFlag("GameClear"))
        {
            ChangeScene("ClearScene");
            yield break;
        }

        GameObject popupObj = Instantiate(Resources.Load("Prefabs/Popup/Popup_Synopsis")) as GameObject;

        popupObj.transform.SetParent(popup.transform, false);
        yield return null;
    }

    public void OnClickNext()
    {
        Sound.PlaySE("pyoko");
        ChangeScene("GameScene");
    }
}
