/*
 * Shows the clown close-up, where saved flags drive a chain of visible objects. Once OnClickScrew
 * is set, the clown swaps to its second image and the plant and key appear. Taking the key gives
 * item 4, using item 8 on the plant reveals the ring, and taking the ring gives item 9. Every
 * action sets its flag first and then calls ChangeImagesByFlag, so the scene is rebuilt from flags
 * alone.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class DetailClownController : LayoutController
{
	static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>() ;
	private GameManager gameManager;

	public DetailClownController()
	{
	}

	override public IEnumerator OnActiveLayout()
	{
		UserData.isDetail = true;

		ObjectController.GetAllGameObject(gameObject);
		roomGO = ObjectController.ObjectGO ;
		ObjectController.HideDictionary ();

		gameManager = GameObject.Find ("GameManager").GetComponent<GameManager>();
		gameManager.SetArrow("");

		//閉じる
		ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () =>
		{
			gameManager.HideDetail();
			Sound.PlaySE ("pyoko");
		});

		//ネジ
		ClickEvent.SetOnClickEvent(roomGO["Screw"], () =>
		{
			gameManager.ShowDetail("ClownStand");
		});

		//大道具のカギ
		ClickEvent.SetOnClickEvent(roomGO["Key"], () =>
		{
			GetItemKey ();
		});

		//リンゴ
		ClickEvent.SetOnClickEvent(roomGO["Plant"], () =>
		{
			UseItemApple ();
		});

		//リング
		ClickEvent.SetOnClickEvent(roomGO["Ring"], () =>
		{
			GetItemRing ();
		});

		ChangeImagesByFlag();
		yield return null;
    }

	/// <summary>
	/// The checks run in this order so later flags win: a set GetItemKey hides the key that
	/// OnClickScrew showed, and GetItemRing hides the ring that UseItemApple showed.
	/// </summary>
	void ChangeImagesByFlag()
	{
		if (UserData.GetFlag ("OnClickScrew"))
		{
			roomGO["Clown1"].SetActive(false);
			roomGO["Clown2"].SetActive(true);
			roomGO["PlantObject"].SetActive(true);
			roomGO["Key"].SetActive(true);
		}

		if (UserData.GetFlag ("GetItemKey"))
		{
			roomGO["Key"].SetActive(false);
		}

		if (UserData.GetFlag ("UseItemApple"))
		{
			roomGO["Ring"].SetActive(true);
		}

		if (UserData.GetFlag ("GetItemRing"))
		{
			roomGO["Ring"].SetActive(false);
		}
	}

	/// <summary>
	/// カギ入手
	/// </summary>
	public void GetItemKey()
	{
		gameManager.GetItem (4);
		UserData.SetFlag ("GetItemKey", true);
		gameManager.ShowTapText("GetItemKey");
		ChangeImagesByFlag ();
	}

	/// <summary>
	/// リンゴ使用
	/// </summary>
	void UseItemApple()
	{
		// Item 8 must be the selected item; otherwise only a hint text is shown and no flag
		// changes.
		if (UserData.selectedItem != 8)
		{
			gameManager.ShowTapText ("UseItemAppleBefore");
			return;
		}

		gameManager.UseItem(false);

		UserData.SetFlag ("UseItemApple", true);
		gameManager.ShowTapText("UseItemApple");
		ChangeImagesByFlag ();
	}

	/// <summary>
	/// リング入手
	/// </summary>
	public void GetItemRing()
	{
		gameManager.GetItem (9);
		UserData.SetFlag ("GetItemRing", true);
		gameManager.ShowTapText ("GetItemRing");
		ChangeImagesByFlag ();
	}
}
