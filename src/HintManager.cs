using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;

/// <summary>
/// Hint scene: the hint titles seven a page, a title's detail, its more detail once a rewarded
/// video was watched, and back to the room the hint button was tapped in.
/// </summary>
public class HintManager : LayoutController
{
    public HintSetting hintSetting;
    public GameObject popup;

    Dictionary<string, GameObject> hintGO = new Dictionary<string, GameObject>();
    HintSettingBase hintData;
    int page = 1;

    public override IEnumerator OnActiveLayout()
    {
        ObjectController.GetAllGameObject(gameObject);
        hintGO = ObjectController.ObjectGO;
        ObjectController.HideDictionary();
        SetPage();
        yield return null;
    }

    /// <summary>
    /// The video popup only sets watchVideo, so the more detail is shown from here once it is set.
    /// </summary>
    void Update()
    {
        if (hintData != null && GameAdManager.watchVideo && !hintGO["MoreDetailText"].activeSelf)
        {
            SetMoreDetail();
        }
    }

    /// <summary>
    /// Shows the titles of the current page; next and previous only where there is such a page.
    /// </summary>
    void SetPage()
    {
        for (int i = 1; i <= 7; i++)
        {
            hintGO["Title" + i].SetActive(false);
        }
        int slot = 1;
        foreach (KeyValuePair<int, HintSettingBase> hint in hintSetting.GetHintDataList(page))
        {
            GameObject title = hintGO["Title" + slot++];
            int hintID = hint.Key;
            title.GetComponent<TextMeshProUGUI>().text = hint.Value.hintTitle;
            title.SetActive(true);
            ClickEvent.SetOnClickEvent(title, () =>
            {
                OnClickTitle(hintID);
            });
        }
        hintGO["ButtonNext"].SetActive(page < HintSetting.GetMaxPage());
        hintGO["ButtonPrevious"].SetActive(page > 1);
    }

    public void OnClickNext()
    {
        Sound.PlaySE("pyoko");
        page++;
        SetPage();
    }

    public void OnClickPrevious()
    {
        Sound.PlaySE("pyoko");
        page--;
        SetPage();
    }

    void OnClickTitle(int hintID)
    {
        Sound.PlaySE("pyoko");
        hintData = hintSetting.GetHintData(hintID);
        hintGO["DetailTitle"].GetComponent<TextMeshProUGUI>().text = hintData.hintTitle;
        hintGO["DetailText"].GetComponent<TextMeshProUGUI>().text = hintData.hintDetail;
        hintGO["MoreDetailText"].GetComponent<TextMeshProUGUI>().text = hintData.hintMoreDetail;
        hintGO["Detail"].SetActive(true);
        SetMoreDetail();
    }

    /// <summary>
    /// The more detail once a video was watched; until then the button that offers the video.
    /// </summary>
    void SetMoreDetail()
    {
        hintGO["MoreDetailText"].SetActive(GameAdManager.watchVideo);
        hintGO["ButtonMoreDetail"].SetActive(!GameAdManager.watchVideo);
    }

    /// <summary>
    /// Opens the "watch a video for the hint?" popup.
    /// </summary>
    public void OnClickMoreDetail()
    {
        Sound.PlaySE("pyoko");
        GameObject popupObj = Instantiate(Resources.Load("Prefabs/Popup/Popup_ShowMovie")) as GameObject;

        popupObj.transform.SetParent(popup.transform, false);
    }

    public void OnClickDetailClose()
    {
        Sound.PlaySE("pyoko");
        hintGO["Detail"].SetActive(false);
    }

    /// <summary>
    /// Counts the visit for GameManager's interstitial and keeps the room through IsHint.
    /// </summary>
    public void OnClickBack()
    {
        if (BlackOutController.isBlackOuting) { return; }
        Sound.PlaySE("pyoko");
        UserData.SetInt("showHintCount", UserData.GetInt("showHintCount") + 1);
        UserData.SetFlag("IsHint", true);
        ChangeScene("GameScene");
    }
}
