using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

public class DetailUnderSofaController : LayoutController
{
    new static Dictionary <string, GameObject> roomGO = new Dictionary<string, GameObject>();

    GameManager gameManager;
    SpriteRenderer stillSR;

    // Use this for initialization
    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = true;
        ObjectController.GetAllGameObject(gameObject);
        roomGO = ObjectController.ObjectGO;
        ObjectController.HideDictionary();
        gameManager = GameObject.Find ("GameManager").GetComponent<GameManager> ();
        gameManager.SetArrow (string.Empty);
        stillSR = roomGO ["Still"].GetComponent<SpriteRenderer> ();
        ClickEvent.SetOnClickEvent (roomGO ["ButtonBatsu"], () =>
        {
            gameManager.HideDetail ();
            Sound.PlaySE ("pyoko");
        });
        ClickEvent.SetOnClickEvent (roomGO ["Car"], () =>
        {
            UseItemController();
        });
        // Clicking the still closes the close-up.
        ClickEvent.SetOnClickEvent (roomGO ["Still"], () =>
        {
            gameManager.HideDetail();
        });
        ChangeImagesByFlag ();
        yield return null;
    }

    void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("UseItemController1"))
        {
            roomGO ["Car"].SetActive(false);
        }
    }

    /// <summary>
    /// Needs item 7 selected; otherwise it shows a hint and returns.
    /// </summary>
    void UseItemController()
    {
        if (UserData.selectedItem != 7) 
        {
            gameManager.ShowTapText ("UseItemController1Before");
            return;
        }
        gameManager.UseItem (false);
        UserData.SetFlag ("UseItemController1", true);
        ShowStill ();
    }

    void ShowStill()
    {
        // Sets the arrow to "N" and activates the still before fading it, so the fade acts on a
        // visible object.
        gameManager.SetArrow ("N");
        roomGO ["Still"].SetActive (true);
        stillSR = roomGO ["Still"].GetComponent<SpriteRenderer> ();
        stillSR.DOFade(1f, 1f);
        // The 1.2 s delay lets the 1 s fade finish before the car is hidden.
        Invoke ("ChangeImagesByFlag", 1.2f);
    }
}
