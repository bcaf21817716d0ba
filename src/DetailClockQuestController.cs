/*
 * Runs a four-digit dial puzzle. Tapping Panel1 to Panel4 steps each digit 0→9→0 and saves it
 * through UserData, so the entry survives leaving the close-up. ButtonOK compares the digits
 * against two accepted combinations. A miss shows a failure text and zeroes every panel. A match
 * sets the ClockQuestClear flag, after which panels ignore taps and OK just closes the view.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class DetailClockQuestController : LayoutController
{
    private GameManager gameManager;
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    /// <summary>
    /// Index 0 is never changed by a panel and stays 0; indexes 1 to 4 mirror Panel1 to Panel4.
    /// </summary>
    private int[] answer = new int[5];
    /// <summary>
    /// Either array is accepted. Element 0 is 0 in both, so it always matches the unused answer[0].
    /// The panels must read 0,9,2,5 or 2,1,2,5.
    /// </summary>
    private int[] correctAnswer = new int[] { 0, 0, 9, 2, 5 };
    private int[] correctAnswer2 = new int[] { 0, 2, 1, 2, 5 };
    /// <summary>
    /// Must be true when AnswerCheck starts; it starts true, and Reset restores it after a failed
    /// check.
    /// </summary>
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

        for (int i = 1; i <= 4; i++)
        {
            // A per-iteration copy, so each lambda captures its own panel number rather than the
            // shared loop variable.
            int i_Copy = i;
            ClickEvent.SetOnClickEvent(roomGO["Panel" + i_Copy], () =>
            {
                OnClickPanel(i_Copy);

            }, true);
        }

        ClickEvent.SetOnClickEvent(roomGO["ButtonOK"], () =>
        {
            if (UserData.GetFlag("ClockQuestClear") == false)
            {
                AnswerCheck();
            }
            else
            {
                gameManager.HideDetail();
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
        answer = new int[5];

        // Starts at 1 because slot 0 has no panel; every saved digit is cleared to 0 and each
        // sprite is redrawn with Number_0.
        for (int i = 1; i <= answer.Length - 1; i++)
        {
            UserData.SetClockQuestAnswer(i, 0);
            roomGO["Panel" + i].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite3.GetSprite("DetailClockQuest_Number_" + answer[i]);
        }

        isEpual = true;
    }

    private void SetImage()
    {
        for (int i = 1; i <= answer.Length - 1; i++)
        {
            // Loads the saved digits into answer, so the panels and the later check agree with
            // what was stored.
            answer[i] = UserData.GetClockQuestAnswer(i);
            roomGO["Panel" + i].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite3.GetSprite("DetailClockQuest_Number_" + answer[i]); ;
        }
    }

    private void OnClickPanel(int panelNumber)
    {
        if (UserData.GetFlag("ClockQuestClear"))
        {
            return;
        }

        Sound.PlaySE("pyoko");

        // Example: a panel at 9 goes to 0, and one at 3 goes to 4.
        if (answer[panelNumber] < 9)
        {
            answer[panelNumber]++;
        }
        else
        {
            answer[panelNumber] = 0;
        }

        UserData.SetClockQuestAnswer(panelNumber, answer[panelNumber]);
        roomGO["Panel" + panelNumber].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite3.GetSprite("DetailClockQuest_Number_" + answer[panelNumber]);
    }


    private void AnswerCheck()
    {
        if (UserData.GetFlag("ClockQuestClear"))
        {
            return;
        }

        for (int i = 0; i <= answer.Length - 1; i++)
        {
            if (correctAnswer[i].Equals(answer[i]) == false)
            {
                isEpual = false;
                break;
            }
        }

        // If the first combination fails, the second one gets a chance; otherwise the match is
        // judged directly.
        if (isEpual == false)
        {
            AnswerCheck2();
        }
        else
        {
            AnswerJudge();
        }
    }

    private void AnswerCheck2()
    {
        // Set back to true, so the failure from the first comparison does not carry over into this
        // one.
        isEpual = true;

        for (int i = 0; i <= answer.Length - 1; i++)
        {
            if (correctAnswer2[i].Equals(answer[i]) == false)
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
            UserData.SetFlag("ClockQuestClear", true);
            gameManager.ShowTapText("QuestClear");
        }
    }
}
