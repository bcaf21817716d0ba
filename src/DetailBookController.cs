/*
 * Runs the book close-up. The right button pages through three spreads. Tapping the third page
 * with item 19 selected consumes the item and fades that page in. On activation it collects this
 * layout's child objects by name and hides them through ObjectController, then wires the close,
 * page and Page3 taps and restores Page3's colour from the saved flag. The current spread lives
 * only in pageCount, while the pencil result is kept through the UseItemPencil flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

public class DetailBookController : LayoutController
{
    private GameManager gameManager;
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    /// <summary>
    /// Cached from Page3 so UseItemPencil can tween its alpha.
    /// </summary>
    private SpriteRenderer pageSR;

    /// <summary>
    /// Current spread, kept between 1 and 3; it starts at 1 and is not read back from saved data.
    /// </summary>
    private int pageCount = 1;

    public override IEnumerator OnActiveLayout() {
        UserData.isDetail = true;

        ObjectController.GetAllGameObject(this.gameObject);
        roomGO = ObjectController.ObjectGO;
        ObjectController.HideDictionary();

        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        gameManager.SetArrow(string.Empty);
        

        // Needs roomGO to be filled already, so this must stay after the dictionary is taken from
        // ObjectController.
        pageSR = roomGO["Page3"].GetComponent<SpriteRenderer>();


        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () =>
        {
            gameManager.HideDetail();
            Sound.PlaySE("pyoko");
        });

        ClickEvent.SetOnClickEvent(roomGO["ButtonRight"], () =>
        {            
            MovePage();

        }, true);

        ClickEvent.SetOnClickEvent(roomGO["Page3"], () =>
        {
            UseItemPencil();
        });


        
        ChangeImagesByFlag();
        yield return null;
    }

    private void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("UseItemPencil"))
        {
            roomGO["Page3"].GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        }
    }
    

    private void MovePage()
    {
        // Wraps after the last spread: 1 → 2 → 3 → 1.
        if (pageCount < 3)
        {
            pageCount++;
        }
        else
        {
            pageCount = 1;
        }

        SetPageImage(pageCount);

    }

    private void SetPageImage(int page)
    {
        Sound.PlaySE("page");

        // Hides all three pages first, so only the page switched on below stays visible.
        for (int a=1; a <= 3; a++)
        {
            roomGO["Page" + a].SetActive(false);            
        }

        // Page 1 shows no base layer, page 2 adds Base, and page 3 adds Base and Base2; any other
        // value leaves every page hidden.
        switch (page)
        {
            case 1:                
                roomGO["Base"].SetActive(false);
                roomGO["Base2"].SetActive(false);
                roomGO["Page" + page].SetActive(true);
                break;

            case 2:
                roomGO["Base"].SetActive(true);
                roomGO["Base2"].SetActive(false);
                roomGO["Page" + page].SetActive(true);
                break;

            case 3:
                roomGO["Base"].SetActive(true);
                roomGO["Base2"].SetActive(true);
                roomGO["Page" + page].SetActive(true);
                break;
        }
    }






    //--------アイテムを使用--------//

    //鉛筆を使用
    private void UseItemPencil()
    {
        if (UserData.selectedItem != 19)
        {            
            return;
        }
        gameManager.UseItem(false);//アイテムを使用

        UserData.SetFlag("UseItemPencil", true);//フラグをON
        Sound.PlaySE("writing_pen");
        pageSR.DOFade(1f, 1.5f);
        // The 1.7 s delay lets the 1.5 s fade finish before ChangeImagesByFlag sets the colour to
        // opaque white directly.
        Invoke("ChangeImagesByFlag", 1.7f);
    }
}
