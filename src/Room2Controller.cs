/*
 * Drives the second room view and logs a Room2 analytics event on every activation. Progress runs
 * in chains kept in saved flags. Using item 1 on the shelf book sets UseItemBook, which lets the
 * shelf door open and show the ring case; the case opens the RingQuest layout until
 * R2RingQuestClear is set. Using item 5 on the chair spot sets UseItemChair, which lets the match
 * be taken as item 6. The hole opens SwordQuest only after UseItemMatch. ChangeImagesByFlag also
 * mirrors flags set in the detail layouts, such as the banana, apple and car states.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.Analytics;
using System.Collections.Generic;

public class Room2Controller : LayoutController
{
	static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
	private GameManager gameManager;

	public Room2Controller()
	{
	}

	override public IEnumerator OnActiveLayout()
	{
        Analytics.CustomEvent("Room2");

        UserData.isDetail = false;

		ObjectController.GetAllGameObject(gameObject);
        roomGO = ObjectController.ObjectGO ;

		gameManager = GameObject.Find ("GameManager").GetComponent<GameManager>();
		gameManager.SetArrow ("LR");

		//穴
		ClickEvent.SetOnClickEvent(roomGO["Hole"], () =>
		{
			// Without UseItemMatch, the click is silently ignored.
			if (UserData.GetFlag ("UseItemMatch"))
			{
	       		gameManager.ShowDetail("SwordQuest");
			}
		});

		//剣リングケース
		ClickEvent.SetOnClickEvent(roomGO["BookRingCase"], () =>
		{
			if (UserData.GetFlag ("OnClickBookShelfDoor"))
			{
				// After the ring puzzle is solved, the case no longer opens, though
				// ChangeImagesByFlag still keeps it visible.
				if(UserData.GetFlag("R2RingQuestClear"))
				{
					return;
				}
				gameManager.ShowDetail("RingQuest");
			}
		});

		//車
		ClickEvent.SetOnClickEvent(roomGO["Car"], () =>
		{
	        gameManager.ShowDetail("Car");
		});

		//本
		ClickEvent.SetOnClickEvent(roomGO["Book1"], () =>
		{
			UseItemBook ();
		});

		//ドア
		ClickEvent.SetOnClickEvent(roomGO["BookDoorClose"], () =>
		{
			OnClickBookShelfDoor ();
		});

		//ドア開けるチェア
		ClickEvent.SetOnClickEvent(roomGO["PullChairCollider"], () =>
		{
			UseItemChair ();
		});

		//マッチ
		ClickEvent.SetOnClickEvent(roomGO["Match"], () =>
		{
			GetItemMatch ();
		});

		ChangeImagesByFlag();
		yield return null;
    }

	void ChangeImagesByFlag()
	{
		if (UserData.GetFlag ("UseItemBook"))
		{
			roomGO["Book1"].SetActive(false);
			roomGO["Book2"].SetActive(true);
		}

		if (UserData.GetFlag ("OnClickBookShelfDoor"))
		{
			roomGO["BookDoorClose"].SetActive (false);
			roomGO["BookDoorOpen"].SetActive (true);
			roomGO["BookRingCase"].SetActive (true);
		}

		if (UserData.GetFlag ("UseItemChair"))
		{
			roomGO["Chair"].SetActive (true);
			roomGO["PullChairCollider"].SetActive (false);
		}

		if (UserData.GetFlag ("GetItemMatch"))
		{
			roomGO["Match"].SetActive (false);
		}

		if (UserData.GetFlag ("UseItemMatch"))
		{
			roomGO["Base1"].SetActive (false);
			roomGO["Base2"].SetActive (true);
		}

		if (UserData.GetFlag ("R2SwordQuestClear"))
		{
			roomGO["Base2"].SetActive (false);
			roomGO["Base2"].SetActive (false);
		}

		if (UserData.GetFlag ("OnClickBanana"))
		{
			roomGO["Banana1"].SetActive(false);
			roomGO["Banana2"].SetActive(true);
		}

		if (UserData.GetFlag ("GetItemController1"))
		{
			roomGO["Banana2"].SetActive(false);
			roomGO["Banana3"].SetActive(true);
		}

		if (UserData.GetFlag ("GetItemApple"))
		{
			roomGO["Apple"].SetActive(false);
		}

		if (UserData.GetFlag ("UseItemController1"))
		{
			roomGO["CarObject"].SetActive(true);
		}

		if (UserData.GetFlag ("GetItemDoorKey"))
		{
			roomGO["Key"].SetActive(false);
		}
	}

	/// <summary>
	/// 本使用
	/// </summary>
	void UseItemBook()
	{
		// Unlike the shelf door, a wrong or missing selection here gives no text at all.
		if (UserData.selectedItem != 1)
		{
			return;
		}

		gameManager.UseItem(false);

		UserData.SetFlag ("UseItemBook", true);
		gameManager.ShowTapText ("UseItemBook");
		ChangeImagesByFlag ();
	}

	/// <summary>
	/// ドア開ける
	/// </summary>
	void OnClickBookShelfDoor()
	{
		// The door reads the UseItemBook flag, not the selected item, so it stays shut until the
		// book has been used on Book1.
		if (!UserData.GetFlag ("UseItemBook"))
		{
			gameManager.ShowTapText ("UseItemBookBefore");
			return;
		}

		UserData.SetFlag ("OnClickBookShelfDoor", true);
		Sound.PlaySE ("small_door");
		ChangeImagesByFlag ();
	}

	/// <summary>
	/// チェア使用
	/// </summary>
	void UseItemChair()
	{
		if (UserData.selectedItem != 5)
		{
			return;
		}

		gameManager.UseItem(false);

		UserData.SetFlag ("UseItemChair", true);
		Sound.PlaySE ("mono_in");
		ChangeImagesByFlag ();
	}

	/// <summary>
	/// マッチ入手
	/// </summary>
	public void GetItemMatch()
	{
		// The chair must be placed first; until then a hint text is shown and the match stays
		// where it is.
		if (!UserData.GetFlag ("UseItemChair"))
		{
			gameManager.ShowTapText ("GetItemMatchBefore");
			return;
		}

		gameManager.GetItem (6);
		UserData.SetFlag ("GetItemMatch", true);
		gameManager.ShowTapText ("GetItemMatch");
		ChangeImagesByFlag ();
	}
}
