/*
 * Controls Room6's main view. Rack and DoorOpen open close-ups, ClockBase opens the clock puzzle
 * until it is cleared, and DoorClose and Cat only show texts. ChangeImagesByFlag rebuilds the room
 * from flags set in the close-ups: ClockQuestClear, GetItemOnion, KeyQuestClear, GetItemGlass,
 * UseItemController2 and GetItemRibbon.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class Room6Controller : LayoutController
{
    private GameManager gameManager;
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

    public override IEnumerator OnActiveLayout() {
        UserData.isDetail = false;

        ObjectController.GetAllGameObject(this.gameObject);
        roomGO = ObjectController.ObjectGO;

        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        gameManager.SetArrow("LR");




        ClickEvent.SetOnClickEvent(roomGO["Rack"], () =>
        {
            gameManager.ShowDetail("Rack");
        });

        ClickEvent.SetOnClickEvent(roomGO["DoorOpen"], () =>
        {
            gameManager.ShowDetail("ClockHole");
        });

        ClickEvent.SetOnClickEvent(roomGO["ClockBase"], () =>
        {
            // Once the clock puzzle is solved, the dial no longer opens it.
            if (UserData.GetFlag("ClockQuestClear"))
            {
                return;
            }

            gameManager.ShowDetail("ClockQuest");
        });

        ClickEvent.SetOnClickEvent(roomGO["DoorClose"], () =>
        {
            gameManager.ShowTapText("ClockQuestClearBefore");
        });

        ClickEvent.SetOnClickEvent(roomGO["Cat"], () =>
        {
            gameManager.ShowTapText("Cat3");
        });




        ChangeImagesByFlag();
        yield return null;
    }

    private void ChangeImagesByFlag()
    {
        // Solving the clock opens the door and reveals ClockVegetables1 and Letter. The next block
        // then swaps in ClockVegetables2 once the onion is taken, so the order of these checks
        // matters.
        if (UserData.GetFlag("ClockQuestClear"))
        {            
            roomGO["DoorClose"].SetActive(false);
            roomGO["DoorOpen"].SetActive(true);
            roomGO["ClockDial1"].SetActive(false);
            roomGO["ClockDial2"].SetActive(true);
            roomGO["ClockVegetables1"].SetActive(true);
            roomGO["Letter"].SetActive(true);
        }

        if (UserData.GetFlag("GetItemOnion"))
        {
            roomGO["ClockVegetables1"].SetActive(false);
            roomGO["ClockVegetables2"].SetActive(true);
        }

        if (UserData.GetFlag("KeyQuestClear"))
        {
            roomGO["KeyQuest1"].SetActive(false);
            roomGO["KeyQuest2"].SetActive(true);
        }

        // KeyQuest3 replaces the KeyQuest2 that the previous block showed, so these two blocks
        // must stay in this order.
        if (UserData.GetFlag("GetItemGlass"))
        {
            roomGO["KeyQuest2"].SetActive(false);
            roomGO["KeyQuest3"].SetActive(true);
        }

        // Uses the same BlackCatEye swap as the rack close-up, so both views agree.
        if (UserData.GetFlag("UseItemController2"))
        {
            roomGO["BlackCatEye1"].SetActive(false);
            roomGO["BlackCatEye2"].SetActive(true);
        }

        if (UserData.GetFlag("GetItemRibbon"))
        {
            roomGO["BlackCatBody1"].SetActive(false);
            roomGO["BlackCatBody2"].SetActive(true);
        }

    }
}
