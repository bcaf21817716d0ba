/*
 * Shows the desk close-up. The book can be taken as item 1, and the lamp opens its own detail
 * layout through ShowDetail. ChangeImagesByFlag hides the book once GetItemBook is set and swaps
 * Lamp2 for Lamp1 once UseItemMatch is set, the same lamp swap Room1Controller makes.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class DetailDeskController : LayoutController
{
	static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>() ;
	private GameManager gameManager;

	public DetailDeskController()
	{
	}

	override public IEnumerator OnActiveLayout()
	{
		UserData.isDetail = true;

		ObjectController.GetAllGameObject(gameObject);
		roomGO = ObjectController.ObjectGO ;
		ObjectController.HideDictionary ();

		gameManager = GameObject.Find ("GameManager").GetComponent<GameManager>();
		gameManager.SetArrow ("");

		//閉じる
		ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () =>
		{
			gameManager.HideDetail();
			Sound.PlaySE ("pyoko");
		});

		//ランプ
		ClickEvent.SetOnClickEvent(roomGO["Lamp1"], () =>
		{
			gameManager.ShowDetail("Lamp");
		});

		//本
		ClickEvent.SetOnClickEvent(roomGO["Book"], () =>
		{
			GetItemBook();
		});

		ChangeImagesByFlag();
		yield return null;
    }

	void ChangeImagesByFlag()
	{
		if (UserData.GetFlag ("GetItemBook"))
		{
			roomGO["Book"].SetActive(false);
		}

		if (UserData.GetFlag ("UseItemMatch"))
		{
			roomGO["Lamp2"].SetActive(false);
			roomGO["Lamp1"].SetActive(true);
		}
	}

	/// <summary>
	/// 本入手
	/// </summary>
	public void GetItemBook()
	{
		// The flag is set right after the item is added, so the following ChangeImagesByFlag hides
		// the book at once.
		gameManager.GetItem (1);
		UserData.SetFlag ("GetItemBook", true);
		gameManager.ShowTapText("GetItemBook");
		ChangeImagesByFlag ();
	}
}
