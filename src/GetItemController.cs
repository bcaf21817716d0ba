/*
 * Popup for the item just obtained. It shows the icon and name of gameManager.popItemNumber,
 * looked up through ItemSetting. If that item can be combined, a pointer-down on the icon tries to
 * merge it with UserData.selectedItem. On a match, the popup closes, both parts are removed, the
 * result is added and its flag is recorded.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.EventSystems;

public class GetItemController : LayoutController
{
    static Dictionary<string, GameObject> popupGO = new Dictionary<string, GameObject>();

    private GameManager gameManager;
    private Room1Controller roomController;
    private ItemSettingBase itemData;
    private ItemSetting itemSetting;


    private Image itemImage;
    private TextMeshProUGUI itemName;
    private TextMeshProUGUI itemText;
    int count;

    public void View(int _itemNumber)
    {
    }

    public void Hide()
    {
        // Closing also hides the shared text area and clears UserData.showPopup.
        gameManager.GO["TextArea"].SetActive(false);
        UserData.showPopup = false;
        Destroy(this.gameObject);
    }

    public override IEnumerator OnActiveLayout()
    {
        ObjectController.GetAllGameObject(this.gameObject);
        popupGO = ObjectController.ObjectGO;

        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        itemSetting = GameObject.Find("ItemSetting").GetComponent<ItemSetting>();

        itemImage = popupGO["Item"].GetComponent<Image>();
        itemName = popupGO["ItemName"].GetComponent<TextMeshProUGUI>();

        // gameManager.popItemNumber has to be set before the popup is enabled, because it is read
        // here one frame later.
        ChangeImage(gameManager.popItemNumber);
        yield return null;
    }

    void ChangeImage(int _itemNumber)
    {
        itemData = itemSetting.GetItemData(_itemNumber);

        // The sprite name is built from the number, for example item 5 gives "ItemGet_5".
        itemImage.sprite = GameManager.iconAtlasSprite.GetSprite("ItemGet_" + _itemNumber);
        itemImage.SetNativeSize();
        itemName.text = itemData.itemName;

        if (itemData.isSynthesis)
        {
            AddClickEvent();
        }
    }

    void AddClickEvent()
    {
        // Only the icon gets this trigger, and only for combinable items, so other items ignore
        // pointer-down.
        EventTrigger trigger = popupGO["Item"].AddComponent<EventTrigger>();
        trigger.triggers = new List<EventTrigger.Entry>();
        EventTrigger.Entry entry = new EventTrigger.Entry();
        entry.eventID = EventTriggerType.PointerDown;
        entry.callback.AddListener((x) => { OnClickEvent(); });
        trigger.triggers.Add(entry);
    }

    void OnClickEvent()
    {
        ItemSynthesis();
    }

    void ItemSynthesis()
    {
        // Nothing happens unless the selected item is this item's partner. For example, with
        // itemNumber 3, synthesisNumber 7 and completionNumber 13, selecting 7 removes 3 and 7 and
        // gives 13.
        if (UserData.selectedItem != itemData.synthesisNumber)
        {
            return;
        }

        // Destroy is deferred to the end of the frame, so the steps below still run after Hide.
        Hide();

        gameManager.LostItem(itemData.itemNumber);
        gameManager.LostItem(itemData.synthesisNumber);
        gameManager.GetItem(itemData.completionNumber, true);
        // The key includes the result number, for example "ItemSynthesis13Get".
        UserData.SetFlag("ItemSynthesis" + itemData.completionNumber + "Get", true);

        // Points at the new item so the next item popup shows the combined result.
        gameManager.popItemNumber = itemData.completionNumber;

        if (itemData.completionNumber == 13)
        {
            gameManager.ShowTapText ("GetItemBlowpipe");
        }
        
    }


}
