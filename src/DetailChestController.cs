using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

public class DetailChestController : LayoutController
{
    /// <summary>
    /// Static name-to-object lookup, refreshed from ObjectController on each activation and used by
    /// every handler.
    /// </summary>
    new static Dictionary <string, GameObject> roomGO = new Dictionary<string, GameObject>();

    GameManager gameManager;

    // Use this for initialization
    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = true;
        ObjectController.GetAllGameObject(gameObject);
        roomGO = ObjectController.ObjectGO;
        ObjectController.HideDictionary();
        gameManager = GameObject.Find ("GameManager").GetComponent<GameManager> ();
        gameManager.SetArrow (string.Empty);
        ClickEvent.SetOnClickEvent (roomGO ["ButtonBatsu"], () =>
        {
            gameManager.HideDetail ();
            Sound.PlaySE ("pyoko");
        });
        ClickEvent.SetOnClickEvent (roomGO ["Box2"], () =>
        {
            gameManager.ShowDetail("Box");
        });
        ClickEvent.SetOnClickEvent (roomGO ["ChestHandle1"], () =>
        {
            UseItemChestHandle();
        });
        ClickEvent.SetOnClickEvent (roomGO ["SlideBottomCollider"], () =>
        {
            OnClickSlideBottom();
        });
        ClickEvent.SetOnClickEvent (roomGO ["Oil"], () =>
        {
            GetItemOil();
        });
        ClickEvent.SetOnClickEvent (roomGO ["Box1"], () =>
        {
            gameManager.ShowTapText("BoxClose");
        });
        ClickEvent.SetOnClickEvent (roomGO ["SlideTopCollider"], () =>
        {
            OpenTopSlide();
        });
        ClickEvent.SetOnClickEvent (roomGO ["SlideOpen1"], () =>
        {
            CloseTopSlide();
        });
        ClickEvent.SetOnClickEvent (roomGO ["SlideMiddleCollider"], () =>
        {
            OpenMiddleSlide();
        });
        ClickEvent.SetOnClickEvent (roomGO ["SlideOpen2"], () =>
        {
            CloseMiddleSlide();
        });
        // Clearing this flag on every entry means the bottom drawer starts shut each visit, so the
        // oil shows again only after a fresh click. The handle flag is kept, so the bottom
        // collider stays reachable.
        UserData.SetFlag ("OnClickSlideBottom", false);
        ChangeImagesByFlag ();
        yield return null;
    }

    /// <summary>
    /// The checks run in order, so later ones win. Example: with the handle used and the bottom
    /// drawer clicked, the first block turns SlideBottomCollider on and the second turns it off
    /// again, showing SlideOpen3 instead.
    /// </summary>
    void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("UseItemChestHandle")) 
        {
            roomGO ["ChestHandle1"].SetActive(false);
            roomGO ["ChestHandle2"].SetActive(true);
            roomGO ["SlideBottomCollider"].SetActive(true);
        }
        if (UserData.GetFlag("OnClickSlideBottom")) 
        {
            roomGO ["SlideBottomCollider"].SetActive(false);
            roomGO ["SlideOpen3"].SetActive(true);
            if (!UserData.GetFlag("GetItemOil"))
            {
                roomGO ["Oil"].SetActive(true);
            }
            else 
            {
                roomGO ["Oil"].SetActive(false);
            }
        }
        if (UserData.GetFlag("R2RingQuestClear")) 
        {
            roomGO ["Box1"].SetActive(false);
            roomGO ["Box2"].SetActive(true);
        }
    }

    /// <summary>
    /// Acts only while item 2 is selected; any other selection returns silently with no message.
    /// </summary>
    void UseItemChestHandle()
    {
        if (UserData.selectedItem != 2) 
        {
            return;
        }
        gameManager.UseItem (false);
        UserData.SetFlag ("UseItemChestHandle", true);
        Sound.PlaySE ("mono_in");
        ChangeImagesByFlag ();
    }

    void OnClickSlideBottom ()
    {
        UserData.SetFlag ("OnClickSlideBottom", true);
        ChangeImagesByFlag ();
    }

    /// <summary>
    /// Grants item 3 and sets the flag before redrawing, so the second branch of the drawer check
    /// hides the oil.
    /// </summary>
    void GetItemOil()
    { 
        gameManager.GetItem (3, true);
        UserData.SetFlag("GetItemOil", true);
        gameManager.ShowTapText ("GetItemOil");
        ChangeImagesByFlag ();
    }

    void OpenTopSlide ()
    {
        roomGO ["SlideOpen1"].SetActive (true);
    }

    void CloseTopSlide ()
    {
        roomGO ["SlideOpen1"].SetActive (false);
    }

    void OpenMiddleSlide ()
    {
        roomGO ["SlideOpen2"].SetActive (true);
    }

    void CloseMiddleSlide ()
    {
        roomGO ["SlideOpen2"].SetActive (false);
    }
}
