/*
 * Shows the letter close-up. Besides the close button, tapping Base opens the LetterExpansion
 * view, but only while item 14 is the selected item; with anything else selected, the tap does
 * nothing and no text appears. ChangeImagesByFlag has no body, so no saved flag changes this view.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

public class DetailLetterController : LayoutController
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

        ClickEvent.SetOnClickEvent(roomGO["Base"], () =>
        {
            if (UserData.selectedItem != 14)//ルーペを持っていなければ
            {
                return;
            }
            // The item is not consumed here, so the view can be opened again with the same
            // selection.
            gameManager.ShowDetail("LetterExpansion");
        });




        
        ChangeImagesByFlag();
        yield return null;
    }

    private void ChangeImagesByFlag()
    {
        
    }


    


}
