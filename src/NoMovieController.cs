/*
 * Popup saying no video ad is available right now. It is filled one frame after enabling, with
 * Japanese text or, for any other language, Chinese text.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class NoMovieController : LayoutController
{
    static Dictionary<string, GameObject> popupGO = new Dictionary<string, GameObject>();

    public void View()
    {
    }

    public void Hide()
    {
        Destroy(this.gameObject);
    }

    public override IEnumerator OnActiveLayout()
    {
        ObjectController.GetAllGameObject(this.gameObject);

        popupGO = ObjectController.ObjectGO;


        TextMeshProUGUI descriptionText = popupGO["Text"].GetComponent<TextMeshProUGUI>();

        if (Initializer.language != "Japanese")
        {
            descriptionText.text = "暂时没有可以看的广告视频\n请检查网络后过一会儿再试试看看";
        }
        else
        {
            descriptionText.text = "ただいま見れる動画はありません\n時間をおいてから\n再度お試しください";
        }
        yield return null;
    }

}
