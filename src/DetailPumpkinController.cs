using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class DetailPumpkinController : LayoutController
{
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
        ChangeImagesByFlag ();
        yield return null;
    }

    /// <summary>
    /// Has no flag-dependent objects and returns at once, though activation still calls it.
    /// </summary>
    void ChangeImagesByFlag()
    {
        return;
    }
}
