using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

public class Room3Controller : LayoutController
{
    new static Dictionary <string, GameObject> roomGO = new Dictionary<string, GameObject>();

    GameManager gameManager;
    SpriteRenderer stillSR;

    // Use this for initialization
    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = false;
        ObjectController.GetAllGameObject(gameObject);
        roomGO = ObjectController.ObjectGO;
        gameManager = GameObject.Find ("GameManager").GetComponent<GameManager> ();
        gameManager.SetArrow ("LR");
        stillSR = roomGO ["Still"].GetComponent<SpriteRenderer> ();
        ClickEvent.SetOnClickEvent (roomGO ["Table"], () =>
        {
            gameManager.ShowDetail("Clown");
        });
        ClickEvent.SetOnClickEvent (roomGO ["Plate1"], () =>
        {
            UseItemDriver();
        });
        ClickEvent.SetOnClickEvent (roomGO ["Plate2"], () =>
        {
            OnClickPlate();
        }); 
        // The door does nothing until the plate is removed. After that, the first state waits for
        // the key, and once the key flag is set, the next click opens the door.
        ClickEvent.SetOnClickEvent (roomGO ["Door"], () =>
        {
            if (!UserData.GetFlag("OnClickPlate")) 
            {
                return;
            }
            if (!UserData.GetFlag("UseItemDoorKey")) 
            {
                UseItemDoorKey();
            }
            else 
            {
                OnClickDoorClose();
            }
        });
        ClickEvent.SetOnClickEvent (roomGO ["DoorOpen"], () =>
        {
            OnClickDoorOpen();
        }); 
        // Clicking the faded-in still moves the player to room 5.
        ClickEvent.SetOnClickEvent (roomGO ["Still"], () =>
        {
            UserData.nowRoomNumber = 5;
            gameManager.ChangeRoom(UserData.nowRoomNumber);
        });
        ClickEvent.SetOnClickEvent (roomGO ["Cat"], () =>
        {
            gameManager.ShowTapText ("Cat2");
        });
        ChangeImagesByFlag ();
        yield return null;
    }

    // OnFlag取得時の表示状態を
    public void ChangeImagesByFlag()
    {
        // Blocks run in order, so later flags override earlier ones. Example: with "UseItemDriver"
        // and "OnClickPlate" both set, Plate2 is shown and then hidden, leaving no plate.
        if (UserData.GetFlag ("OnClickScrew")) 
        {
            roomGO ["Clown1"].SetActive (false);
            roomGO ["Clown2"].SetActive (true);
            roomGO ["PlantObject"].SetActive (true);
            roomGO ["Key"].SetActive (true);
        }
        if (UserData.GetFlag ("GetItemKey")) 
        {
            roomGO ["Key"].SetActive (false);
        }
        if (UserData.GetFlag ("UseItemDriver")) 
        {
            roomGO ["Plate1"].SetActive (false);
            roomGO ["Plate2"].SetActive (true);
        }
        if (UserData.GetFlag ("OnClickPlate")) 
        {
            roomGO ["Plate2"].SetActive (false);
        }
        if (UserData.GetFlag ("OnClickDoorClose")) 
        {
            roomGO ["DoorClose"].SetActive (false);
            roomGO ["DoorOpen"].SetActive (true);
        }
    }

    /// <summary>
    /// Needs item 10 selected; otherwise it shows a hint.
    /// </summary>
    void UseItemDriver()
    { 
        if (UserData.selectedItem != 10) 
        {
            gameManager.ShowTapText ("UseItemDriverBefore");
            return;
        }
        gameManager.UseItem (false);
        UserData.SetFlag ("UseItemDriver", true);
        Sound.PlaySE ("driver");
        ChangeImagesByFlag ();
    }

    void OnClickPlate()
    {
        UserData.SetFlag ("OnClickPlate", true);
        ChangeImagesByFlag ();
    }

    /// <summary>
    /// Using the key only sets the flag and shows text. The door opens on the following click
    /// through OnClickDoorClose.
    /// </summary>
    void UseItemDoorKey()
    {
        if (UserData.selectedItem != 11) 
        {
            gameManager.ShowTapText ("UseItemDoorKeyBefore");
            return;
        }
        gameManager.UseItem (false);
        UserData.SetFlag ("UseItemDoorKey", true);
        gameManager.ShowTapText ("UseItemDoorKey");
    }

    void OnClickDoorClose()
    {
        UserData.SetFlag ("OnClickDoorClose", true);
        Sound.PlaySE ("door_open");
        ChangeImagesByFlag ();
    }

    /// <summary>
    /// Sets the arrow to "N" and fades in the still over 1 s; the room change waits for a click on
    /// the still.
    /// </summary>
    void OnClickDoorOpen()
    {
        gameManager.SetArrow ("N");
        roomGO ["Still"].SetActive (true);
        stillSR = roomGO ["Still"].GetComponent<SpriteRenderer> ();
        stillSR.DOFade(1f, 1f);
    }
}
