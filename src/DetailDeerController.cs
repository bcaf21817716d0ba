/*
 * Drives the deer close-up through a chain of item uses saved as flags: item 12 on Base, then item
 * 13 on Onion1, item 15 on Eye2 (which gives item 16), and item 18 on HornCollider. After that,
 * Base hands out item 19 once. Each step checks UserData.selectedItem, consumes the item through
 * GameManager.UseItem, sets its flag and redraws via ChangeImagesByFlag. That method rebuilds the
 * scene from all the flags, so reopening the view shows the same state.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

public class DetailDeerController : LayoutController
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

        ClickEvent.SetOnClickEvent(roomGO["Base"], () =>
        {
            // Base does double duty: until the UseItemOnion flag is set it tries to use item 12,
            // and afterwards it tries to hand out the pencil.
            if (!UserData.GetFlag("UseItemOnion"))
            {                
                UseItemOnion();                
            }
            else
            {
                GetItemPencil();
            }            
        });

        ClickEvent.SetOnClickEvent(roomGO["Onion1"], () =>
        {
            UseItemSword();
        });

        ClickEvent.SetOnClickEvent(roomGO["Eye2"], () =>
        {
            UseItemGlass();
        });

        ClickEvent.SetOnClickEvent(roomGO["HornCollider"], () =>
        {
            UseItemRibbon();
        });


        ChangeImagesByFlag();
        yield return null;
    }

    /// <summary>
    /// The blocks run in progress order, and later ones override earlier ones. With both
    /// UseItemSword and UseItemRibbon set, Eye2 is first shown and then hidden again, leaving Eye1.
    /// </summary>
    private void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("UseItemOnion"))
        {
            roomGO["Onion1"].SetActive(true);
        }

        if (UserData.GetFlag("UseItemSword"))
        {
            roomGO["Onion1"].SetActive(false);
            roomGO["Onion2"].SetActive(true);
            roomGO["Eye1"].SetActive(false);
            roomGO["Eye2"].SetActive(true);
        }

        if (UserData.GetFlag("UseItemRibbon"))
        {
            roomGO["Ribbon"].SetActive(true);
            roomGO["Eye1"].SetActive(true);
            roomGO["Eye2"].SetActive(false);
            roomGO["Mouth1"].SetActive(false);
            roomGO["Mouth2"].SetActive(true);
            // Keeps the pencil's current z while placing it at local (0, -10).
            roomGO["Pencil"].transform.localPosition = new Vector3(0f, -10f, roomGO["Pencil"].transform.localPosition.z);
        }

        if (UserData.GetFlag("GetItemPencil"))
        {
            roomGO["Pencil"].SetActive(false);
        }
    }







    //--------アイテムを使用--------//

    //タマネギを使用
    private void UseItemOnion()
    {
        // Shows a hint text instead of ignoring the tap silently, unlike the sword and ribbon
        // handlers.
        if (UserData.selectedItem != 12)//タマネギを持っていなければ
        {
            gameManager.ShowTapText("UseItemOnionBefore");
            return;
        }
        gameManager.UseItem(false);
        UserData.SetFlag("UseItemOnion", true);
        gameManager.ShowTapText("UseItemOnion");
        ChangeImagesByFlag();
    }

    //ソードを使用
    private void UseItemSword()
    {
        // A wrong item does nothing and shows no text.
        if (UserData.selectedItem != 13)
        {
            return;
        }
        gameManager.UseItem(false);
        UserData.SetFlag("UseItemSword", true);
        Sound.PlaySE("sword");
        ChangeImagesByFlag();
    }

    //グラスを使用
    private void UseItemGlass()
    {
        if (UserData.selectedItem != 15)//グラスを持っていなければ
        {
            gameManager.ShowTapText("UseItemGlassBefore");
            return;
        }
        gameManager.UseItem(false);
        UserData.SetFlag("UseItemGlass", true);
        // Using item 15 yields item 16 at once, so no separate tap is needed to collect it.
        GetItemWater();
    }


    //--------アイテムを入手--------//

    //水を入手
    public void GetItemWater()
    {
        gameManager.GetItem(16, true);//アイテムを入手
        UserData.SetFlag("GetItemWater", true);

        gameManager.ShowTapText("GetItemWater");//ゲームマネージャーのShowTapTextを呼び出す
        ChangeImagesByFlag();
    }

    //リボンを使用
    private void UseItemRibbon()
    {
        if (UserData.selectedItem != 18)
        {            
            return;
        }
        gameManager.UseItem(false);
        UserData.SetFlag("UseItemRibbon", true);
        Sound.PlaySE("flash");
        ChangeImagesByFlag();
    }

    //鉛筆を入手
    public void GetItemPencil()
    {
        // Two guards: nothing is given before the ribbon is used, and a tap after pickup only
        // shows a text, so item 19 is granted once.
        if (!UserData.GetFlag("UseItemRibbon"))
        {
            gameManager.ShowTapText("UseItemRibbonBefore");
            return;
        }
        if (UserData.GetFlag("GetItemPencil"))
        {
            gameManager.ShowTapText("GetItemPencilAfter");
            return;
        }
        gameManager.GetItem(19, true);//アイテムを入手

        UserData.SetFlag("GetItemPencil", true);
        gameManager.ShowTapText("GetItemPencil");//ゲームマネージャーのShowTapTextを呼び出す
        ChangeImagesByFlag();
    }
}
