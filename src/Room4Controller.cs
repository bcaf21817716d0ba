using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

public class Room4Controller : LayoutController
{
    new static Dictionary <string, GameObject> roomGO = new Dictionary<string, GameObject>();

    GameManager gameManager;
    SpriteRenderer fire1SR;
    SpriteRenderer fire2SR;
    SpriteRenderer fire3SR;
    SpriteRenderer arrowSR;

    // Use this for initialization
    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = false;
        ObjectController.GetAllGameObject(gameObject);
        roomGO = ObjectController.ObjectGO;
        gameManager = GameObject.Find ("GameManager").GetComponent<GameManager> ();
        fire1SR = roomGO ["Fire1"].GetComponent<SpriteRenderer> ();
        fire2SR = roomGO ["Fire2"].GetComponent<SpriteRenderer> ();
        fire3SR = roomGO ["Fire3"].GetComponent<SpriteRenderer> ();
        arrowSR = roomGO ["Arrow"].GetComponent<SpriteRenderer> ();
        gameManager.SetArrow ("LR");
        ClickEvent.SetOnClickEvent (roomGO ["SofaShadow"], () =>
        {
            gameManager.ShowDetail("UnderSofa");
        });
        ClickEvent.SetOnClickEvent (roomGO ["Chest"], () =>
        {
            gameManager.ShowDetail("Chest");
        });
        ClickEvent.SetOnClickEvent (roomGO ["Candle"], () =>
        {
            UseItemMatch();
        });
        ChangeImagesByFlag ();
        yield return null;
    }

    // OnFlag取得時の表示状態を
    void ChangeImagesByFlag()
    {
        // Mirrors the handle placed in the chest close-up.
        if (UserData.GetFlag("UseItemChestHandle")) 
        { 
            roomGO ["ChestHandle1"].SetActive(false);
            roomGO ["ChestHandle2"].SetActive(true);
        }
        if (UserData.GetFlag ("UseItemMatch")) 
        {
            roomGO ["FireObject"].SetActive(true);
            roomGO ["Arrow"].SetActive(true);
        }
        // On revisits, flames and arrow get full alpha at once instead of fading.
        if (UserData.GetFlag ("ShowFire")) 
        {
            fire1SR.color = new Color (1f, 1f, 1f, 1f);
            fire2SR.color = new Color (1f, 1f, 1f, 1f);
            fire3SR.color = new Color (1f, 1f, 1f, 1f);
            arrowSR.color = new Color (1f, 1f, 1f, 1f);
        }
        if (UserData.GetFlag("R2RingQuestClear")) 
        {
            roomGO ["Box1"].SetActive(false);
            roomGO ["Box2"].SetActive(true);
        }
    }

    void UseItemMatch()
    {
        // Lighting happens once; after that, clicks are ignored.
        if (UserData.GetFlag ("UseItemMatch")) {
            return;
        }
        if (UserData.selectedItem != 6) 
        {
            gameManager.ShowTapText ("UseItemMatchBefore");
            return;
        }
        gameManager.UseItem (false);
        UserData.SetFlag ("UseItemMatch", true);
        // This runs before ShowFire, so FireObject and Arrow are already active when their fades
        // start; "ShowFire" isn't set yet, so alpha isn't forced.
        ChangeImagesByFlag ();
        ShowFire ();
    }

    void ShowFire()
    {
        Sound.PlaySE ("special");
        UserData.SetFlag ("ShowFire", true);
        fire1SR.DOFade(1f, 1f);
        fire2SR.DOFade(1f, 1f);
        fire3SR.DOFade(1f, 1f);
        arrowSR.DOFade(1f, 3f);
        // 3.2 s outlasts the longest fade (the arrow's, 3 s) before the text and final state
        // appear.
        Invoke ("ShowFireAfter", 3.2f);
    }

    void ShowFireAfter()
    {
        gameManager.ShowTapText ("UseItemMatch");
        ChangeImagesByFlag ();
    }
}
