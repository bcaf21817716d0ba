using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

public class DetailClownStandController : LayoutController
{
    new static Dictionary <string, GameObject> roomGO = new Dictionary<string, GameObject>();

    GameManager gameManager;
    /// <summary>
    /// Screw transform cached at activation for the rotation tween.
    /// </summary>
    Transform screwTF;

    // Use this for initialization
    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = true;
        ObjectController.GetAllGameObject(gameObject);
        roomGO = ObjectController.ObjectGO;
        ObjectController.HideDictionary();
        gameManager = GameObject.Find ("GameManager").GetComponent<GameManager> ();
        gameManager.SetArrow (string.Empty);
        screwTF = roomGO ["Screw"].transform;
        ClickEvent.SetOnClickEvent (roomGO ["ButtonBatsu"], () =>
        {
            gameManager.HideDetail();
            Sound.PlaySE ("pyoko");
        });
        ClickEvent.SetOnClickEvent (roomGO ["Stand1"], () =>
        {
            UseItemOil();
        });
        ClickEvent.SetOnClickEvent (roomGO ["Stand2"], () =>
        {
            OnClickScrew ();
        });
        ChangeImagesByFlag();
        yield return null;
    }

    void ChangeImagesByFlag()
    {
        if (UserData.GetFlag ("UseItemOil")) 
        {
            roomGO ["Stand1"].SetActive (false);
            roomGO ["Stand2"].SetActive (true);
        }
    }

    /// <summary>
    /// Needs item 3 selected; otherwise it shows a hint text and changes nothing.
    /// </summary>
    void UseItemOil()
    {
        if (UserData.selectedItem != 3) 
        {
            gameManager.ShowTapText ("UseItemOilBefore");
            return;
        }
        gameManager.UseItem (false);
        UserData.SetFlag ("UseItemOil", true);
        gameManager.ShowTapText ("UseItemOil");
        ChangeImagesByFlag ();
    }

    void OnClickScrew ()
    {
        // The flag guard makes the spin and its sound play once per save.
        if (UserData.GetFlag ("OnClickScrew")) 
        {
            return;
        }
        UserData.SetFlag ("OnClickScrew", true);
        Sound.PlaySE ("zenmai");
        // FastBeyond360 makes -360 a full turn over one second instead of a zero-length rotation.
        screwTF.DORotate (new Vector3 (0f, 0f, -360f), 1f, RotateMode.FastBeyond360);
    }
}
