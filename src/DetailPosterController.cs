/*
 * Shows the poster close-up: once the sword has been used the poster is hidden and a loupe
 * appears, and tapping the loupe grants item 14, sets GetItemLoupe and hides it.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public class DetailPosterController : LayoutController
{
  static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
  GameManager gameManager;

  public override IEnumerator OnActiveLayout()
  {
    UserData.isDetail = true;

    ObjectController.GetAllGameObject(this.gameObject);
    roomGO = ObjectController.ObjectGO;
    ObjectController.HideDictionary();

    gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
    gameManager.SetArrow();

    ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () =>
    {
      gameManager.HideDetail();
      Sound.PlaySE("pyoko");
    });

    ClickEvent.SetOnClickEvent(roomGO["Loupe"], () =>
    {
      GetItemLoupe();
    });

    ChangeImagesByFlag();
    yield return null;
  }

  void ChangeImagesByFlag()
  {
    if (UserData.GetFlag("UseItemSword"))
    {
      roomGO["Poster"].SetActive(false);
      roomGO["Loupe"].SetActive(true);
    }
    // Checked after the sword flag, so a collected loupe stays hidden when both flags are set.
    if (UserData.GetFlag("GetItemLoupe"))
    {
      roomGO["Loupe"].SetActive(false);
    }
  }

  public void GetItemLoupe()
  {
    gameManager.GetItem(14);
    UserData.SetFlag("GetItemLoupe", true);
    gameManager.ShowTapText("GetItemLoupe");
    // Run again so the loupe disappears right after pickup.
    ChangeImagesByFlag();
  }
}
