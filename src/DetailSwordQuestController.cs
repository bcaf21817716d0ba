/*
 * Runs the sword-dial puzzle together with the banana and apple pickups in the same close-up. Each
 * of the four swords cycles through states 1 to 4 on click, and swordRotate maps the state to a z
 * angle that DOTween rotates to over half a second. AnswerCheck runs after every click. When all
 * four swords match correctAnswer, it sets R2SwordQuestClear, sets gameManager.isAnimation to
 * block the close button, and closes the layout after one second. Reset on each activation returns
 * every sword to state 1.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

public class DetailSwordQuestController : LayoutController
{
	static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>() ;
	private GameManager gameManager;

	//回答用配列
	private int[] answer = new[] {0,1,1,1,1};

	//正回答用配列
	private int[] correctAnswer = new[] {0,4,3,2,1};

	/// <summary>
	/// This is indexed by sword state, so index 0 is unused: state 1 is 0°, 2 is -90°, 3 is -180°
	/// and 4 is -270°.
	/// </summary>
	private float[] swordRotate = new[] {0f,0f,-90f,-180f,-270f};

	//チェック用フラグ
	private bool isEpual = true;

	public DetailSwordQuestController()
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
			// The click is ignored while gameManager.isAnimation is true, which this class sets
			// for the one-second wait after a solve.
			if(gameManager.isAnimation)
			{
				return;
			}
			gameManager.HideDetail();
			Sound.PlaySE ("pyoko");
		});

		//バナナ１
		ClickEvent.SetOnClickEvent(roomGO["Banana1"], () =>
		{
			OnClickBanana ();
		});

		//バナナ２
		ClickEvent.SetOnClickEvent(roomGO["Banana2"], () =>
		{
			GetItemController1 ();
		});

		//リンゴ
		ClickEvent.SetOnClickEvent(roomGO["Apple"], () =>
		{
			GetItemApple ();
		});

		for (int i = 1; i <= 4; i++)
		{
			int i_Copy = i;
			ClickEvent.SetOnClickEvent(roomGO["Sword" + i_Copy], () =>
			{
				OnClickSword (i_Copy);
			}, true);
		}

		Reset ();
		ChangeImagesByFlag();
		yield return null;
    }

	void ChangeImagesByFlag()
	{

		if(UserData.GetFlag("R2SwordQuestClear"))
		{
			roomGO["CloseObject"].SetActive(false);
			roomGO["OpenObject"].SetActive(true);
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
	}

	void OnClickBanana()
	{
		UserData.SetFlag ("OnClickBanana", true);
		ChangeImagesByFlag ();
	}

	public void GetItemController1()
	{
		gameManager.GetItem (7);
		UserData.SetFlag ("GetItemController1", true);
		gameManager.ShowTapText("GetItemController1");
		ChangeImagesByFlag ();
	}

	public void GetItemApple()
	{
		gameManager.GetItem (8);
		UserData.SetFlag ("GetItemApple", true);
		gameManager.ShowTapText("GetItemApple");
		ChangeImagesByFlag ();
	}

	void Reset()
	{
		answer = new[] { 0, 1, 1, 1, 1 };

		for(int i = 1; i <= answer.Length - 1; i++)
		{
			roomGO["Sword" + i].transform.DORotate(new Vector3(0, 0, swordRotate[answer[i]]), 0.5f);
		}

		isEpual = true;
	}

	void OnClickSword(int swordNumber)
	{
		if(UserData.GetFlag("R2SwordQuestClear"))
		{
			return;
		}

		// This wraps 4 back to 1. With correctAnswer {0,4,3,2,1} and all swords starting at 1,
		// sword 1 needs three clicks, sword 2 two, sword 3 one and sword 4 none.
		if(answer[swordNumber] < 4)
		{
			answer[swordNumber] ++;
		}
		else
		{
			answer[swordNumber] = 1;
		}

		Sound.PlaySE ("pyoko");
		roomGO["Sword" + swordNumber].transform.DORotate(new Vector3(0, 0, swordRotate[answer[swordNumber]]), 0.5f);

		AnswerCheck();
	}
	void AnswerCheck()
	{
		if(UserData.GetFlag("R2SwordQuestClear"))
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
            //チェック用フラグFalse
            isEpual = true;
        }
		else
		{
			UserData.SetFlag ("R2SwordQuestClear", true);
			gameManager.ShowTapText("QuestClear");

			gameManager.isAnimation = true;
			// Invoke finds HideDetail by name, so a rename breaks the delayed close and leaves
			// isAnimation stuck at true.
			Invoke ("HideDetail", 1f);
		}
	}

	void HideDetail()
	{
		gameManager.HideDetail ();
		gameManager.isAnimation = false;
	}
}
