/*
 * Shows a close-up view with a close button and a door key the player can take. Taking the key
 * adds item 11, sets the GetItemDoorKey flag and reruns ChangeImagesByFlag, which hides the key
 * now and on every later opening.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class DetailCarController : LayoutController
{
	static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>() ;
	private GameManager gameManager;

	public DetailCarController()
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

		//ドアのカギ
		ClickEvent.SetOnClickEvent(roomGO["Key"], () =>
		{
			GetItemDoorKey ();
		});

		ChangeImagesByFlag();
		yield return null;
    }

	/// <summary>
	/// Reads only saved flags, so it can run both on activation and right after a pickup without
	/// any local state.
	/// </summary>
	void ChangeImagesByFlag()
	{
		if (UserData.GetFlag ("GetItemDoorKey"))
		{
			roomGO["Key"].SetActive(false);
		}
	}

	/// <summary>
	/// ドアのカギ入手
	/// </summary>
	public void GetItemDoorKey()
	{
		gameManager.GetItem (11);
		UserData.SetFlag ("GetItemDoorKey", true);
		gameManager.ShowTapText("GetItemDoorKey");
		ChangeImagesByFlag ();
	}
}
