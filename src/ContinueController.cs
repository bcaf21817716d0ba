/*
 * Popup warning that saved progress exists. LayoutController runs OnActiveLayout one frame after
 * the popup is enabled. It collects the child objects by name and picks Japanese or Chinese text.
 * Yes erases all PlayerPrefs and loads MangaScene through a fade; No just closes the popup.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using TMPro;


public class ContinueController : LayoutController
{
    static Dictionary<string, GameObject> popupGO = new Dictionary<string, GameObject>();

    public void Hide()
    {
        Destroy(this.gameObject);
    }

    public override IEnumerator OnActiveLayout()
    {
        ObjectController.GetAllGameObject(this.gameObject);
        popupGO = ObjectController.ObjectGO;

        TextMeshProUGUI descriptionText = popupGO["Text"].GetComponent<TextMeshProUGUI>();

        // Any language value other than "Japanese" gets the Chinese text.
        if (Initializer.language != "Japanese")
        {
            descriptionText.text = "上次玩到一半哦，\n从新开始的话存档会被删除哦。";
        }
        else
        {
            descriptionText.text = "途中までの保存データがあります。\n最初から始める場合保存データは\n削除されます。\nよろしいですか？";
        }

        yield return null;
    }

    public void OnClickButtonYes()
    {
        Hide();
        // DeleteAll removes every PlayerPrefs key, including "Sound_enable" that Sound reads on
        // Initialize.
        PlayerPrefs.DeleteAll();
        LayoutController.ChangeScene("MangaScene");
    }

    public void OnClickButtonNo()
    {
       Hide();
    }
}
