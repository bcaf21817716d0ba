using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class DetailWallQuestController : LayoutController
{
    new static Dictionary <string, GameObject> roomGO = new Dictionary<string, GameObject>();

    GameManager gameManager;
    /// <summary>
    /// Four slots, but only indexes 1–3 are set by panels; slot 0 stays 0.
    /// </summary>
    int[] answer = new int[4];
    /// <summary>
    /// Compared index by index. Slot 0 is 0 and matches the untouched answer[0], so the code the
    /// panels need is 3, 4, 2.
    /// </summary>
    int[] correctAnswer = new int[]{ 0, 3, 4, 2};
    /// <summary>
    /// Starts true, is set false only in AnswerCheck, and goes back to true in Reset after a
    /// failure.
    /// </summary>
    bool isEpual = true;

    // Use this for initialization
    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = true;
        ObjectController.GetAllGameObject(gameObject);
        roomGO = ObjectController.ObjectGO;
        ObjectController.HideDictionary();
        gameManager = GameObject.Find ("GameManager").GetComponent<GameManager> ();
        gameManager.SetArrow (string.Empty);
        ClickEvent.SetOnClickEvent (roomGO ["ButtonBatsu"], () =>
        {
            gameManager.HideDetail ();
            Sound.PlaySE ("pyoko");
        });
        for (int i = 1; i <= 3; i++)
        {
            // A per-iteration copy so each handler keeps its own panel number instead of the loop
            // variable's final value.
            int i_Copy = i;
            ClickEvent.SetOnClickEvent (roomGO ["Panel" + i_Copy], () =>
            {
                OnClickPanel(i_Copy);
            }, true);
        }
        ClickEvent.SetOnClickEvent (roomGO ["ButtonOK"], () =>
        {
            if (!UserData.GetFlag("WallQuestClear")) 
            {
                AnswerCheck();
            }
            else
            {
                gameManager.HideDetail();
            }
        });
        SetImage ();
        ChangeImagesByFlag();
        yield return null;
    }

    void ChangeImagesByFlag()
    {
        return;
    }

    /// <summary>
    /// Zeroes the array, the saved digits for panels 1–3 and their sprites, then re-arms the match
    /// flag.
    /// </summary>
    void Reset()
    {
        answer = new int[4];
        for (int i = 1; i <= answer.Length - 1; i++)
        {
            UserData.SetWallQuestAnswer (i, 0);
            roomGO ["Panel" + i].GetComponent<SpriteRenderer> ().sprite = GameManager.atlasSprite2.GetSprite ("DetailWallQuest_Number_" + answer [i]);
        }
        isEpual = true;
    }

    /// <summary>
    /// Loads saved digits into answer[1..3] and shows the matching number sprites.
    /// </summary>
    void SetImage ()
    {
        for (int i = 1; i <= answer.Length - 1; i++)
        {
            if (UserData.GetWallQuestAnswer (i) == 0) 
            {
                UserData.SetWallQuestAnswer (i, 0);
            }
            answer [i] = UserData.GetWallQuestAnswer (i);
            roomGO ["Panel" + i].GetComponent<SpriteRenderer> ().sprite = GameManager.atlasSprite2.GetSprite ("DetailWallQuest_Number_" + answer [i]);
        }
    }

    void OnClickPanel(int panelNumber)
    {
        if (UserData.GetFlag ("WallQuestClear")) 
        {
            return;
        }
        Sound.PlaySE ("pyoko");
        // Digits wrap around: 9 → 0, otherwise +1.
        if (answer [panelNumber] < 9) 
        {
            answer [panelNumber]++;
        }
        else
        {
            answer [panelNumber] = 0;
        }
        UserData.SetWallQuestAnswer (panelNumber, answer [panelNumber]);
        roomGO ["Panel" + panelNumber].GetComponent<SpriteRenderer> ().sprite = GameManager.atlasSprite2.GetSprite ("DetailWallQuest_Number_" + answer [panelNumber]);
    }

    /// <summary>
    /// Example: panels 3, 4, 2 give answer {0,3,4,2}, every slot matches, and isEpual stays true.
    /// Any mismatch stops the loop at the first differing slot.
    /// </summary>
    void AnswerCheck ()
    {
        if (UserData.GetFlag ("WallQuestClear")) 
        {
            return;
        }
        for (int i = 0; i <= answer.Length - 1; i++)
        {
            if (!correctAnswer[i].Equals(answer [i]))
            {
                isEpual = false;
                break;
            }
        }
        AnswerJudge ();
    }

    void AnswerJudge ()
    {
        // On failure, Reset wipes the entered digits.
        if (!isEpual)
        {
            gameManager.ShowTapText ("QuestFailure");
            Reset();
        }
        else
        {
            UserData.SetFlag ("WallQuestClear", true);
            gameManager.ShowTapText ("QuestClear");
        }
    }
}
