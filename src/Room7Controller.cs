/*
 * Wires room 7: poster and deer open their detail views, the puzzle opens the DoorQuest detail,
 * the closed door opens once the puzzle is cleared and the open door ends the game. Its look is
 * rebuilt from UserData flags each time it activates.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public class Room7Controller : LayoutController
{
  static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
  GameManager gameManager;

  public override IEnumerator OnActiveLayout()
  {
    UserData.isDetail = false;

    ObjectController.GetAllGameObject(this.gameObject);
    roomGO = ObjectController.ObjectGO;

    gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

    gameManager.SetArrow("LR");

    // Poster and deer stop responding once the last door is open; the puzzle button has no such
    // check.
    ClickEvent.SetOnClickEvent(roomGO["PosterCollider"], () =>
    {
      if (UserData.GetFlag("OnClickLastDoor")) return;

      gameManager.ShowDetail("Poster");
    });
    ClickEvent.SetOnClickEvent(roomGO["DeerCollider"], () =>
    {
      if (UserData.GetFlag("OnClickLastDoor")) return;

      gameManager.ShowDetail("Deer");
    });
    ClickEvent.SetOnClickEvent(roomGO["DoorQuest1"], () =>
    {
      gameManager.ShowDetail("DoorQuest");
    });

    ClickEvent.SetOnClickEvent(roomGO["DoorClose"], () =>
    {
      OnClickLastDoor();
    });
    ClickEvent.SetOnClickEvent(roomGO["DoorOpen"], () =>
    {
      Escape();
    });
    ChangeImagesByFlag();
    yield return null;
  }

  void ChangeImagesByFlag()
  {
    // Checks run in progression order and later ones override earlier ones, e.g. with sword and
    // loupe flags set, Poster1 is hidden and Poster2 shown, then Poster2 is replaced by Poster3.
    if (UserData.GetFlag("UseItemOnion"))
    {
      roomGO["Onion1"].SetActive(true);
    }
    if (UserData.GetFlag("UseItemSword"))
    {
      roomGO["Onion1"].SetActive(false);
      roomGO["Onion2"].SetActive(true);
      roomGO["Deer1"].SetActive(false);
      roomGO["Deer2"].SetActive(true);
      roomGO["Poster1"].SetActive(false);
      roomGO["Poster2"].SetActive(true);
    }
    if (UserData.GetFlag("GetItemLoupe"))
    {
      roomGO["Poster2"].SetActive(false);
      roomGO["Poster3"].SetActive(true);
    }
    if (UserData.GetFlag("UseItemRibbon"))
    {
      roomGO["Deer2"].SetActive(false);
      roomGO["Deer3"].SetActive(true);
    }
    if (UserData.GetFlag("GetItemPencil"))
    {
      roomGO["Deer3"].SetActive(false);
      roomGO["Deer4"].SetActive(true);
    }
    if (UserData.GetFlag("DoorQuestClear"))
    {
      roomGO["DoorQuest1"].SetActive(false);
      roomGO["DoorQuest2"].SetActive(true);
    }
    if (UserData.GetFlag("OnClickLastDoor"))
    {
      roomGO["DoorClose"].SetActive(false);
      roomGO["DoorOpen"].SetActive(true);
    }
  }

  void OnClickLastDoor()
  {
    // Without DoorQuestClear the tap does nothing; otherwise the flag is saved, a sound plays and
    // the open door is shown.
    if (!UserData.GetFlag("DoorQuestClear"))
    {
      return;
    }

    UserData.SetFlag("OnClickLastDoor", true);
    Sound.PlaySE("door_open");
    ChangeImagesByFlag();
  }

  void Escape()
  {
    // GameClear is stored before the change to the manga scene.
    UserData.SetFlag("GameClear", true);
    ChangeScene("MangaScene");
  }
}
