/*
 * Controls Room5's main view and marks it as stage 2 in saved data. Pumpkin, FlowerCollider,
 * SmallDoor2 and WallQuest1 open close-ups. Poster1 gives item 13 and WallQuest2 gives item 17.
 * Tapping the mouse with item 17 selected consumes it and plays the mouse's Move animation. Every
 * handler returns early while gameManager.isAnimation is true. ChangeImagesByFlag swaps object
 * pairs based on saved flags, some of which are set in other views.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class Room5Controller : LayoutController
{
    private GameManager gameManager;
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    /// <summary>
    /// Animator on MouseAnimation; StartMouseAnimation fires its Move trigger.
    /// </summary>
    private Animator mouseAM;

    public override IEnumerator OnActiveLayout() {
        // Unlike the close-ups, room layouts clear isDetail, skip HideDictionary and turn on the
        // left/right arrows.
        UserData.isDetail = false;

        ObjectController.GetAllGameObject(this.gameObject);
        roomGO = ObjectController.ObjectGO;

        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        gameManager.SetArrow("LR");

        UserData.SetInt("nowStageNumber", 2);

        mouseAM = roomGO["MouseAnimation"].GetComponent<Animator>();




        ClickEvent.SetOnClickEvent(roomGO["Pumpkin"], () =>
        {
            if (gameManager.isAnimation) { return; }
            gameManager.ShowDetail("Pumpkin");
        });

        ClickEvent.SetOnClickEvent(roomGO["FlowerCollider"], () =>
        {
            if (gameManager.isAnimation) { return; }
            gameManager.ShowDetail("Flower");            
        });

        ClickEvent.SetOnClickEvent(roomGO["SmallDoor2"], () =>
        {
            if (gameManager.isAnimation) { return; }
            gameManager.ShowDetail("SmallDoor");
        });

        ClickEvent.SetOnClickEvent(roomGO["WallQuest1"], () =>
        {
            if (gameManager.isAnimation) { return; }
            gameManager.ShowDetail("WallQuest");
        });

        ClickEvent.SetOnClickEvent(roomGO["Poster1"], () =>
        {
            if (gameManager.isAnimation) { return; }
            GetItemSword();
        });

        ClickEvent.SetOnClickEvent(roomGO["WallQuest2"], () =>
        {
            if (gameManager.isAnimation) { return; }
            GetItemController2();
        });

        ClickEvent.SetOnClickEvent(roomGO["Mouse"], () =>
        {
            if (gameManager.isAnimation) { return; }
            UseItemController2();
        });




        //--------進行度によって表示する画像を制御--------//        
        if (UserData.GetFlag("UseItemController2"))
        {
            // Turning the Animator off once the mouse has been dealt with keeps the Move animation
            // from playing on later visits.
            mouseAM.enabled = false;
        }

        ChangeImagesByFlag();
        yield return null;
    }




    //--------進行度によって表示する画像を制御--------//
    public void ChangeImagesByFlag(){
        // Each flag swaps one visible object for its successor. The WallQuest blocks chain 1 → 2 →
        // 3, and a later block hides what an earlier one showed.
        if (UserData.GetFlag("GetItemSword"))
        {
            roomGO["Poster1"].SetActive(false);
            roomGO["Poster2"].SetActive(true);            
        }

        if (UserData.GetFlag("UseItemWater"))
        {            
            roomGO["Flower1"].SetActive(false);            
            roomGO["Flower2"].SetActive(true);
        }

        if (UserData.GetFlag("WallQuestClear"))
        {
            roomGO["WallQuest1"].SetActive(false);
            roomGO["WallQuest2"].SetActive(true);
        }

        // Runs after the WallQuestClear block, so with both flags set, WallQuest2 ends hidden and
        // WallQuest3 shows.
        if (UserData.GetFlag("GetItemController2"))
        {
            roomGO["WallQuest2"].SetActive(false);
            roomGO["WallQuest3"].SetActive(true);
        }

        // Removing the mouse reveals SmallDoor2, the tappable door that opens the SmallDoor
        // close-up.
        if (UserData.GetFlag("UseItemController2"))
        {            
            roomGO["Mouse"].SetActive(false);
            roomGO["SmallDoor1"].SetActive(false);
            roomGO["SmallDoor2"].SetActive(true);
        }

    }





    //--------アイテムを入手--------//

    //ソードを入手
    public void GetItemSword()
    {
        gameManager.GetItem(13, true);//アイテムを入手
        UserData.SetFlag("GetItemSword", true);

        gameManager.ShowTapText("GetItemSword");//ゲームマネージャーのShowTapTextを呼び出す
        ChangeImagesByFlag();
    }

    //コントローラー②を入手
    public void GetItemController2()
    {        
        // WallQuest2 is shown only after WallQuestClear, and it is swapped for WallQuest3 once
        // this flag is set.
        gameManager.GetItem(17, true);
        UserData.SetFlag("GetItemController2", true);

        gameManager.ShowTapText("GetItemController2");
        ChangeImagesByFlag();
    }




    //--------アイテムを使用--------//

    //コントローラー②を使用
    private void UseItemController2()
    {
        if (UserData.selectedItem != 17)//コントローラー②を持っていなければ
        {
            gameManager.ShowTapText("UseItemController2Before");
            return;
        }
        // Unlike the pickups, this does not call ChangeImagesByFlag. The Move trigger plays
        // instead, and this flag's object swaps apply on the next activation.
        gameManager.UseItem(false);
        UserData.SetFlag("UseItemController2", true);
        StartMouseAnimation();
    }





    //--------ネズミが去って行くアニメーションを再生--------//
    private void StartMouseAnimation()
    {
        Sound.PlaySE("mouse");
        mouseAM.SetTrigger("Move");
    }
}
