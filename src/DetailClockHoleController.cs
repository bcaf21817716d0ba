/*
 * Runs the clock-hole close-up: it wires the close button, opens the Letter close-up from the
 * Letter object, and gives item 12 from the Onion object. ChangeImagesByFlag hides Onion once the
 * GetItemOnion flag is saved, both on activation and right after pickup.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

public class DetailClockHoleController : LayoutController
{
    private GameManager gameManager;
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

    public override IEnumerator OnActiveLayout() {
        UserData.isDetail = true;

        ObjectController.GetAllGameObject(this.gameObject);
        roomGO = ObjectController.ObjectGO;
        ObjectController.HideDictionary();

        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        gameManager.SetArrow(string.Empty);




        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () =>
        {
            gameManager.HideDetail();
            Sound.PlaySE("pyoko");
        });

        ClickEvent.SetOnClickEvent(roomGO["Letter"], () =>
        {
            gameManager.ShowDetail("Letter");
        });

        ClickEvent.SetOnClickEvent(roomGO["Onion"], () =>
        {
            GetItemOnion();
        });


        // Applies saved progress, so a returning player no longer sees the onion.
        ChangeImagesByFlag();
        yield return null;
    }



    private void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("GetItemOnion"))
        {
            roomGO["Onion"].SetActive(false);
        }

    }







    //--------アイテムを入手--------//

    //タマネギを入手
    public void GetItemOnion()
    {
        // The item is granted before the flag is set, and ChangeImagesByFlag runs last so the
        // Onion object is hidden at once.
        gameManager.GetItem(12, true);//アイテムを入手
        UserData.SetFlag("GetItemOnion", true);

        gameManager.ShowTapText("GetItemOnion");//ゲームマネージャーのShowTapTextを呼び出す
        ChangeImagesByFlag();
    }

}
