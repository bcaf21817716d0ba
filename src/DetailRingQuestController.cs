/*
 * Runs the ring puzzle close-up in three stages kept in saved flags. Taking the handle (item 2)
 * exposes a pull cord, and using item 9 on the cord fades in the four ring sprites. After that,
 * the rings can be pressed in a six-step sequence. Presses fill answer from index 1 and light
 * Shine1 to Shine6; on the sixth press AnswerCheck compares against correctAnswer and either sets
 * R2RingQuestClear or resets the sequence. Reset runs on every activation, so a half-entered
 * sequence is lost when the layout closes.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

public class DetailRingQuestController : LayoutController
{
	static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>() ;
	private GameManager gameManager;
	
	/// <summary>
	/// These are cached in OnActiveLayout from the Ring1On to Ring4On objects so their alpha can be
	/// faded in or forced to full.
	/// </summary>
	private SpriteRenderer ring1SR;
	private SpriteRenderer ring2SR;
	private SpriteRenderer ring3SR;
	private SpriteRenderer ring4SR;

	//おす回数
	private int pushCount;

	//回答用配列
	private int[] answer = new int[7];

	//正回答用配列
	private int[] correctAnswer = new[] {0,4,4,2,3,1,1};

	//チェック用フラグ
	private bool isEpual = true;

	public DetailRingQuestController()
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

		ring1SR = roomGO["Ring1On"].GetComponent<SpriteRenderer>();
		ring2SR = roomGO["Ring2On"].GetComponent<SpriteRenderer>();
		ring3SR = roomGO["Ring3On"].GetComponent<SpriteRenderer>();
		ring4SR = roomGO["Ring4On"].GetComponent<SpriteRenderer>();

		//閉じる
		ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () =>
		{
			gameManager.HideDetail();
			Sound.PlaySE ("pyoko");
		});

		//表変更ハンドル
		ClickEvent.SetOnClickEvent(roomGO["Handle"], () =>
		{
			GetItemChestHandle ();
		});

		//紐コライダー
		ClickEvent.SetOnClickEvent(roomGO["PullRingCollider"], () =>
		{
			UseItemRing ();
		});

		for (int i = 1; i <= 4; i++)
		{
			// Each handler needs its own copy; capturing i directly would make all four handlers
			// see its final value of 5.
			int i_Copy = i;
			ClickEvent.SetOnClickEvent(roomGO["Ring" + i_Copy + "On"], () =>
			{
				OnClickRing (i_Copy);
			}, true);
		}

		Reset ();
		ChangeImagesByFlag();
		yield return null;
    }

	void ChangeImagesByFlag()
	{

		if (UserData.GetFlag ("GetItemChestHandle"))
		{
			roomGO["Handle"].SetActive(false);
			roomGO["PullRingCollider"].SetActive(true);
		}

		if (UserData.GetFlag ("UseItemRing"))
		{
			roomGO["PullRingCollider"].SetActive(false);
			roomGO["Ring4Off"].SetActive(true);
			roomGO["RingOnObject"].SetActive(true);
		}

		if (UserData.GetFlag ("RingChange"))
		{
			roomGO["RingOffObject"].SetActive(false);
			ring1SR.color = new Color(1, 1, 1, 1);
			ring2SR.color = new Color(1, 1, 1, 1);
			ring3SR.color = new Color(1, 1, 1, 1);
			ring4SR.color = new Color(1, 1, 1, 1);
		}
	}

	/// <summary>
	/// ハンドル入手
	/// </summary>
	public void GetItemChestHandle()
	{
		gameManager.GetItem (2);
		UserData.SetFlag ("GetItemChestHandle", true);
		gameManager.ShowTapText("GetItemChestHandle");
		ChangeImagesByFlag ();
	}

	/// <summary>
	/// 紐使用
	/// </summary>
	void UseItemRing()
	{
		if (UserData.selectedItem != 9)
		{
			return;
		}

		gameManager.UseItem(false);

		UserData.SetFlag ("UseItemRing", true);
		ChangeImagesByFlag ();
		RingChangeAnimation ();
	}

	void RingChangeAnimation()
	{
		// The flag is set before the fade starts, so reopening the layout mid-animation shows the
		// rings at full alpha through ChangeImagesByFlag.
		UserData.SetFlag ("RingChange", true);
		Sound.PlaySE ("flash");
		ring1SR.DOFade (1, 1.5f);
		ring2SR.DOFade (1, 1.5f);
		ring3SR.DOFade (1, 1.5f);
		ring4SR.DOFade (1, 1.5f);
		// Invoke looks the method up by name, so renaming ShowText breaks this call; the 1.7 s
		// delay lets the 1.5 s fades finish before the text appears.
		Invoke ("ShowText", 1.7f);
	}

	void ShowText()
	{
		gameManager.ShowTapText ("UseItemRing");
		ChangeImagesByFlag ();
	}

	void Reset()
	{
		answer = new int[7];

		pushCount = 0;

		for(int i = 1; i <= answer.Length - 1; i++)
		{
			roomGO["Shine" + i].SetActive(false);
		}

		isEpual = true;
	}

	void OnClickRing(int ringNumber)
	{
		if(UserData.GetFlag("R2RingQuestClear"))
		{
			return;
		}

		pushCount ++;
		// answer[0] is never written and stays 0 from Reset, which matches correctAnswer[0]. For
		// example, pressing rings 4, 4, 2, 3, 1, 1 fills answer as {0,4,4,2,3,1,1} and clears the
		// puzzle.
		answer[pushCount] = ringNumber;
		Sound.PlaySE ("pyoko");

		roomGO["Shine" + pushCount].SetActive(true);

		if (pushCount == 6)
		{
			AnswerCheck ();
		}
	}

	void AnswerCheck()
	{
		if(UserData.GetFlag("R2RingQuestClear"))
		{
			return;
		}

		for(int i = 0; i <= answer.Length - 1; i++)
		{
			if(!correctAnswer[i].Equals(answer[i]))
			{
				isEpual = false;
				break;
			}
		}

		if (!isEpual)
		{
			gameManager.ShowTapText("QuestFailure");

			//チェック用フラグFalse
			isEpual = true;
			Reset ();
		}
		else
		{
			UserData.SetFlag ("R2RingQuestClear", true);
			gameManager.ShowTapText("RingQuestClear");
		}
	}
}
