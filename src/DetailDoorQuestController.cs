/*
 * Runs a four-digit dial puzzle in a detail view: each of four panels cycles through the digits 0
 * to 9 on tap, each digit is saved to UserData as it changes, and OK compares them with the stored
 * combination. A wrong guess shows the failure text and zeros every panel; a right one sets
 * DoorQuestClear, after which panels ignore taps and OK just closes the detail.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using System;

public class DetailDoorQuestController : LayoutController
{
  static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
  /// <summary>
  /// Slots 1 to 4 hold the panel digits; slot 0 is never changed and stays 0, matching
  /// correctAnswer[0], so only panels 1 to 4 decide the result.
  /// </summary>
  int[] answer = new int[5];
  int[] correctAnswer = new int[] { 0, 3, 9, 5, 8 };
  GameManager gameManager;
  /// <summary>
  /// Starts true, is set false by the first mismatch in AnswerCheck and is set back to true only by
  /// Reset.
  /// </summary>
  bool isEpual = true;

  public override IEnumerator OnActiveLayout()
  {
    UserData.isDetail = true;

    ObjectController.GetAllGameObject(this.gameObject);
    roomGO = ObjectController.ObjectGO;
    ObjectController.HideDictionary();

    gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
    gameManager.SetArrow();

    ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () =>
    {
      gameManager.HideDetail();
      Sound.PlaySE("pyoko");
    });

    for (int i = 1; i <= 4; i++)
    {
      var i_Copy = i;
      ClickEvent.SetOnClickEvent(roomGO["Panel" + i], () =>
      {
        OnClickPanel(i_Copy);
      }, true);
    }

    ClickEvent.SetOnClickEvent(roomGO["ButtonOK"], () =>
    {
      if (!UserData.GetFlag("DoorQuestClear"))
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

  void ChangeImagesByFlag()
  {
  }

  void Reset()
  {
    answer = new int[5];
    for (int i = 1; i <= answer.Length - 1; i++)
    {
      UserData.SetDoorQuestAnswer(i, 0);
      roomGO["Panel" + i].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite3.GetSprite("DetailDoorQuest_number_" + answer[i]);
    }
    isEpual = true;
  }

  void SetImage()
  {
    for (int i = 1; i <= answer.Length - 1; i++)
    {
      answer[i] = UserData.GetDoorQuestAnswer(i);
      roomGO["Panel" + i].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite3.GetSprite("DetailDoorQuest_number_" + answer[i]);
    }
  }

  void OnClickPanel(int panelNumber)
  {
    if (UserData.GetFlag("DoorQuestClear")) return;

    Sound.PlaySE("pyoko");
    // Example: a panel showing 9 wraps to 0, and any other digit goes up by one; the new digit is
    // stored and the sprite "DetailDoorQuest_number_" plus the digit is shown.
    if (answer[panelNumber] < 9)
    {
      answer[panelNumber]++;
    }
    else
    {
      answer[panelNumber] = 0;
    }
    UserData.SetDoorQuestAnswer(panelNumber, answer[panelNumber]);
    roomGO["Panel" + panelNumber].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite3.GetSprite("DetailDoorQuest_number_" + answer[panelNumber]);
  }

  void AnswerCheck()
  {
    if (UserData.GetFlag("DoorQuestClear")) return;
    // Example: panels reading 3, 9, 5, 8 match every slot; the first slot that differs stops the
    // loop with isEpual false.
    for (int i = 0; i <= answer.Length - 1; i++)
    {
      if (!correctAnswer[i].Equals(answer[i]))
      {
        isEpual = false;
        break;
      }
    }
    AnswerJudge();
  }

  void AnswerJudge()
  {
    if (!isEpual)
    {
      gameManager.ShowTapText("QuestFailure");
      Reset();
    }
    else
    {
      UserData.SetFlag("DoorQuestClear", true);
      gameManager.ShowTapText("QuestClear");
    }
  }
}
