/*
 * Runs a close-up view whose only pickup is a driver. On activation it looks up the layout's child
 * objects by name, wires the close button and the driver, then hides the driver if the
 * "GetItemDriver" flag is already set, so a revisit matches saved progress.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class DetailBoxController : LayoutController
{
    /// <summary>
    /// Static name-to-object lookup, replaced from ObjectController each time the layout activates
    /// and read by every handler below.
    /// </summary>
    new static Dictionary <string, GameObject> roomGO = new Dictionary<string, GameObject>();

    GameManager gameManager;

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
        ClickEvent.SetOnClickEvent (roomGO ["Driver"], () =>
        {
            GetItemDriver ();
        });
        ChangeImagesByFlag ();
        yield return null;
    }

    void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("GetItemDriver")) 
        {
            roomGO ["Driver"].SetActive(false);
        }
    }

    /// <summary>
    /// Grants item 10, records the flag, shows its text, then reruns the flag check so the driver
    /// disappears at once.
    /// </summary>
    public void GetItemDriver()
    {
        gameManager.GetItem (10, true);
        UserData.SetFlag ("GetItemDriver", true);
        gameManager.ShowTapText ("GetItemDriver");
        ChangeImagesByFlag ();
    }
}
