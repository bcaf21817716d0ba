/*
 * Shows the lamp close-up, which wires only the close button; ChangeImagesByFlag has no flag
 * checks, so the layout looks the same whatever the saved progress.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class DetailLampController : LayoutController
{
	static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>() ;
	private GameManager gameManager;

	public DetailLampController()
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

		ChangeImagesByFlag();
		yield return null;
    }

	/// <summary>
	/// It is empty but still called from OnActiveLayout, so flag-based changes added here will run
	/// on each opening.
	/// </summary>
	void ChangeImagesByFlag()
	{
	}
}
