/*
 * Drives the rack close-up. Book and DoorClose open the Book and KeyQuest close-ups, and Glass
 * gives item 15. The cat's ribbon gives item 18 only once the UseItemController2 flag exists; that
 * flag is set by using item 17 on the mouse in Room5. ChangeImagesByFlag reads flags set in
 * several views, so solving the key lock, taking the glass or using item 17 shows up here on the
 * next activation or right after a pickup.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class DetailRackController : LayoutController
{
    private GameManager gameManager;
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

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

        ClickEvent.SetOnClickEvent(roomGO["Book"], () =>
        {
            gameManager.ShowDetail("Book");
        });

        ClickEvent.SetOnClickEvent(roomGO["DoorClose"], () =>
        {
            gameManager.ShowDetail("KeyQuest");
        });

        ClickEvent.SetOnClickEvent(roomGO["Glass"], () =>
        {
            GetItemGlass();
        });

        ClickEvent.SetOnClickEvent(roomGO["BlackCatRibbon"], () =>
        {
            GetItemRibbon();
        });

        ClickEvent.SetOnClickEvent(roomGO["BlackCatBody"], () =>
        {
            // Before the ribbon is taken, tapping the body does nothing; afterwards it only shows
            // a text.
            if (!UserData.GetFlag("GetItemRibbon"))
            {                
                return;
            }
            gameManager.ShowTapText("GetItemRibbonAfter");
        });




        ChangeImagesByFlag();
        yield return null;
    }

    private void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("KeyQuestClear"))
        {
            roomGO["DoorClose"].SetActive(false);
            roomGO["DoorOpen"].SetActive(true);
        }

        if (UserData.GetFlag("GetItemGlass"))
        {
            roomGO["Glass"].SetActive(false);
        }

        if (UserData.GetFlag("UseItemController2"))
        {
            roomGO["BlackCatEye1"].SetActive(false);
            roomGO["BlackCatEye2"].SetActive(true);
        }

        // Also sets the eyes to Eye2. Since the ribbon requires the UseItemController2 flag, both
        // blocks then agree.
        if (UserData.GetFlag("GetItemRibbon"))
        {
            roomGO["BlackCatRibbon"].SetActive(false);
            roomGO["BlackCatEye1"].SetActive(false);
            roomGO["BlackCatEye2"].SetActive(true);
        }
    }






    //--------アイテムを入手--------//

    //入手
    public void GetItemGlass()
    {
        // Grants unconditionally; ChangeImagesByFlag then hides the Glass object because of the
        // saved flag.
        gameManager.GetItem(15, true);//アイテムを入手
        UserData.SetFlag("GetItemGlass", true);

        gameManager.ShowTapText("GetItemGlass");//ゲームマネージャーのShowTapTextを呼び出す
        ChangeImagesByFlag();
    }

    //入手
    public void GetItemRibbon()
    {
        // The ribbon stays locked until the UseItemController2 flag is set; until then a hint text
        // is shown and nothing is granted.
        if (!UserData.GetFlag("UseItemController2"))
        {
            gameManager.ShowTapText("GetItemRibbonBefore");
            return;
        }        
        gameManager.GetItem(18, true);//アイテムを入手
        UserData.SetFlag("GetItemRibbon", true);

        gameManager.ShowTapText("GetItemRibbon");//ゲームマネージャーのShowTapTextを呼び出す
        ChangeImagesByFlag();
    }
}
