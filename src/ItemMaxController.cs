/*
 * Popup telling the player the item slots are full. LayoutController calls OnActiveLayout a frame
 * after enabling. It gathers child objects by name and sets the message in Japanese, or in Chinese
 * for any other language.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class ItemMaxController : LayoutController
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

        // Any value other than "Japanese" gets the Chinese text.
        if (Initializer.language != "Japanese")
        {
            descriptionText.text = "道具栏满啦\n拿不下了";
        }
        else
        {
            descriptionText.text = "アイテムがいっぱいで\n入手できません";
        }
        yield return null;
    }

}
