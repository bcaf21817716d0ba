using System.Collections;
using UnityEngine;

/// <summary>
/// Title screen: start, continue, the sound switch and the popups opened over it.
/// </summary>
public class TitleManager : LayoutController
{
    public GameObject popup;

    public override IEnumerator OnActiveLayout()
    {
        SetButtons();
        yield return null;
    }

    /// <summary>
    /// Continue is offered only with a save; the sound button shown is the one that switches.
    /// </summary>
    void SetButtons()
    {
        Find("ButtonContinue").SetActive(UserData.GetFlag("GameStart"));
        Find("ButtonSoundOff").SetActive(Sound.isEnable);
        Find("ButtonSoundOn").SetActive(!Sound.isEnable);
    }

    public void OpenPopupReview()
    {
        OpenPopup("Popup_Review");
    }

    void OpenPopup(string popupName)
    {
        GameObject popupObj = Instantiate(Resources.Load("Prefabs/Popup/" + popupName)) as GameObject;

        popupObj.transform.SetParent(popup.transform, false);
    }

    /// <summary>
    /// With a save, asks first whether to delete it.
    /// </summary>
    public void OnClickButtonStart()
    {
        Sound.PlaySE("pyoko");
        if (UserData.GetFlag("GameStart"))
        {
            OpenPopup("Popup_Continue");
            return;
        }
        ChangeScene("MangaScene");
    }

    public void OnClickButtonContinue()
    {
        Sound.PlaySE("pyoko");
        ChangeScene("GameScene");
    }

    public void OnClickButtonSoundOff()
    {
        Sound.SetSoundDisable();
        SetButtons();
    }

    public void OnClickButtonSoundOn()
    {
        Sound.SetSoundEnable();
        SetButtons();
    }
}
