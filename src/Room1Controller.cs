/*
 * Drives the first room view with left and right arrows. The desk opens its detail layout. The
 * door first needs item 4 used on it, which only sets UseItemKey, and a later click opens it. The
 * chair behind the door can only be taken once OnClickDoor is set. ChangeImagesByFlag also
 * reflects flags set in other layouts, such as the book taken at the desk and the lamp swap on
 * UseItemMatch.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class Room1Controller : LayoutController
{
	static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
	private GameManager gameManager;

	public Room1Controller()
	{
	}

	override public IEnumerator OnActiveLayout()
    {
		UserData.isDetail = false;

		ObjectController.GetAllGameObject(gameObject);
        roomGO = ObjectController.ObjectGO ;
		ObjectController.HideDictionary ();

		gameManager = GameObject.Find ("GameManager").GetComponent<GameManager>();
		gameManager.SetArrow ("LR");

		//デスク
		ClickEvent.SetOnClickEvent(roomGO["Desk"], () =>
		{
	        gameManager.ShowDetail("Desk");
		});

		//ドア
		ClickEvent.SetOnClickEvent(roomGO["DoorClose"], () =>
		{
			// Two clicks are needed: UseItemKey does not call ChangeImagesByFlag or open the door,
			// so the next click reaches OnClickDoor.
			if (!UserData.GetFlag ("UseItemKey")) {
				UseItemKey ();
			} else {
				OnClickDoor ();
			}
		});

		//ドアの隙間チェア
		ClickEvent.SetOnClickEvent(roomGO["DoorChair"], () =>
		{
			GetItemChair ();
		});

		//白猫
		ClickEvent.SetOnClickEvent(roomGO["Cat"], () =>
		{
			gameManager.ShowTapText ("Cat1");
		});

		ChangeImagesByFlag();
		yield return null;
    }

	void ChangeImagesByFlag()
	{
		if (UserData.GetFlag ("GetItemBook"))
		{
			roomGO["Book1"].SetActive(false);
			roomGO["Book2"].SetActive(true);
		}
		if (UserData.GetFlag ("OnClickDoor"))
		{
			roomGO["DoorClose"].SetActive(false);
			roomGO["DoorOpen"].SetActive(true);
		}
		if (UserData.GetFlag ("GetItemChair"))
		{
			roomGO["DoorChair"].SetActive(false);
		}
		if (UserData.GetFlag ("UseItemMatch"))
		{
			roomGO["Lamp2"].SetActive(false);
			roomGO["Lamp1"].SetActive(true);
		}
	}

	/// <summary>
	/// キー使用
	/// </summary>
	void UseItemKey()
	{
		if (UserData.selectedItem != 4)
		{
			gameManager.ShowTapText ("UseItemKeyBefore");
			return;
		}

		gameManager.UseItem(false);

		UserData.SetFlag ("UseItemKey", true);

		gameManager.ShowTapText ("UseItemKey");
	}

	/// <summary>
	/// ドア開ける
	/// </summary>
	void OnClickDoor()
	{
		UserData.SetFlag ("OnClickDoor", true);
		Sound.PlaySE ("small_door");
		ChangeImagesByFlag ();
	}

	/// <summary>
	/// チェア入手
	/// </summary>
	public void GetItemChair()
	{
		// Before the door is open, the click does nothing and shows no text.
		if (!UserData.GetFlag ("OnClickDoor"))
		{
			return;
		}

		gameManager.GetItem (5);
		UserData.SetFlag ("GetItemChair", true);
		gameManager.ShowTapText ("GetItemChair");
		ChangeImagesByFlag ();
	}
}
