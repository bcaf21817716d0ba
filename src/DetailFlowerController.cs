using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

public class DetailFlowerController : LayoutController
{
    new static Dictionary <string, GameObject> roomGO = new Dictionary<string, GameObject>();

    GameManager gameManager;
    SpriteRenderer rose1SR;
    SpriteRenderer rose2SR;

    // Use this for initialization
    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = true;
        ObjectController.GetAllGameObject(gameObject);
        roomGO = ObjectController.ObjectGO;
        ObjectController.HideDictionary();
        gameManager = GameObject.Find ("GameManager").GetComponent<GameManager> ();
        gameManager.SetArrow (string.Empty);
        rose1SR = roomGO ["Rose1"].GetComponent<SpriteRenderer> ();
        rose2SR = roomGO ["Rose2"].GetComponent<SpriteRenderer> ();
        ClickEvent.SetOnClickEvent (roomGO ["ButtonBatsu"], () =>
        {
            gameManager.HideDetail ();
            Sound.PlaySE ("pyoko");
        });
        ClickEvent.SetOnClickEvent (roomGO ["Leaf"], () =>
        {
            // With any other selection the click does nothing.
            if (UserData.selectedItem != 14)
            {
                return;
            }
            gameManager.ShowDetail("Leaf");
        });
        ClickEvent.SetOnClickEvent (roomGO ["Rose1"], () =>
        {
            UseItemWater ();
        });
        ChangeImagesByFlag ();
        yield return null;
    }

    void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("UseItemWater"))
        {
            roomGO ["Rose1"].SetActive (false);
            roomGO ["Rose2"].SetActive (true);
            rose2SR.color = new Color (1f, 1f, 1f, 1f);
        }
    }

    /// <summary>
    /// Ignores the click unless item 16 is selected.
    /// </summary>
    void UseItemWater()
    {
        if (UserData.selectedItem != 16)
        {
            return;
        }
        gameManager.UseItem (false);
        UserData.SetFlag ("UseItemWater", true);
        Sound.PlaySE ("special");
        // Rose2 is activated before it fades in. Both fades take 1.5 s, and the Invoke at 1.7 s
        // runs after them, hiding Rose1 and fixing Rose2 at full alpha.
        roomGO ["Rose2"].SetActive (true);
        rose1SR.DOFade (0f, 1.5f);
        rose2SR.DOFade (1f, 1.5f);
        Invoke ("ChangeImagesByFlag", 1.7f);
    }
}
