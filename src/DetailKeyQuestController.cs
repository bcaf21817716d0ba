/*
 * Runs a three-digit lock. Panel1 to Panel3 each cycle 1→9→1 and are stored via
 * UserData.SetKeyQuestAnswer, so progress persists. ButtonOK checks the digits against one
 * combination. A miss shows a failure text and resets every panel to 1, while a match sets
 * KeyQuestClear. Once it is cleared, panel taps are ignored, and OK closes this view and opens the
 * Rack close-up.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class DetailKeyQuestController : LayoutController
{
    private GameManager gameManager;
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    /// <summary>
    /// Slot 0 has no panel and stays 0; slots 1 to 3 start at 1 because the digits never go below
    /// 1.
    /// </summary>
    private int[] answer = new int[] { 0, 1, 1, 1 };
    /// <summary>
    /// Slot 0 matches the fixed 0 in answer; the panels must read 8, 3, 5.
    /// </summary>
    private int[] correctAnswer = new int[] { 0, 8, 3, 5 };
    private bool isEpual = true;

    public override IEnumerator OnActiveLayout() {
        UserData.isDetail = true;

        ObjectController.GetAllGameObject(this.gameObject);
        roomGO = ObjectController.ObjectGO;
        ObjectController.HideDictionary();

        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        gameManager.SetArrow(string.Empty);




        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () =>
        {
            gameManager.HideDetail();
            Sound.PlaySE("pyoko");
        });

        for(int i = 1; i <= 3; i++)
        {
            int i_Copy = i;
            ClickEvent.SetOnClickEvent(roomGO["Panel" + i_Copy], () =>
            {
                OnClickPanel(i_Copy);

            }, true);
        }

        ClickEvent.SetOnClickEvent(roomGO["ButtonOK"], () =>
        {
            if (UserData.GetFlag("KeyQuestClear") == false)
            {
                AnswerCheck();
            }
            else
            {
                // Hides this close-up before opening Rack, where the KeyQuestClear flag shows the
                // door open.
                gameManager.HideDetail();
                gameManager.ShowDetail("Rack");
            }            
        });



        SetImage();
        ChangeImagesByFlag();
        yield return null;
    }

    private void ChangeImagesByFlag()
    {

    }


    

    private void Reset()
    {
        // A fresh array replaces the old one, so the digits start over at 1.
        answer = new int[]{ 0, 1, 1, 1 };

        for (int i=1; i <= answer.Length - 1; i++)
        {            
            UserData.SetKeyQuestAnswer(i, 1);
            roomGO["Panel" + i].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite3.GetSprite("DetailKeyQuest_Number_" + answer[i]);
        }

        isEpual = true;
    }

    private void SetImage()
    {
        for (int i = 1; i <= answer.Length - 1; i++)
        {
            // A stored 0 is turned into 1 and saved, so the range stays 1 to 9 and a panel never
            // shows the 0 sprite.
            if (UserData.GetKeyQuestAnswer(i) == 0)
            {
                UserData.SetKeyQuestAnswer(i, 1);
            }

            answer[i] = UserData.GetKeyQuestAnswer(i);
            roomGO["Panel" + i].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite3.GetSprite("DetailKeyQuest_Number_" + answer[i]);
        }
    }

    private void OnClickPanel(int panelNumber)
    {
        if (UserData.GetFlag("KeyQuestClear"))
        {            
            return;
        }
        Sound.PlaySE("pyoko");

        if (answer[panelNumber] < 9)
        {
            answer[panelNumber]++;
        }
        else
        {
            // Wraps 9 back to 1, e.g. 8 → 9 → 1 → 2.
            answer[panelNumber] = 1;
        }

        UserData.SetKeyQuestAnswer(panelNumber, answer[panelNumber]);
        roomGO["Panel" + panelNumber].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite3.GetSprite("DetailKeyQuest_Number_" + answer[panelNumber]);
    }


    private void AnswerCheck()
    {
        if (UserData.GetFlag("KeyQuestClear"))
        {
            return;
        }

        // Stops at the first mismatching slot. isEpual must be true on entry, which holds at start
        // and after each Reset.
        for (int i = 0; i <= answer.Length - 1; i ++)
        {
            if (correctAnswer[i].Equals(answer[i]) == false)
            {
                isEpual = false;
                break;
            }
        }

        AnswerJudge();
    }

    private void AnswerJudge()
    {
        if (isEpual == false)//不正解なら
        {
            gameManager.ShowTapText("QuestFailure");
            Reset();
        }
        else//正解なら
        { 
            UserData.SetFlag("KeyQuestClear", true);
            gameManager.ShowTapText("QuestClear");
        }
    }
}
