/*
 * Runs the in-game screen: on activation it loads the shared sprite atlases, wires the six
 * item-bag buttons, picks the starting room and instantiates its prefab under the room container.
 * Rooms, first-level details, second-level details and popups are prefabs loaded from Resources
 * and parented to their containers, and room and detail swaps happen inside a BlackOutController
 * fade. Progress lives in UserData flags and ints, which the room and detail controllers read and
 * which GetItem, LostItem and the tap-text chain write. The navigation buttons share one set of
 * guards plus a 0.7-second debounce that Update releases.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using System;
using UnityEngine.Analytics;
using UnityEngine.UI;
using TMPro;

public class GameManager : LayoutController
{
  
  public GameObject room;
  public GameObject detail;
  public GameObject detail2;
  public GameObject popup;
  /// <summary>
  /// Wired from index 1 to 6 by OnActiveLayout, so the array needs at least seven entries; element
  /// 0 is never wired.
  /// </summary>
  public Button[] itemButton;

  /// <summary>
  /// Name-to-object map of what ObjectController collects under CanvasUI; UI lookups such as
  /// "NText" or "Item_3" go through it.
  /// </summary>
  public Dictionary<string, GameObject> GO = new Dictionary<string, GameObject>();
  public ItemSetting itemSetting;

  public TapTextSetting tapTextSetting;
  public TapTextSettingBase tapTextData;
  private TextMeshProUGUI normalTapTM;
  private TextMeshProUGUI iconTapTM;

  public bool isAnimation;

  /// <summary>
  /// Static so detail controllers can fetch sprites through GameManager.atlasSprite3 without a
  /// reference; they are created anew each time OnActiveLayout runs.
  /// </summary>
  public static AtlasSprite atlasSprite0;
  public static AtlasSprite atlasSprite1;
  public static AtlasSprite atlasSprite2;
  public static AtlasSprite atlasSprite3;
  public static AtlasSprite atlasSprite4;
  public static AtlasSprite iconAtlasSprite;

  private int itemCount;
  /// <summary>
  /// Debounce countdown in seconds; Update lowers it while isPushReload is set and restores it to
  /// 0.7 when it runs out.
  /// </summary>
  private float pastTime = 0.7f;
  /// <summary>
  /// Item shown by the get-item popup; set by GetItem and by a second tap on an already selected
  /// bag slot.
  /// </summary>
  public int popItemNumber;
  private int maxItemCount = 6;
  /// <summary>
  /// Suppresses OpenPopup while set; GetItem resets it to false at the end of every call, so it
  /// covers at most one item grant.
  /// </summary>
  public bool notShowPopup;

  string baseId;
  int tapTextCount;
  /// <summary>
  /// Static so the guard holds across GameManager instances; set by the navigation and hint
  /// buttons, cleared by Update.
  /// </summary>
  public static bool isPushReload = false;

  public override IEnumerator OnActiveLayout()
  {
    UserData.SetFlag("GameStart", true);
    Sound.StopAllSound();
    Sound.PlayBGM("game");

    // GO must be filled before the text components, bag images and arrows are looked up, and the
    // atlases must exist before SetItemBagImage asks iconAtlasSprite for sprites.
    ObjectController.GetAllGameObject(GameObject.Find("CanvasUI"));
    GO = ObjectController.ObjectGO;
    ObjectController.HideDictionary();

    atlasSprite0 = new AtlasSprite("Images/Common_Texture");
    atlasSprite1 = new AtlasSprite("Images/Room_Texture1");
    atlasSprite2 = new AtlasSprite("Images/Room_Texture2");
    atlasSprite3 = new AtlasSprite("Images/Room_Texture3");
    atlasSprite4 = new AtlasSprite("Images/Room_Texture4");
    iconAtlasSprite = new AtlasSprite("Images/Item_Texture");

    normalTapTM = GO["NText"].GetComponent<TextMeshProUGUI>();
    iconTapTM = GO["IText"].GetComponent<TextMeshProUGUI>();

    for (int i = 1; i <= maxItemCount; i++)
    {
      AddButtonEvent(itemButton[i], i);
    }


    if (!UserData.GetFlag("TutorialFinish"))
    {
      OpenPopupTutorial();
    }

    // FirstRoom has to settle UserData.nowRoomNumber before SetRoom builds the prefab path from
    // it.
    FirstRoom();
    SetRoom();
    SetItemBagImage();

    // An interstitial appears once the hint counter reaches GameAdManager.InstCounter, and the
    // counter restarts at zero; with InstCounter 3, counts 0 to 2 show nothing and 3 shows the ad.
    if (UserData.GetInt("showHintCount") >= GameAdManager.InstCounter)
    {
      GameAdManager.Instance.ShowInterstitial();
      UserData.SetInt("showHintCount", 0);
    }

    GameAdManager.Instance.ShowBanner();

    yield return null;
  }

  void Update()
  {
    if (isPushReload)
    {
      // Example: a button press sets isPushReload; after about 0.7 s of frame time pastTime drops
      // below zero and presses are accepted again.
      pastTime -= Time.deltaTime;
      if (pastTime < 0)
      {
        pastTime = 0.7f;
        isPushReload = false;
      }
    }
    // The pause flag is consumed here so each pause is checked once; PausedCount is compared with
    // the same threshold as the hint counter.
    if (UserData.GetFlag("pause"))
    {
      if (UserData.GetInt("PausedCount") >= GameAdManager.InstCounter)
      {
        GameAdManager.Instance.ShowInterstitial();
        UserData.SetInt("PausedCount", 0);
      }
      UserData.SetFlag("pause", false);
    }
  }

  void FirstRoom()
  {
    // A stored stage of 0 means none was set yet and becomes stage 1.
    if (UserData.GetInt("nowStageNumber") == 0)
    {
      UserData.SetInt("nowStageNumber", 1);
    }
    // Returning from the hint scene or a game-over continue keeps the room already in
    // UserData.nowRoomNumber; each flag is cleared so it applies to one return only.
    if (UserData.GetFlag("IsHint"))
    {
      UserData.SetFlag("IsHint", false);
      return;
    }
    if (UserData.GetFlag("GameOverContinue"))
    {
      UserData.SetFlag("GameOverContinue", false);
      return;
    }
    // Otherwise stage 1 starts in room 1 and stage 2 in room 5; any other stage leaves the room
    // number as it is.
    if (UserData.GetInt("nowStageNumber") == 1)
    {
      UserData.nowRoomNumber = 1;
    }
    else if (UserData.GetInt("nowStageNumber") == 2)
    {
      UserData.nowRoomNumber = 5;
    }
  }

  void SetRoom()
  {
    // For room 3 this loads "Prefabs/Room3/Room3"; passing false to SetParent keeps the prefab's
    // local layout under the room container.
    GameObject roomObj = Instantiate(Resources.Load("Prefabs/Room" + UserData.nowRoomNumber + "/Room" + UserData.nowRoomNumber)) as GameObject;

    roomObj.transform.SetParent(room.transform, false);
  }

  public void ChangeRoom(int _roomNumber)
  {
    BlackOutController.ToBlack(() =>
    {
      // The child count is read once; Destroy takes effect at the end of the frame, so GetChild(j)
      // still walks the original children during the loop.
      for (int i = room.transform.childCount, j = 0; j < i; j++)
      {
        Transform t = room.transform.GetChild(j);
        Destroy(t.gameObject);
      }

      UserData.nowRoomNumber = _roomNumber;

      SetRoom();

      BlackOutController.FromBlack();
    });
  }

  public void ShowDetail(string _detailName)
  {
    BlackOutController.ToBlack(() =>
    {
      for (int i = detail.transform.childCount, j = 0; j < i; j++)
      {
        Transform t = detail.transform.GetChild(j);
        Destroy(t.gameObject);
      }

      // Example: in room 7, "Poster" loads "Prefabs/Room7/Detail_Poster"; the old detail is
      // cleared first so only one first-level detail exists.
      GameObject detailObj = Instantiate(Resources.Load("Prefabs/Room" + UserData.nowRoomNumber + "/Detail_" + _detailName)) as GameObject;

      detailObj.transform.SetParent(detail.transform, false);

      BlackOutController.FromBlack();
    });
  }

  public void ShowDetailPop(string _detailName)
  {
    BlackOutController.ToBlack(() =>
    {
      // Unlike ShowDetail this keeps the current detail and stacks the new one under detail2,
      // marking the second level as open.
      GameObject detailObj = Instantiate(Resources.Load("Prefabs/Room" + UserData.nowRoomNumber + "/Detail_" + _detailName)) as GameObject;

      detailObj.transform.SetParent(detail2.transform, false);
      UserData.isDetail2 = true;

      BlackOutController.FromBlack();
    });
  }

  public void HideDetail()
  {
    BlackOutController.ToBlack(() =>
    {
      // Both the detail and the room are destroyed, and the room prefab is instantiated again
      // instead of the old instance being reused.
      for (int i = detail.transform.childCount, j = 0; j < i; j++)
      {
        Transform t = detail.transform.GetChild(j);
        Destroy(t.gameObject);
      }
      for (int i = room.transform.childCount, j = 0; j < i; j++)
      {
        Transform t = room.transform.GetChild(j);
        Destroy(t.gameObject);
      }

      SetRoom();

      // isDetail is cleared inside the fade, and any open tap text is advanced or closed by
      // HideTapText.
      UserData.isDetail = false;
      HideTapText();
      BlackOutController.FromBlack();
    });
  }

  public void HideDetail2()
  {
    BlackOutController.ToBlack(() =>
    {
      for (int i = detail2.transform.childCount, j = 0; j < i; j++)
      {
        Transform t = detail2.transform.GetChild(j);
        Destroy(t.gameObject);
      }

      //文字列操作
      string dN = detail.transform.GetChild(0).name;
      // Instantiate appends "(Clone)" to object names, so splitting at '(' recovers the prefab
      // name, e.g. "Detail_Poster(Clone)" becomes "Detail_Poster"; this needs the first-level
      // detail to still have a child.
      string[] dNSplit = dN.Split('(');
      dN = dNSplit[0]; //Insを消す

      for (int i = detail.transform.childCount, j = 0; j < i; j++)
      {
        Transform t = detail.transform.GetChild(j);
        Destroy(t.gameObject);
      }

      // The first-level detail is rebuilt from its prefab rather than kept, and then the second
      // level is marked closed.
      GameObject detailObj = Instantiate(Resources.Load("Prefabs/Room" + UserData.nowRoomNumber + "/" + dN)) as GameObject;

      detailObj.transform.SetParent(detail.transform, false);

      UserData.isDetail2 = false;
      HideTapText();
      BlackOutController.FromBlack();
    });

  }

  public void SetArrow(string _arrow = "")
  {
    // Outside a detail the code picks the buttons: L, R and LR for the sides, B for Down only, BL
    // and BR for Down plus one side, A for all and N for none; an unknown code such as the default
    // empty string leaves the three buttons as they were.
    if (!UserData.isDetail)
    {
      switch (_arrow)
      {
        case "L":
          GO["LeftButton"].SetActive(true);
          GO["RightButton"].SetActive(false);
          GO["DownButton"].SetActive(false);
          break;
        case "R":
          GO["LeftButton"].SetActive(false);
          GO["RightButton"].SetActive(true);
          GO["DownButton"].SetActive(false);
          break;
        case "LR":
          GO["LeftButton"].SetActive(true);
          GO["RightButton"].SetActive(true);
          GO["DownButton"].SetActive(false);
          break;
        case "BL":
          GO["LeftButton"].SetActive(true);
          GO["RightButton"].SetActive(false);
          GO["DownButton"].SetActive(true);
          break;
        case "BR":
          GO["LeftButton"].SetActive(false);
          GO["RightButton"].SetActive(true);
          GO["DownButton"].SetActive(true);
          break;
        case "A":
          GO["LeftButton"].SetActive(true);
          GO["RightButton"].SetActive(true);
          GO["DownButton"].SetActive(true);
          break;
        case "B":
          GO["LeftButton"].SetActive(false);
          GO["RightButton"].SetActive(false);
          GO["DownButton"].SetActive(true);
          break;
        case "N":
          GO["LeftButton"].SetActive(false);
          GO["RightButton"].SetActive(false);
          GO["DownButton"].SetActive(false);
          break;
      }
    }
    else if (UserData.isDetail)
    {
      // Inside a detail only Down is offered unless the code is N, so detail controllers calling
      // SetArrow() with no argument get just the Down button.
      switch (_arrow)
      {
        case "N":
          GO["LeftButton"].SetActive(false);
          GO["RightButton"].SetActive(false);
          GO["DownButton"].SetActive(false);
          break;
        default:
          GO["LeftButton"].SetActive(false);
          GO["RightButton"].SetActive(false);
          GO["DownButton"].SetActive(true);
          break;
      }
    }
    else if (UserData.isDetail2)
    {
      GO["LeftButton"].SetActive(false);
      GO["RightButton"].SetActive(false);
      GO["DownButton"].SetActive(true);
      
      
    }
    // The arrow container is shown on every call, whatever branch ran.
    GO["ArrowButton"].SetActive(true);
  }

  /// <summary>
  /// Puts the item into the first empty slot; if all six are full, nothing is stored and the
  /// bag-full popup opens, although popItemNumber is still updated.
  /// </summary>
  public void GetItem(int _itemNumber, bool _showPopup = true)
  {
    popItemNumber = _itemNumber;
    if (UserData.GetFlag("ItemMax"))
    {
      IsItemMax();
    }

    // Slots are numbered 1 to 6 and a stored 0 means empty; the first empty slot takes the item
    // and ItemCount goes up by one.
    for (int i = 1; i <= maxItemCount; i++)
    {
      if (UserData.GetItemNumber(i) == 0)
      {
        UserData.SetItemNumber(i, _itemNumber);
        itemCount = UserData.GetInt("ItemCount");
        itemCount += 1;
        UserData.SetInt("ItemCount", itemCount);
        if (_showPopup)
        {
          OpenPopup();
        }

        SetItemBagImage();
        break;
      }
    }
    // Reset here so a suppressed popup covers only the grant in progress.
    notShowPopup = false;

    // Example: with five items, a sixth grant fills slot 6, ItemCount becomes 6 and ItemMax is
    // set, so the next GetItem shows Popup_ItemMax.
    if (UserData.GetInt("ItemCount") == maxItemCount)
    {
      UserData.SetFlag("ItemMax", true);
    }
  }

  public void IsItemMax()
  {
    // Adds the bag-full popup to the popup container without clearing what is already there.
    GameObject itemMaxObj = Instantiate(Resources.Load("Prefabs/Popup/Popup_ItemMax")) as GameObject;

    itemMaxObj.transform.SetParent(popup.transform, false);

  }

  public void UseItem(bool lostItem = false)
  {
    // With nothing selected both modes do nothing; lostItem false removes the selected item from
    // the bag, while true only deselects it and keeps it.
    if (UserData.selectedItem == 0) return;

    if (!lostItem)
    {
      LostItem(UserData.selectedItem);
    }
    else
    {
      UserData.selectedItem = 0;
      SetItemBagImage();
    }
  }

  public void LostItem(int itemNumber)
  {
    // Only the first slot holding that number is emptied and ItemCount drops by one; if no slot
    // matches, the count stays unchanged.
    for (int i = 1; i <= maxItemCount; i++)
    {
      if (itemNumber == UserData.GetItemNumber(i))
      {
        UserData.SetItemNumber(i, 0);

        itemCount = UserData.GetInt("ItemCount");
        itemCount -= 1;
        UserData.SetInt("ItemCount", itemCount);
        break;
      }
    }

    // ItemMax, the selection and the bag images are reset even when no slot matched.
    UserData.SetFlag("ItemMax", false);
    UserData.selectedItem = 0;
    SetItemBagImage();
  }

  void SetItemBagImage()
  {
    for (int i = 1; i <= maxItemCount; i++)
    {

      // Empty slots hide both icon and selection frame; a filled slot shows the sprite "Item_"
      // plus its number, e.g. "Item_14", and the frame appears on every slot whose number equals
      // selectedItem, so duplicates are framed together.
      if (UserData.GetItemNumber(i) == 0)
      {
        GO["Item_" + i].SetActive(false);
        GO["ItemSelect_" + i].SetActive(false);
      }
      else
      {
        GO["Item_" + i].GetComponent<Image>().sprite = iconAtlasSprite.GetSprite("Item_" + UserData.GetItemNumber(i));
        GO["Item_" + i].GetComponent<Image>().SetNativeSize();
        GO["Item_" + i].SetActive(true);

        if (UserData.GetItemNumber(i) == UserData.selectedItem)
        {
          GO["ItemSelect_" + i].SetActive(true);
        }
        else
        {
          GO["ItemSelect_" + i].SetActive(false);
        }
      }
    }
  }

  void AddButtonEvent(Button _button, int _buttonNumber)
  {
    // The slot number arrives as a parameter, so each listener keeps its own value.
    _button.onClick.AddListener(() =>
    {
      OnClickItemBag(_buttonNumber);
    });
  }

  void OnClickItemBag(int _buttonNumber)
  {
    // Taps are ignored during animations; an empty slot clears the selection, tapping the selected
    // item again opens its popup and tapping another item selects it.
    if (isAnimation) return;

    if (UserData.GetItemNumber(_buttonNumber) == 0)
    {
      UserData.selectedItem = 0;
      SetItemBagImage();
      return;
    }
    if (UserData.GetItemNumber(_buttonNumber) == UserData.selectedItem)
    {
      popItemNumber = UserData.selectedItem;
      OpenPopup();
    }
    else
    {
      UserData.selectedItem = UserData.GetItemNumber(_buttonNumber);
    }
    SetItemBagImage();
  }

  public void OpenPopup()
  {
    if (notShowPopup) { return; }

    // Any existing popup is destroyed first, so only the new get-item popup stays in the
    // container.
    HidePopup();

    GameObject popupObj = Instantiate(Resources.Load("Prefabs/Popup/Popup_GetItem")) as GameObject;

    popupObj.transform.SetParent(popup.transform, false);
    UserData.showPopup = true;
  }

  public void OpenPopupTutorial()
  {
    GameObject popupObj = Instantiate(Resources.Load("Prefabs/Popup/Popup_Tutorial1")) as GameObject;

    popupObj.transform.SetParent(popup.transform, false);

    UserData.showPopup = true;
  }

  public void HidePopup()
  {
    for (int i = popup.transform.childCount, j = 0; j < i; j++)
    {
      Transform t = popup.transform.GetChild(j);
      Destroy(t.gameObject);
    }
    // Clearing showPopup lets the navigation and hint buttons respond again.
    UserData.showPopup = false;
  }

  public void ShowTapText(string _textId)
  {
    tapTextData = tapTextSetting.GetTapTextData(_textId);

    // Kept so HideTapText can build continuation ids from it.
    baseId = _textId;

    // An empty iconImage selects the plain text layout, otherwise the icon layout with that sprite
    // from the item atlas; the sound effect plays only when se is not empty.
    if (tapTextData.iconImage == string.Empty)
    {
      normalTapTM.text = tapTextData.text;
      GO["NormalText"].SetActive(true);
      GO["IconText"].SetActive(false);
      GO["TextArea"].SetActive(true);
    }
    else
    {
      iconTapTM.text = tapTextData.text;
      GO["Icon"].GetComponent<Image>().sprite = iconAtlasSprite.GetSprite(tapTextData.iconImage);
      GO["Icon"].GetComponent<Image>().SetNativeSize();
      GO["IconText"].SetActive(true);
      GO["NormalText"].SetActive(false);
      GO["TextArea"].SetActive(true);
    }

    if (tapTextData.se != string.Empty)
    {
      Sound.PlaySE(tapTextData.se);
    }
  }

  public void HideTapText()
  {
    // Does nothing while no text is shown; otherwise any popup is closed on every tap.
    if (!GO["TextArea"].activeSelf) { return; }

    HidePopup();

    // Example: after ShowTapText("GetItemClock"), each call raises tapTextCount and shows
    // "GetItemClockContinuation1", then 2 and so on, until an entry without continuation hides the
    // area and resets the count to 0.
    if (tapTextData.continuation)
    {
      tapTextCount += 1;
      ChangeTapText(baseId);
    }
    else
    {
      tapTextCount = 0;
      GO["TextArea"].SetActive(false);
    }
  }

  public void ChangeTapText(string _baseId)
  {
    // Rewards are tied to reaching certain continuation pages, e.g. showing
    // "GetItemMatchContinuation2" grants item 5 and sets its flags; they fire as that page
    // appears, not when it is closed.
    string id = _baseId + "Continuation" + tapTextCount;
    tapTextData = tapTextSetting.GetTapTextData(id);
    // Same layout choice as ShowTapText, but TextArea is already visible, so it is not toggled.
    if (tapTextData.iconImage == string.Empty)
    {
      normalTapTM.text = tapTextData.text;
      GO["NormalText"].SetActive(true);
      GO["IconText"].SetActive(false);
    }
    else
    {
      iconTapTM.text = tapTextData.text;
      GO["Icon"].GetComponent<Image>().sprite = iconAtlasSprite.GetSprite(tapTextData.iconImage);
      GO["Icon"].GetComponent<Image>().SetNativeSize();
      GO["IconText"].SetActive(true);
      GO["NormalText"].SetActive(false);
    }
    if (tapTextData.se != string.Empty)
    {
      Sound.PlaySE(tapTextData.se);
    }

    // 継続が終わった時点で各処理

    // 鍵GET
    if (tapTextData.id == "OnClickChesyaCatContinuation8")
    {
      GetItem(3);
      UserData.SetFlag("GetItemKey", true);
    }

    // マッチ箱GET
    else if (tapTextData.id == "GetItemMatchContinuation2")
    {
      GetItem(5);
      UserData.SetFlag("GetItemMatch", true);
      UserData.SetFlag("StartUpdateTable", true); // ライブラリのテーブル変化
    }
    // カード2GET
    else if (tapTextData.id == "GetItemCard2Continuation1")
    {
      GetItem(7);
      UserData.SetFlag("GetItemCard2", true);
      UserData.SetFlag("StartUpdateR4", true); // 右ポスター変化
    }
    // 机の水晶クリア
    else if (tapTextData.id == "OnClickCrystalContinuation4")
    {
      UserData.SetFlag("OnClickCrystal", true);
      UserData.SetFlag("StartUpdateTable", true); // ライブラリのテーブル変化
    }

    else if (tapTextData.id == "UseItemSpadeContinuation2")
    {
      GetItem(17);
      UserData.SetFlag("GetItemNeedle", true);
    }

    else if (tapTextData.id == "GetItemClockContinuation3")
    {
      GetItem(19);
      UserData.SetFlag("GetItemClock", true);
      UserData.SetFlag("StartUpdate", true);
    }
  }

  public void SetGameOver()
  {
    ChangeScene("GameOverScene");
  }

  // ---- 　各ボタン ---- //
  public void OnClickHintButton()
  {
    // Each navigation button has these guards: no popup, no pending debounce, no animation and no
    // fade in progress; isPushReload is set before acting so repeated taps are dropped.
    if (UserData.showPopup) { return; }
    if (isPushReload) { return; }
    if (isAnimation) { return; }
    if (BlackOutController.isBlackOuting) { return; }
    isPushReload = true;
    Sound.PlaySE("pyoko");
    ChangeScene("HintScene");
  }

  public void OnClickLeftButton()
  {
    if (UserData.showPopup) { return; }
    if (isPushReload) { return; }
    if (isAnimation) { return; }
    if (BlackOutController.isBlackOuting) { return; }
    isPushReload = true;
    Sound.PlaySE("pyoko");
    // Rooms 1 to 4 and 5 to 7 form two separate rings: Left from 1 goes to 4, from 5 to 7,
    // otherwise one room down.
    if (UserData.nowRoomNumber == 1)
    {
      UserData.nowRoomNumber = 4;
    }
    else if (UserData.nowRoomNumber == 5)
    {
      UserData.nowRoomNumber = 7;
    }
    else
    {
      UserData.nowRoomNumber -= 1;
    }

    ChangeRoom(UserData.nowRoomNumber);
  }

  public void OnClickRightButton()
  {
    if (UserData.showPopup) { return; }
    if (isPushReload) { return; }
    if (isAnimation) { return; }
    if (BlackOutController.isBlackOuting) { return; }
    isPushReload = true;
    Sound.PlaySE("pyoko");
    // Mirror of Left: Right from 4 wraps to 1, from 7 to 5, otherwise one room up.
    if (UserData.nowRoomNumber == 4)
    {
      UserData.nowRoomNumber = 1;
    }

    else if (UserData.nowRoomNumber == 7)
    {
      UserData.nowRoomNumber = 5;
    }
    else
    {
      UserData.nowRoomNumber += 1;
    }

    ChangeRoom(UserData.nowRoomNumber);
  }

  public void OnClickDownButton()
  {
    if (UserData.showPopup) { return; }
    if (isPushReload) { return; }
    if (isAnimation) { return; }
    if (BlackOutController.isBlackOuting) { return; }
    isPushReload = true;
    Sound.PlaySE("pyoko");
    // Down closes the first-level detail when no second level is open, closes the second level
    // when it is, and from room 5 moves to room 2; in other rooms it only plays the sound and
    // starts the debounce.
    if (UserData.isDetail && !UserData.isDetail2)
    {
      HideDetail();
      HidePopup();
    }
    else if (UserData.isDetail2)
    {
      HideDetail2();
    }
    else if (UserData.nowRoomNumber == 5)
    {
      UserData.nowRoomNumber = 2;
      ChangeRoom(UserData.nowRoomNumber);
    }
  }
}
